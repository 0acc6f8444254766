/*
 * Button with the shared AppUtil font that cannot take focus and marks every preview key-down and
 * key-up as handled, so it is only pressed by mouse.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SetupUI
{
	public class NKButton:Button
	{
		public NKButton() {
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
