/*
 * RadioButton with the shared AppUtil font; it cannot take focus and swallows every preview key
 * event, so only a click checks it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SetupUI
{
	class NKRadioButton : RadioButton
	{
		public NKRadioButton() {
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
