/*
 * Label with the shared AppUtil font that never takes keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupUI
{
	public class NKLabel : Label
	{
		public NKLabel() {
			AppUtil.InitControlFont(this);
			this.Focusable = false;
		}
	}
}
