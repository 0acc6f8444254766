/*
 * ListBox with the shared AppUtil font; it cannot take focus and swallows every preview key event,
 * so selection changes only by mouse.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SetupUI
{
	class NKListBox : ListBox
	{
		public NKListBox() {
			AppUtil.InitControlFont(this);
			this.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(Control_PreviewKeyDownUp);
			this.PreviewKeyUp += new System.Windows.Input.KeyEventHandler(Control_PreviewKeyDownUp);
			this.Focusable = false;
		}

		void Control_PreviewKeyDownUp(object sender, KeyEventArgs e) {
			e.Handled = true;
		}
	}
}
