/*
 * Slider with the shared AppUtil font and the keyboard blocked like the other NK controls. It also
 * reports thumb drags to outside code through two public delegate fields and an isDragging flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace SetupUI
{
	class NKSlider : Slider
	{
		//	@PURPOSE:	disable keyboard event
		public NKSlider() {
			AppUtil.InitControlFont(this);
			this.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(Control_PreviewKeyDownUp);
			this.PreviewKeyUp += new System.Windows.Input.KeyEventHandler(Control_PreviewKeyDownUp);
			this.Focusable = false;
		}

		void Control_PreviewKeyDownUp(object sender, KeyEventArgs e) {
			e.Handled = true;
		}

		/// <summary>
		/// Either delegate may stay null; each runs after the base handler has raised the routed
		/// drag event.
		/// </summary>
		public ThumbDragCompletedHandler thumbDragCompleted = null;
		public ThumbDragStartedHandler thumbDragStarted = null;
		public bool isDragging = false;
		//	@PURPOSE:	sliderController 제어를 위해 event level 변경
		protected override void OnThumbDragStarted(DragStartedEventArgs e) {
			base.OnThumbDragStarted(e);
			// isDragging turns true before thumbDragStarted runs and turns false only after
			// thumbDragCompleted returns, so both callbacks see a drag in progress.
			isDragging = true;

			if (thumbDragStarted != null)
				thumbDragStarted(this, e);
		}
		protected override void OnThumbDragCompleted(DragCompletedEventArgs e) {
			base.OnThumbDragCompleted(e);

			if (thumbDragCompleted != null)
				thumbDragCompleted(this, e);

			isDragging = false;
		}
	}
}
