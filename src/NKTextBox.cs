/*
 * TextBox with the shared AppUtil font; keyboard input is left untouched.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	class NKTextBox : TextBox
	{
		public NKTextBox() {
			AppUtil.InitControlFont(this);
		}
	}
}
