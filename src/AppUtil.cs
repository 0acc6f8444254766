/*
 * Static helpers for the setup windows. GetDpiScaleFactor reads a visual's device scale, and
 * DialogLocate places a dialog over its parent and pulls it back inside the parent monitor's
 * working area. MessageBox uses DialogLocate when the parent is visible and in normal state, shows
 * DialogMessageBox modally, and falls back to the stock message box if anything throws.
 * InitControlFont gives controls and text blocks one shared font, and the NK control constructors
 * call it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;

namespace SetupUI {
	class AppUtil {
		/// <summary>
		/// M11 is horizontal and M22 vertical device pixels per WPF unit, so 150% scaling gives
		/// (1.5, 1.5); a visual with no presentation source yields (1, 1).
		/// </summary>
		public static Point GetDpiScaleFactor(System.Windows.Media.Visual inVisual) {
			PresentationSource source = PresentationSource.FromVisual(inVisual);

			if (source != null && source.CompositionTarget != null) {
				// CompositionTarget also contains the transform matrix for devices whose x and y scaling factor are different
				return new Point(
					source.CompositionTarget.TransformToDevice.M11,
					source.CompositionTarget.TransformToDevice.M22);
			}

			return new Point(1.0, 1.0);
		}

		//	@PURPOSE:	다이얼로그가 Owner를 벗어나지 않도록 위치를 재조정한다.
		public static void DialogLocate(Window parent, Window dlg) {

			// A NaN Width means the size is not set explicitly, so the minimum size stands in for
			// it.
			var windowWidth = !double.IsNaN(dlg.Width) ? dlg.Width : dlg.MinWidth;
			var windowHeight = !double.IsNaN(dlg.Height) ? dlg.Height : dlg.MinHeight;

			var scaleFactor = GetDpiScaleFactor(dlg);
			Point clientPtInPixelOfParent = parent.PointFromScreen(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
			Point ptOfParentLocationTopLeft = parent.PointToScreen(new System.Windows.Point(0, 0));

			// Horizontal centering: parent Left 100 and Width 800 with a 400-wide dialog gives 100
			// + 400 - 200 = 300, and Top sits 80 units below the parent's top.
			dlg.Left = parent.Left + (parent.Width) / 2 - windowWidth / 2;
			dlg.Top = parent.Top + 80;
			// Both corners go through the parent's PointToScreen, so their difference is the
			// dialog's size in screen pixels with the parent's offset cancelled: 400×200 at 1.5
			// scale gives 600×300.
			Point dlgLocationTopLeft = parent.PointToScreen(new System.Windows.Point(0, 0));
			Point dlgLocationBottomRight = parent.PointToScreen(new System.Windows.Point(windowWidth, windowHeight));

			System.Windows.Interop.WindowInteropHelper owner = new System.Windows.Interop.WindowInteropHelper(parent);
			// The working area is taken from the monitor holding the parent's window handle.
			var workingArea = System.Windows.Forms.Screen.FromHandle(owner.Handle).WorkingArea;

			// loc starts with a position in WPF units but a size in pixels; the next two lines
			// bring the position into pixels too.
			Rect loc = new Rect(dlg.Left, dlg.Top, dlgLocationBottomRight.X - dlgLocationTopLeft.X, dlgLocationBottomRight.Y - dlgLocationTopLeft.Y);

			//	다이얼로그의 위치와 크기를 화면의 스케일에 따라 재조정
			loc.X = loc.X * (dlgLocationBottomRight.X - dlgLocationTopLeft.X) / windowWidth;
			// The pixels-per-unit ratio is size in pixels over size in units, so Left 300 at ratio
			// 1.5 becomes 450.
			loc.Y = loc.Y * (dlgLocationBottomRight.Y - dlgLocationTopLeft.Y) / windowHeight;

			//	다이얼로그의 위치를 조정. 우측 하단이 화면을 벗어나면 좌측 상단 우선.
			if (loc.Right > workingArea.Right)
				loc.X -= loc.Right - workingArea.Right;

			if (loc.Bottom > workingArea.Bottom)
				loc.Y -= loc.Bottom - workingArea.Bottom;

			// Left and top are clamped last so that a dialog larger than the working area keeps
			// its top-left edge on screen: 600 wide in an area 0..500 is first shifted to -100,
			// then set to 0.
			if (loc.Left < workingArea.Left)
				loc.X = workingArea.Left;

			if (loc.Top < workingArea.Top)
				loc.Y = workingArea.Top;


			//	최종 위치 조정
			if (dlg.Left != loc.Left)
				dlg.Left = loc.Left * windowWidth / (dlgLocationBottomRight.X - dlgLocationTopLeft.X);

			// Like Left above, Top is converted back by dividing by the same ratio (450 px at 1.5
			// → 300) and written only when clamping moved it.
			if (dlg.Top != loc.Top)
				dlg.Top = loc.Top * windowHeight / (dlgLocationBottomRight.Y - dlgLocationTopLeft.Y);
		}

		/// <summary>
		/// 메시지박스를 호출한다.
		/// </summary>
		/// <returns>OkCancel, YesNo에서 Ok, Yes가 true, 나머지는 false</returns>
		public static bool MessageBox(System.Windows.Window parent, string message, DialogMessageBox.ResultType resultType) {
			// Stays false unless the dialog closes through its OK/Yes button.
			bool result = false;
			try {
				DialogMessageBox msgBox = new DialogMessageBox();
				msgBox.labelMessage.Text = message;
				msgBox.resultType = resultType;

				//	@SEE: DialogLocate()
				if ((parent.Visibility != System.Windows.Visibility.Visible) || parent.WindowState != System.Windows.WindowState.Normal)
					msgBox.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
				else
					DialogLocate(parent, msgBox);

				// Owner is set after positioning; ShowDialog then blocks until the dialog closes.
				msgBox.Owner = parent;
				// Escape, Cancel and No all end with a false result here.
				result = msgBox.ShowDialog().Value;
			}
			catch {
				// On any exception only the message text is shown, with no choice, and the caller
				// gets false.
				System.Windows.MessageBox.Show(message);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Ok-only overload; the result is dropped.
		/// </summary>
		public static void MessageBox(System.Windows.Window parent, string message) {
			MessageBox(parent, message, DialogMessageBox.ResultType.Ok);
		}

		/// <summary>
		/// One static font set shared by every control that calls InitControlFont.
		/// </summary>
		static FontFamily fontFamily = new System.Windows.Media.FontFamily("Segoe UI");
		static double fontSize = 12.0;
		static System.Windows.FontStretch fontStretch = System.Windows.FontStretches.Normal;
		static System.Windows.FontStyle fontStyle = System.Windows.FontStyles.Normal;
		static System.Windows.FontWeight fontWeight = System.Windows.FontWeights.Normal;

		/// <summary>
		/// TextBlock derives from FrameworkElement rather than Control, so it needs its own branch;
		/// any other type is left unchanged.
		/// </summary>
		public static void InitControlFont(object obj) {
			if (obj is System.Windows.Controls.Control) {
				(obj as System.Windows.Controls.Control).FontFamily = fontFamily;
				(obj as System.Windows.Controls.Control).FontSize = fontSize;
				(obj as System.Windows.Controls.Control).FontStretch = fontStretch;
				(obj as System.Windows.Controls.Control).FontStyle = fontStyle;
				(obj as System.Windows.Controls.Control).FontWeight = fontWeight;
			}
			else if (obj is TextBlock) {
				(obj as System.Windows.Controls.TextBlock).FontFamily = fontFamily;
				(obj as System.Windows.Controls.TextBlock).FontSize = fontSize;
				(obj as System.Windows.Controls.TextBlock).FontStretch = fontStretch;
				(obj as System.Windows.Controls.TextBlock).FontStyle = fontStyle;
				(obj as System.Windows.Controls.TextBlock).FontWeight = fontWeight;
			}
		}
	}
}
