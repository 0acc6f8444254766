/*
 * Modal message dialog whose captions, icon and Cancel button depend on resultType, which must be
 * set before the window loads because Window_Loaded reads it once. OK/Yes sets DialogResult to
 * true and Cancel/No to false, while Escape closes without setting it. Pressing inside gridWindow
 * lets the user drag the window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using SetupUI.Properties;

namespace SetupUI {
    /// <summary>
    ///     Interaction logic for DialogMessageBox.xaml
    /// </summary>
    public partial class DialogMessageBox : Window {
        /// <summary>
        /// Yes differs from Ok only in its caption; About also shows the icon, and Ok, Yes and
        /// About keep a single button.
        /// </summary>
        public enum ResultType { Ok, OkCancel, Yes, YesNo, About }
        public ResultType resultType = ResultType.Ok;

        public DialogMessageBox() {
            InitializeComponent();
            // Handled in the tunneling preview phase so Escape reaches the window before a focused
            // child can consume it; detached again on Closing.
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            // A new delegate removes the old one because delegates compare equal by target and
            // method.
            this.PreviewKeyDown -= new KeyEventHandler(HandleEsc);
        }

        private void HandleEsc(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                this.Close();
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // The rectangle is in gridWindow's own coordinates, so only presses inside the grid
            // start DragMove.
            Rect gridRect = new Rect(0.0, 0.0, gridWindow.ActualWidth, gridWindow.ActualHeight);
            //	그리드 영역에서만 드래그 허용
            if (gridRect.Contains(e.GetPosition(gridWindow)))
                this.DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            if (resultType == ResultType.Yes || resultType == ResultType.YesNo)
                button_ok.Content = Properties.Resources.Yes;

            if (resultType == ResultType.YesNo)
                button_cancel.Content = Properties.Resources.No;

            if (resultType == ResultType.About)
                imageIcon.Visibility = System.Windows.Visibility.Visible;
            else
                imageIcon.Visibility = System.Windows.Visibility.Collapsed;

            if ((resultType == ResultType.Ok) || resultType == ResultType.Yes || resultType == ResultType.About)
                button_cancel.Visibility = System.Windows.Visibility.Collapsed;

            // With the icon visible the label narrows by the icon's width and side margins: panel
            // 300 with icon 48 and margins 10 + 10 gives 232.
            labelMessage.Width = messagePanel.Width;
            labelMessage.Width -= (imageIcon.Visibility == System.Windows.Visibility.Visible) ? (imageIcon.Width + imageIcon.Margin.Left + imageIcon.Margin.Right) : 0;
        }

        private void button_cancel_Click(object sender, RoutedEventArgs e) {
            // False makes ShowDialog return false, so AppUtil.MessageBox reports false for Cancel
            // and No.
            base.DialogResult = false;
            this.Close();
        }

        private void button_ok_Click(object sender, RoutedEventArgs e) {
            base.DialogResult = true;
            this.Close();
        }
    }
}
