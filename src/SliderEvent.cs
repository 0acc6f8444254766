using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace SetupUI {
    /// <summary>
    /// NKSlider のThumb領域外でマウスボタンが離されると発生するイベントで使用するデリゲート。
    /// </summary>
    /// <param name="sender">ソース</param>
    /// <param name="e">ドラッグ完了における</param>
    internal delegate void ThumbDragCompletedHandler(NKSlider sender, DragCompletedEventArgs e);
    /// <summary>
    /// NKSlider のThumb領域外でマウスボタンが押されると発生するイベントで使用するデリゲート。
    /// </summary>
    /// <param name="sender">ソース</param>
    /// <param name="e">ドラッグ開始における</param>
    internal delegate void ThumbDragStartedHandler(NKSlider sender, DragStartedEventArgs e);
}
