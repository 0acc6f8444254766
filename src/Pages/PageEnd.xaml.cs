/*
 * Last page; its button exits setup through UiDoExit with false.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	public partial class PageEnd : Page
	{
		public PageEnd()
		{
			InitializeComponent();
		}

		private void buttonNext_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.UiDoExit(false);
		}
	}
}
