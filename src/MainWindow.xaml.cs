/*
 * Hosts the setup wizard for a WiX Burn bootstrapper and drives both the engine and the page
 * navigation. The constructor subscribes to engine events. Detection then picks `mode` and the
 * first page, and the pages call the public `UiDo*` methods to move on. An install or uninstall
 * starts with `Plan`; `PlanComplete` calls `Apply`, and `ApplyComplete` either shows the end page
 * or exits. Engine callbacks run off the UI thread, so they reach controls through
 * `Dispatcher.Invoke`. They share the `mode`, `page` and `downgradeOperation` fields with the UI
 * methods.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace SetupUI {
    public partial class MainWindow : Window {
        /// <summary>
        /// Chosen once in the constructor from the UI culture. The value only matters when the
        /// installer plans the `RegstryLanguage` feature.
        /// </summary>
        public enum InstallLanguage : int { English = 0, Japanese = 1 };

        private const int GWL_STYLE      = (-16);
        private const int WS_SYSMENU     = (0x00080000);
        private const UInt32 MF_BYCOMMAND  = 0x00000000;
        private const UInt32 MF_ENABLED    = (0);
        private const UInt32 MF_GRAYED     = (1);
        private const UInt32 MF_DISABLED   = (2);
        private const UInt32 SC_MOVE       = 0xf010;
        private const UInt32 SC_MINIMIZE   = 0xf020;
        private const UInt32 SC_CLOSE      = 0xf060;
        private const int ERROR_OLD_WIN_VERSION = (1150);


        [DllImport("user32.dll")]
        private static extern Int32 GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern Int32 SetWindowLong(IntPtr hWnd, int nIndex, Int32 dwNewLong);
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, UInt32 uIDEnableItem, UInt32 uEnable);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int FormatMessage(FormatMessageOptions flags, IntPtr source, int messageId, int langId, StringBuilder buffer, int size, IntPtr arguments);

        [Flags]
        private enum FormatMessageOptions : int {
            MaxWidthMask = 0xFF,
            AllocateBuffer = 0x100,
            IgnoreInserts = 0x200,
            FromString = 0x400,
            FromHModule = 0x800,
            FromSystem = 0x1000,
            ArgumentArray = 0x2000
        }

        /// <summary>
        /// Set to Japanese only when the UI culture is exactly ja-JP, ignoring case; every other
        /// culture gives English.
        /// </summary>
        public InstallLanguage language;
        public Microsoft.Tools.WindowsInstallerXml.Bootstrapper.BootstrapperApplication Bootstrapper { get; private set; }
        public object CurrentBundle { get; private set; }

        private NavigationService _navi;
        /// <summary>
        /// Page table that `page` indexes into. 0 is the start page, 1 the EULA, 2 progress, 3 the
        /// end page and 4 the uninstall page. Inserting or reordering entries shifts every index
        /// used below.
        /// </summary>
        private List<Uri> _uriList = new List<Uri>() {
            new Uri("SetupUI;component/Pages/PageStart.xaml", UriKind.Relative),
            new Uri("SetupUI;component/Pages/PageEULA.xaml", UriKind.Relative),
            new Uri("SetupUI;component/Pages/PageProgress.xaml", UriKind.Relative),
            new Uri("SetupUI;component/Pages/PageEnd.xaml", UriKind.Relative),
            new Uri("SetupUI;component/Pages/PageUninstall.xaml", UriKind.Relative)
        };

        private enum InstallerMode { Install, Uninstall };
        private InstallerMode mode = InstallerMode.Install;
        /// <summary>
        /// In install mode this runs 0 → 1 → 2 → 3 as the user advances. In uninstall mode it stays
        /// 0 even though page 4 is shown, and `OnApplyComplete` relies on that.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Set by `DetectRelatedBundle` and never cleared. It has to be set before
        /// `DetectPackageComplete` for the target package runs, or the downgrade refusal is
        /// skipped.
        /// </summary>
        private bool downgradeOperation = false;

        public MainWindow(BootstrapperApplication bootstrapper) {
            InitializeComponent();
            PreviewKeyDown += Window_PreviewKeyDownUp;
            PreviewKeyUp   += Window_PreviewKeyDownUp;

            _navi = frame.NavigationService;
            // For example, "ja-JP" and "JA-jp" both give Japanese, while "ja" or "en-US" give
            // English.
            language = (string.Compare(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString(), "ja-JP", true) == 0) ? InstallLanguage.Japanese : InstallLanguage.English;

            Bootstrapper = bootstrapper;
            Bootstrapper.ApplyComplete    += Bootstrapper_OnApplyComplete;
            Bootstrapper.DetectPackageComplete += Bootstrapper_OnDetectPackageComplete;
            Bootstrapper.PlanComplete += Bootstrapper_OnPlanComplete;
            Bootstrapper.PlanMsiFeature += Bootstrapper_OnPlanMsiFeature;
            Bootstrapper.DetectRelatedBundle += Bootstrapper_DetectRelatedBundle;

            // Lets the borderless window be dragged from any point. `DragMove` needs the left
            // button to be down, hence the state check.
            main_window.MouseLeftButtonDown += (sender, e) => {
                if (e.ButtonState == MouseButtonState.Pressed) {
                    DragMove();
                }
            };
        }

        /// <summary>
        /// Grays or re-enables Close in the window's system menu through `SC_CLOSE`. If no menu
        /// handle comes back, it does nothing. It is disabled when an install starts and enabled
        /// again after a successful apply.
        /// </summary>
        public void SetCloseEnable(bool isEnable) {
            IntPtr hMenu = GetSystemMenu(new System.Windows.Interop.WindowInteropHelper(this).Handle, false);
            if (hMenu != IntPtr.Zero) {
                if (isEnable) EnableMenuItem(hMenu, SC_CLOSE, MF_ENABLED);
                else          EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);
            }
        }

        // Windows キー、アプリケーションキー無効
        private void Window_PreviewKeyDownUp(object sender, KeyEventArgs e) {
            // Handled in both the preview down and up events, so these keys never reach the pages.
            // `Key.System` also covers Alt-modified keys.
            if (e.Key == Key.System || e.Key == Key.Apps || e.Key == Key.ImeProcessed) {
                e.Handled = true;
            }
        }

        private void button_close_Click(object sender, RoutedEventArgs e) {
        }

        private void button_WindowSmall(object sender, RoutedEventArgs e) {
            WindowState = WindowState.Minimized;
        }

        #region Executeメソッド
        /// <summary>
        /// Planning is asynchronous; its result arrives in `Bootstrapper_OnPlanComplete`, which
        /// then calls `Apply`.
        /// </summary>
        public void InstallExecute() {
            Bootstrapper.Engine.Plan(LaunchAction.Install);
        }

        public void UninstallExecute() {
            Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
        }

        /// <summary>
        /// Every exit path in this window goes through here.
        /// </summary>
        public void ExitExecute() {
            SetupUI2.BootstrapperDispatcher.InvokeShutdown();
        }
        #endregion

        #region Actionイベントハンドラ

        /// <summary>
        /// Only a downgrade counts here; upgrades and other related operations leave the flag
        /// unchanged.
        /// </summary>
        private void Bootstrapper_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e) {
            if (e.Operation == RelatedOperation.Downgrade) {
                downgradeOperation = true;
            }
        }

        private void Bootstrapper_OnDetectPackageComplete(object sender, DetectPackageCompleteEventArgs e) {
            // Detection results for any other package are ignored, so only this package decides
            // the mode.
            if (e.PackageId == "RFRInstallationPackageId") {
                if (downgradeOperation) {
                    // ダウングレードは対応しない
                    this.Dispatcher.Invoke((Action)(() => {
                        this.Visibility = Visibility.Collapsed;
                        AppUtil.MessageBox (this, SetupUI.Properties.Resources.NewerVersionAlreadyInstalled);
                        UiDoExit(false);
                    }));
                } else if (e.State == PackageState.Absent) {
                    mode = InstallerMode.Install;
                    page = 0;

                    // `WaitOne(0)` does not block; it returns true only if the mutex is acquired
                    // at once. A null mutex or a failed wait is treated as another setup already
                    // running.
                    if (SetupUI2.mutex != null && SetupUI2.mutex.WaitOne(0, false)) {
                        // バックグラウンドで起動しないと裏に回らず手前にメイン画面が現れることがある
                        this.Dispatcher.Invoke((Action)(() => main_window.Hide()));
                        // The wizard only starts on OS major version 10 or later. On older
                        // versions, a system error message is shown and setup exits.
                        if (Environment.OSVersion.Version.Major >= 10) {
                            this.Dispatcher.Invoke((Action)(() => main_window.Show()));
                            this.Dispatcher.Invoke((Action)(() => WindowState = WindowState.Normal));
                            this.Dispatcher.Invoke((Action)(() => frame.NavigationService.Navigate(_uriList[0])));
                        } else {
                            string str = "";
                            StringBuilder buffer = new StringBuilder(1024);
                            // `FormatMessage` returns the character count it wrote into the
                            // 1024-character buffer, or 0 on failure. Line breaks are stripped so
                            // the text fits on one line.
                            if (0 != FormatMessage(FormatMessageOptions.FromSystem, IntPtr.Zero, ERROR_OLD_WIN_VERSION, 0, buffer, 1024, IntPtr.Zero)) {
                                // システムメッセージ
                                str = buffer.ToString().Replace("\n", "").Replace("\r", "");
                            } else {
                                // 見つからなかったら固定で英語
                                str = "Windows 10 later";
                            }
                            System.Windows.MessageBox.Show(str, "OBRARIX CONNECT Software", MessageBoxButton.OK, MessageBoxImage.Hand);
                            this.Dispatcher.Invoke((Action)(() => UiDoExit(false)));
                        }
                    } else {
                        this.Dispatcher.Invoke((Action)(() => {
                            AppUtil.MessageBox (this, SetupUI.Properties.Resources.MessageSetupAlreadyStarted);
                            UiDoExit(false);
                        }));
                    }
                } else if (e.State == PackageState.Present) {
                    // With the package already installed, the uninstall page is shown and waits
                    // for the user to call `UiDoUninstall`.
                    mode = InstallerMode.Uninstall;
                    page = 0;
                    if (SetupUI2.mutex != null && SetupUI2.mutex.WaitOne(0, false)) {
                        this.Dispatcher.Invoke((Action)(() => WindowState = WindowState.Normal));
                        this.Dispatcher.Invoke((Action)(() => frame.NavigationService.Navigate(_uriList[4])));
                    } else {
                        this.Dispatcher.Invoke((Action)(() => {
                            AppUtil.MessageBox (this, SetupUI.Properties.Resources.MessageSetupAlreadyStarted);
                            UiDoExit(false);
                        }));
                    }
                } else if (e.State == PackageState.Obsolete) {
                    // An obsolete package is removed at once with the window hidden. This path has
                    // no mutex check and no user prompt.
                    mode = InstallerMode.Uninstall;
                    page = 0;
                    this.Dispatcher.Invoke((Action)(() => {
                        frame.NavigationService.Navigate(_uriList[4]);
                        this.Visibility = Visibility.Hidden;
                        UiDoUninstall();
                    }));
                } else {
                    // Any other package state ends setup without showing a message.
                    UiDoExit(false);
                }
            }
        }

        private void Bootstrapper_OnPlanComplete(object sender, PlanCompleteEventArgs e) {
            // Status is an HRESULT; a negative value means planning failed, so Apply is not
            // called and the setup exits as after a failed apply.
            if (e.Status >= 0) {
                // Status is an HRESULT, so any non-negative value, including success with
                // information, counts as success here.
                Bootstrapper.Engine.Apply(System.IntPtr.Zero);
            } else {
                this.Dispatcher.Invoke((Action)(() => {
                    // A failed plan in uninstall mode exits silently.
                    if (mode == InstallerMode.Install) {
                        AppUtil.MessageBox (this, SetupUI.Properties.Resources.MessageInstallationAborted);
                    }
                    UiDoExit(false);
                }));
            }
        }

        /// <summary>
        /// In install mode, every feature is forced to Local except `RegstryLanguage`. That one
        /// becomes Local only for Japanese and otherwise keeps the state the engine planned.
        /// Uninstall planning is left unchanged.
        /// </summary>
        private void Bootstrapper_OnPlanMsiFeature(object sender, PlanMsiFeatureEventArgs e) {
            if (mode == InstallerMode.Install) {
                if (e.FeatureId == "LocalizeFeatureJapanese") {
                    e.State = FeatureState.Local;
                } else if (e.FeatureId == "RegstryLanguage") {
                    e.State = (language == InstallLanguage.Japanese) ? FeatureState.Local : e.State;
                } else {
                    e.State = FeatureState.Local;
                }
            }
        }

        private void Bootstrapper_OnApplyComplete(object sender, ApplyCompleteEventArgs e) {
            // Page 2 means `UiDoInstall` already showed the progress page. On status 0, `++page`
            // moves to 3, the end page; any other status aborts with a message.
            if (mode == InstallerMode.Install) {
                // Install
                if (page == 2) {
                    // イベントがアプリケーションのメインスレッドで発生しないので代理実行させる
                    this.Dispatcher.Invoke((Action)(() => {
                        if (e.Status == 0) { // success
                            frame.NavigationService.Navigate(_uriList[++page]);
                            SetCloseEnable(true); // システムメニューのCloseボタンを有効に戻す
                        } else {
                            AppUtil.MessageBox (this, SetupUI.Properties.Resources.MessageInstallationAborted);
                            UiDoExit(false);
                        }
                    }));
                }
            } else if (mode == InstallerMode.Uninstall) {
                // Uninstall
                if (page == 0) {
                    // In uninstall mode `page` is always 0, so setup exits once apply finishes,
                    // whatever the status.
                    ExitExecute();
                }
            }
        }

        private void Bootstrapper_OnResolveSourceHandler(object sender, ResolveSourceEventArgs args) {
        }
        #endregion Actionイベントハンドラ

        // 各画面で実行するUIロジック
        public void UiDoExit(bool fCheck) {
            // With `fCheck` true, the user confirms first and answering No keeps the wizard open.
            // With false, it exits immediately.
            if (fCheck) {
                if (AppUtil.MessageBox(this, SetupUI.Properties.Resources.MessageApplicationExit, DialogMessageBox.ResultType.YesNo)) {
                    ExitExecute();
                }
            } else {
                ExitExecute();
            }
        }

        public void UiDoNext() {
            // Only moves from the start page (0) to the EULA (1); other states do nothing.
            if (mode == InstallerMode.Install && page == 0) {
                // Welcome
                frame.NavigationService.Navigate(_uriList[++page]);
            }
        }

        public void UiDoPrev() {
            // Only moves from the EULA (1) back to the start page (0).
            if (mode == InstallerMode.Install && page == 1) {
                // Terms
                frame.NavigationService.Navigate(_uriList[--page]);
            }
        }

        public void UiDoInstall() {
            // Order matters here. Close is disabled and `page` is advanced to 2 before planning
            // starts, so when `ApplyComplete` arrives it sees page 2.
            if (mode == InstallerMode.Install && page == 1) {
                SetCloseEnable(false); // インストール中にアプリケーションが落とされないようCloseボタンを無効にする
                // Terms
                frame.NavigationService.Navigate(_uriList[++page]);
                InstallExecute();
            }
        }

        public void UiDoUninstall() {
            // Only acts in uninstall mode. The obsolete-package path and the uninstall page both
            // call it.
            if (mode == InstallerMode.Uninstall && page == 0) {
                UninstallExecute();
            }
        }

    }
}
