/*
 * TextBlock with the shared AppUtil font, kept out of keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	class NKTextBlock : TextBlock
	{
		public NKTextBlock() {
			AppUtil.InitControlFont(this);
			this.Focusable = false;
		}
	}
}
