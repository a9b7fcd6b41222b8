/*
 * Two model classes describe articles offered for publishing. Name, ArticalChecked and UploadType
 * read and write through the base class's GetProperty/SetProperty, while the other members are
 * plain auto-properties. Title is not stored: each read looks up Name through Localizer. The
 * subscriber subclass adds a list of article Guids on top of all the base fields.
 */
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.BaseTypes;
using System;
using System.Collections.ObjectModel;

namespace Valvovo.ReplicationCore.Models
{
    public class ValvovoPublishingArticles : ModelBaseNotifier
    {
        public ValvovoPublishingArticles()
        {
            // The defaults mark a new article as enabled and visible, with no job conflict and
            // upload type zero.
            IsEnable = true;
            IsVisble = true;
            Parent = new Guid();
            AddjobConflict = false;
            UploadType = 0;
        }
        public string Name { 
            get { return GetProperty(() => Name); }
            set { SetProperty(() => Name, value); } 
        }
        public bool ArticalChecked
        {
            get { return GetProperty(() => ArticalChecked);  }
            set { SetProperty(() => ArticalChecked, value); }
        }
        public int UploadType
        {
            get { return GetProperty(() => UploadType); }
            set { SetProperty(() => UploadType, value); }
        }
        public Guid Id { get; set; }
        public Guid Parent { get; set; }
        public string PrcName { get; set; }
        public bool IsEnable { get; set; }
        public string TypeTable { get; set; }
        public string OrderTable { get; set; }
        public string HelperTable { get; set; }
        public bool IsVisble { get; set; }
        public bool AddjobConflict { get; set; }
        /// <summary>
        /// Read-only and recomputed on every read, so a change to Name shows up here at the next
        /// read.
        /// </summary>
        public string Title
        {
            get { return Localizer.GetString(Name); }
        }
    }
    public class ValvovoArticleSubcriper : ValvovoPublishingArticles
    {
        public ValvovoArticleSubcriper()
        {
            // The collection is created here so a new subscriber starts with an empty list instead
            // of null. The setter can still replace it.
            ArticlesGuid = new ObservableCollection<System.Guid>();
        }
        public ObservableCollection<Guid> ArticlesGuid { get; set; }
    }
}
