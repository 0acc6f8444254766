/*
 * Uninstall confirmation page; Next disables window closing and both buttons before calling
 * UiDoUninstall, so uninstall cannot be cancelled or started twice.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	public partial class PageUninstall : Page
	{
		public PageUninstall() {
			InitializeComponent();
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.UiDoExit(true);
		}

		private void buttonNext_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.SetCloseEnable(false);
			buttonCancel.IsEnabled = false;
			buttonNext.IsEnabled = false;
			SetupUI2.mainWindow.UiDoUninstall();
		}
	}
}
