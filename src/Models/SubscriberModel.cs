/*
 * Holds a subscriber's replication settings as properties whose values are read and written
 * through the base class's GetProperty and SetProperty, each keyed by a lambda naming that
 * property. The constructor gives the schedule, server and package collection fresh instances and
 * sets SyncType to false, so these can be bound or filled straight away; every other property is
 * left to whatever the base class returns before a first set.
 */
using Valvovo.ReplicationCore.BaseTypes;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Valvovo.ReplicationCore.Models
{
    public class SubscriberModel:ModelBaseNotifier
    {
        public SubscriberModel()
        {
            // These assignments pass through the property setters, so they take the same
            // SetProperty path as any later assignment by callers.
            Schedule = new ReplicationScheduleModel();
            Server = new ServerModel();
            Packages = new ObservableCollection<ValvovoSubsecriperArticles>();
            SyncType = false;
        }

        public ReplicationScheduleModel Schedule
        {
            get { return GetProperty(() => Schedule); }
            set { SetProperty(() => Schedule, value); }
        }


        public ServerModel Server
        {
            get { return GetProperty(() => Server); }
            set { SetProperty(() => Server, value); }
        }

        /// <summary>
        /// Its element type is ValvovoPublishingArticles, unlike Packages, and the constructor does
        /// not create this collection.
        /// </summary>
        public ObservableCollection<ValvovoPublishingArticles> ValvovoArtical
        {
            get { return GetProperty(() => ValvovoArtical); }
            set { SetProperty(() => ValvovoArtical, value); }
        }

        public string DataBaseName
        {
            get { return GetProperty(() => DataBaseName); }
            set { SetProperty(() => DataBaseName, value); }
        }

        public string FileName
        {
            get { return GetProperty(() => FileName); }
            set { SetProperty(() => FileName, value); }
        }

        public string HostName
        {
            get { return GetProperty(() => HostName); }
            set { SetProperty(() => HostName, value); }
        }

        public bool IsNewDatabase
        {
            get { return GetProperty(() => IsNewDatabase); }
            set { SetProperty(() => IsNewDatabase, value); }
        }

        public bool SyncType
        {
            get { return GetProperty(() => SyncType); }
            set { SetProperty(() => SyncType, value); }
        }


        public ObservableCollection<ValvovoSubsecriperArticles> Packages
        {
            get { return GetProperty(() => Packages); }
            set { SetProperty(() => Packages, value); }

        }
    }
}
