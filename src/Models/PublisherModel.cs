/*
 * Builds the publisher-side setup for the current database. It creates a new schedule, takes the
 * server from ServerHelper2 and the database and display names from FileInfo, and makes a bindable
 * copy of every entry in Constants.PublisherArticals. Each copy's checked flag, and the first
 * article's upload type, are worked out once in the constructor, so they show the state at the
 * moment of creation.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using static Valvovo.Net.App;
using Valvovo.ReplicationCore.BaseTypes;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Helper;

namespace Valvovo.ReplicationCore.Models
{
    public class PublisherModel : ModelBaseNotifier
    {
        public PublisherModel()
        {
            this.Schedule = new ReplicationScheduleModel();
            this.Server = ServerHelper2.GetServer();
            this.DataBaseName = FileInfo.DatabaseName;
            this.DataBaseDisplyName = FileInfo.FileName;
            // The stored option for the core table's upload type is read here. If the option is
            // null, ut stays 0; an option of 2 gives ut 2. A value Convert.ToInt32 cannot convert
            // throws out of the constructor.
            var val = ReplicationOption.GetReplicationOption(Constants.Constants.CoreTableUploadType);
            var ut = 0;
            if (val != null)
            {
                ut = Convert.ToInt32(val);
            }
            // The chained assignment also writes ArticalChecked back into the shared entry in
            // Constants.PublisherArticals. A disabled article is always checked, and an enabled
            // one is checked only when PublisherHelper.CheckPublisher returns true. Only the entry
            // whose Id equals the first article's Id takes ut; the others keep their own
            // UploadType. PublisherArticals[0] is evaluated only inside the lambda, so an empty
            // list yields an empty collection without indexing.
            this.ValvovoArtical =
                new ObservableCollection<ValvovoPublishingArticles>(
                    Constants.Constants.PublisherArticals.Select(
                        artical =>
                            new ValvovoPublishingArticles
                            {
                                Parent = artical.Parent,
                                Id = artical.Id,
                                Name = artical.Name,
                                PrcName = artical.PrcName,
                                IsEnable = artical.IsEnable,
                                TypeTable = artical.TypeTable,
                                OrderTable = artical.OrderTable,
                                ArticalChecked = artical.ArticalChecked = !artical.IsEnable || PublisherHelper.CheckPublisher(artical),
                                IsVisble = artical.IsVisble,
                                AddjobConflict = artical.AddjobConflict,
                                UploadType = artical.Id == Constants.Constants.PublisherArticals[0].Id ? ut : artical.UploadType
                            }));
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
        public string DataBaseDisplyName
        {
            get { return GetProperty(() => DataBaseDisplyName); }
            set { SetProperty(() => DataBaseDisplyName, value); }
        }
    }
}
