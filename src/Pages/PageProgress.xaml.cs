/*
 * Progress page with no logic beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	public partial class PageProgress : Page
	{
		public PageProgress()
		{
			InitializeComponent();
		}
	}
}
