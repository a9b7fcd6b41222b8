/*
 * A progress window that creates a database from a ValvovoStoreFile as soon as it loads, then
 * closes itself when creation returns. Its Cancel command only closes the window.
 */
using Valvovo.Net;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using DevExpress.Mvvm;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Valvovo.ReplicationCore.Views
{
    /// <summary>
    /// Interaction logic for WorkerProgress.xaml
    /// </summary>
    public partial class WorkerProgress : Window
    {
        ValvovoStoreFile storeFile;
        public WorkerProgress(ValvovoStoreFile sf)
        {
            InitializeComponent();
            CancelCommand = new DelegateCommand(CmCancel);
            DataContext = this;
            storeFile = sf;
        }

        public DelegateCommand CancelCommand { get; set; }
        public void CmCancel()
        {
            // Closing does not cancel a CreateDataBase call that is already running on the
            // background task.
            Close();
        }
        protected void StartWorck()
        {
            ValvovoDataBaseCreator ValvovoDbCreator = new ValvovoDataBaseCreator();
            ValvovoDbCreator.CreateDataBase(storeFile);

        }
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {         
            // Creation runs on a thread-pool thread so the window stays responsive. Close runs
            // after the await, back on the UI thread. If creation throws, the await rethrows and
            // Close is not reached.
            await Task.Run(() => StartWorck()); 
            Close();

        }
    }
}
