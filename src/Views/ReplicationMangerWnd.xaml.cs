/*
 * Main ribbon window: binds a view model built with the available subscriber count, then either
 * resets or restores the docking layout from a file. It also installs a dispatcher crash handler
 * that uploads a crash log and raises the window's UnhandledException event, and removes that
 * handler when the window closes.
 */
using ValvovoLogging.Model;
using ValvovoLogging.Service;
using Valvovo.ReplicationCore.ViewModel;
using Valvovo.ReplicationCore.Constants;
using DevExpress.Xpf.Ribbon;
using System.Reflection;
using System.Diagnostics;
using Valvovo.Net;
using System.Windows.Threading;

namespace Valvovo.ReplicationCore.Views
{
	/// <summary>
	/// Interaction logic for ReplicationMangerWnd.xaml
	/// </summary>
	public partial class ReplicationMangerWnd : DXRibbonWindow {
		public event System.EventHandler<UnhandledExceptionEventArgs> UnhandledException;
		public ReplicationMangerWnd(int availableSubscriberCount) {

			InitializeComponent();
			DataContext = new ReplicationMangerWndViewModel(this, availableSubscriberCount);

			// When the reset flag is set, it is cleared and the layout as loaded from XAML
			// overwrites the saved file; otherwise a saved file, if present, is applied.
			if (ReplicationMangerWndViewModel.ResetLayout) {
				ReplicationMangerWndViewModel.ResetLayout = false;
				dlmReplicationManger.SaveLayoutToXml(Constants.Constants.LayoutMangerFilePath);
			} else if (System.IO.File.Exists(Constants.Constants.LayoutMangerFilePath)) {
				dlmReplicationManger.RestoreLayoutFromXml(Constants.Constants.LayoutMangerFilePath);
			}
			DispatcherUnhandledExceptionEventHandler reportCrash = async (sender, e) => {
				// Marking the exception handled stops the dispatcher from ending the app; the log
				// is then uploaded and subscribers are notified.
				e.Handled = true;
				CrashLog log = new CrashLog(e.Exception, Assembly.GetExecutingAssembly(), Process.GetCurrentProcess(), "ReplicationManager", null);
				await new CrashReportService().UploadCrash(log, string.Empty);
				UnhandledException?.Invoke(this, new UnhandledExceptionEventArgs(e.Exception));
			};
			this.Dispatcher.UnhandledException += reportCrash;
			Closed += (sender, e) => this.Dispatcher.UnhandledException -= reportCrash;
		}
	}
}
