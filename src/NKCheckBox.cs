/*
 * CheckBox with the shared AppUtil font; it never takes focus, and every preview key event is
 * marked handled, so only the mouse toggles it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SetupUI
{
	class NKCheckBox : CheckBox
	{
		public NKCheckBox() {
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
