/*
 * First page, where a combo box selects the install language stored on the main window before
 * moving to the next page.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	public partial class PageStart : Page
	{
		public PageStart() {
			InitializeComponent();

			AppUtil.InitControlFont(comboBox);

			// Index 0 means English and any other index means Japanese, so the combo box items
			// must stay in that order.
			comboBox.SelectedIndex = (SetupUI2.mainWindow.language == MainWindow.InstallLanguage.English) ? 0 : 1;

		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.UiDoExit(true);
		}

		private void buttonNext_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.language = (comboBox.SelectedIndex == 0) ? MainWindow.InstallLanguage.English : MainWindow.InstallLanguage.Japanese;
			SetupUI2.mainWindow.UiDoNext();
		}
	}
}
