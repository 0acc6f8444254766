/*
 * License page that loads an RTF file from an EULA folder beside the executing assembly into
 * richTextBox, preferring a file named for the current UI culture. Next calls UiDoInstall and is
 * enabled only while Yes is checked. If the file cannot be opened or loaded, the page shows the
 * path and exits setup.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	public partial class PageEULA : Page
	{
		public PageEULA() {
			InitializeComponent();
			// Checking No here raises its Checked handler, so Next starts disabled.
			radioButtonNo.IsChecked = true;

			// For an assembly in C:\Setup this gives C:\Setup\EULA\, since PathAddBackslash
			// supplies the missing separator.
			string path = PathAddBackslash(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Reflection.Assembly.GetExecutingAssembly().Location))) + "EULA\\";
			string fileName = path + "EULA.rtf";
			// The culture name makes a file such as EULA.ko-KR.rtf; when it is missing, EULA.rtf
			// is used.
			string fileNameCulture = path + "EULA." + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + ".rtf";

			if (System.IO.File.Exists(fileNameCulture))
				fileName = fileNameCulture;

			try {
				using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
					// Integer arithmetic: Width 451 gives 450, and 450 * 96 / 72 = 600.
					int width = (int)richTextBox.Width - 1;
					richTextBox.Padding = new Thickness(2.0);
					richTextBox.Width = width * 96 / 72;
					// Loading into the empty document's selection fills richTextBox with the RTF
					// content.
					richTextBox.Selection.Load(file, System.Windows.DataFormats.Rtf);
					file.Close();
				}
			}
			catch {
				// Both a missing file and unreadable RTF end here.
				MessageBox.Show(String.Format("EULA file is not available.\n\n[{0}]", fileName), Properties.Resources.AppTitle);
				SetupUI2.mainWindow.UiDoExit(false);
			}
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.UiDoExit(true);
		}
		private void buttonPrev_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.UiDoPrev();
		}
		private void buttonNext_Click(object sender, RoutedEventArgs e) {
			SetupUI2.mainWindow.UiDoInstall();
		}

		private void radioButtonYes_Checked(object sender, RoutedEventArgs e) {
			buttonNext.IsEnabled = true;
		}
		private void radioButtonNo_Checked(object sender, RoutedEventArgs e) {
			buttonNext.IsEnabled = false;
		}

		/// <summary>
		/// Appends a backslash only when the path does not already end with one; a null path
		/// throws.
		/// </summary>
		public static string PathAddBackslash(String path) {
			if (!path.EndsWith(@"\")) {
				path += @"\";
			}
			return path;
		}
	}
}
