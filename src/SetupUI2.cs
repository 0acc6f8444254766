/*
 * Bootstrapper entry point. Run creates the MainWindow, starts engine detection, shows the window
 * and pumps a dispatcher loop until the window closes. However Run ends, the named mutex is then
 * released and closed, and the engine is told to quit with code 0.
 */
using System.Windows;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

[assembly: BootstrapperApplication(typeof(SetupUI.SetupUI2))]

namespace SetupUI {
	public class SetupUI2 : BootstrapperApplication {
		public static MainWindow mainWindow = null;
		/// <summary>
		/// Created without initial ownership, so ReleaseMutex below can throw when this thread does
		/// not own it; the empty catch absorbs that.
		/// </summary>
		public static System.Threading.Mutex mutex = new System.Threading.Mutex(false, "RFRApplicationInstallerMutex");

		public static Dispatcher BootstrapperDispatcher { get; private set; }

		protected override void Run() {
			try {
				BootstrapperDispatcher = Dispatcher.CurrentDispatcher;
	
				mainWindow = new MainWindow(this);
				//	checks the machine for what is currently installed
				mainWindow.Bootstrapper.Engine.Detect();
				mainWindow.DataContext = null;
				// Closing the window shuts the dispatcher down, so Dispatcher.Run returns and the
				// finally block runs.
				mainWindow.Closed += (sender, e) => BootstrapperDispatcher.InvokeShutdown();
				mainWindow.Show();
				Dispatcher.Run();
			}
			finally {
				if (mutex != null) {
					try {
						mutex.ReleaseMutex();
					}
					catch { }
					mutex.Close();
					mutex = null;
				}
				//	@PURPOSE:	Engine 을 종료하지 않으면 빌드가 계속 실행 중인 것 처럼 보인다.
				Engine.Quit(0);
			}
		}
	}

}
