using DevExpress.Mvvm;
using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using Valvovo.Net.Localization;
using Valvovo.Net.Interop;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.BaseTypes;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.BaseTypes
{
    /// <summary>
    /// کارت هالی که در کارت های تک رکوردی استفاده می شوند
    /// </summary>
    public abstract class ValvovoCard : ViewModelBase, IValvovoCard
    {

        /// <summary>
        /// آخرین رکورد 
        /// برای بارگذاری وضعیت 
        /// </summary>
        long LastRecord = 0;
        /// <summary>
        /// پنجره ای که کارت در آن نمایش داده می شود
        /// </summary>
        DevExpress.Xpf.Core.DXWindow owner;
        /// <summary>
        /// نام جدول کارت
        /// </summary>
        string TableName;
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="window"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValvovoCard(DevExpress.Xpf.Core.DXWindow window, string tableName)
        {
            // TableName must be set before BindState, because GetMaxCardNumber builds its query
            // from it.
            this.TableName = tableName;
            owner = window;
            // BindState runs before New so that LastRecord is loaded and IsDirty is false. New
            // therefore skips its prompt and sets Number to LastRecord + 1, e.g. 8 when the
            // highest stored number is 7.
            BindState();
            CreateCommand();
            // New calls the abstract DoNew from this constructor, so the override runs before the
            // derived class's constructor body.
            New();
        }
        /// <summary>
        /// مقداردهی اولیه وضعیت کارت
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindState()
        {
            LastRecord = GetMaxCardNumber();//بازیابی آخرین مقدار ثبت شده
            // This is a placeholder; New overwrites it at the end of construction.
            Number = 1;
            // The IsDirty setter also fills CloseButtonText, so the close button has text from the
            // start.
            IsDirty = false;
        }
        /// <summary>
        /// ذخیره رکورد جدید
        /// </summary>
        public abstract void DoInsert();
        /// <summary>
        /// ویرایش رکورد جاری
        /// </summary>
        public abstract void DoUpdate();
        /// <summary>
        /// حذف رکورد جاری
        /// </summary>
        public abstract void DoDelete();
        /// <summary>
        /// دستوری که مسئول پاکسازی محتواهای نمایشی و آماده سازی کارت برای ورود یک رکورد جدید می باشد
        /// </summary>
        public abstract void DoNew();
        /// <summary>
        /// دستوری که مسئول پاکسازی محتواهای نمایشی و آماده سازی کارت برای بستن و خروج از کارت می باشد
        /// </summary>
        public abstract void DoClose();
        /// <summary>
        /// بارگذاری اطلاعات رکورد
        /// </summary>
        /// <param name="Rec"></param>
        public abstract void GetCurrentRec(Guid Rec);


        #region Command

        /// <summary>
        /// ایجاد دستورات سطح کارت 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCommand()
        {
            // Insert, Update, Delete and the four moves get a can-execute check. New, Close and
            // NavigateToNumberCm are always executable.
            CmInsert = new DelegateCommand(Insert, CheckInsert);
            CmUpdate = new DelegateCommand(Update, CheckUpdate);
            CmDelete = new DelegateCommand(Delete, CheckDelete);
            CmNew = new DelegateCommand(New);
            CmClose = new DelegateCommand(Close);
            CmMoveToFirst = new DelegateCommand(MoveToFirst, CheckMoveToFirst);
            CmMoveToNext = new DelegateCommand(MoveToNext, CheckMoveToNext);
            CmMoveToPrevios = new DelegateCommand(MoveToPrevios, CheckMoveToPrevios);
            CmMoveToEnd = new DelegateCommand(MoveToEnd, CheckMoveToEnd);
            NavigateToNumberCm = new DelegateCommand(NavigateToNumber);
        }

        #region Navigation

        /// <summary>
        /// حرکت به رکورد جلوی داده جاری
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveToNext()
        {
            NavigateToNumber(MoveType.Next);
        }
        /// <summary>
        /// این علامت نشان دهنده حرکت به قبل می باشد
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveToPrevios()
        {
            NavigateToNumber(MoveType.Previos);
        }
        /// <summary>
        /// این علامت نشان دهنده حرکت به بالا می باشد
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveToFirst()
        {
            NavigateToNumber(MoveType.First);
        }
        /// <summary>
        /// این علامت نشان دهنده حرکت به انتها می باشد
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveToEnd()
        {
            NavigateToNumber(MoveType.End);
        }
        /// <summary>
        /// بازیابی بیشترین شماره ثبت شده در جدول کارت
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetMaxCardNumber()
        {
            Valvovo.ReplicationCore.Helper.SqlDataHelper.DataExecuter db = new Valvovo.ReplicationCore.Helper.SqlDataHelper.DataExecuter();
            using var dr = db.ExecQuery("SELECT MAX(Number) AS Number FROM " + TableName);
            // MAX over an empty table yields NULL. An empty table, a null reader or no row all
            // return 0. With numbers 1, 2 and 7 stored, the result is 7, because gaps are not
            // counted.
            if (dr != null && dr.Read() && dr["Number"] != DBNull.Value)
            {
                return Convert.ToInt64(dr["Number"].ToString());
            }
            else
                return 0;
        }
        #endregion
        #region Command Executer

        /// <summary>
        /// برسی شرط اجرای دستور
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckInsert()
        {
            return true;
        }
        /// <summary>
        /// برسی شرط اجرای دستور
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckUpdate()
        {
            // Only numbers from 1 to LastRecord pass. A new card sits at LastRecord + 1 and fails,
            // e.g. 8 when LastRecord is 7.
            if (Number > 0 && Number <= LastRecord)
                return true;
            else
                return false;
        }

        /// <summary>
        /// برسی شرط اجرای دستور
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckDelete()
        {
            // Same range rule as CheckUpdate.
            if (Number > 0 && Number <= LastRecord)
                return true;
            else
                return false;
        }

        /// <summary>
        /// دستور ذخیره
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert()
        {
            if (!ValvovoMessageBox.CheckSave())
                return;

            DoInsert();

            // Re-read so the new maximum counts in the move checks and in the next New. Number
            // itself is left unchanged.
            LastRecord = GetMaxCardNumber();
        }
        /// <summary>
        /// دستور ویرایش رکورد فعال
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            if (!ValvovoMessageBox.CheckModify())
                return;
            DoUpdate();
        }
        /// <summary>
        /// دستور حذف رکورد فعال
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete()
        {
            if (!ValvovoMessageBox.CheckDelete())
                return;
            DoDelete();
            // Re-read after the delete. Removing the highest row lowers LastRecord, or sets it to
            // 0 when the table empties.
            LastRecord = GetMaxCardNumber();
        }

        /// <summary>
        /// تهیه یک رکورد جدید
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void New()
        {
            // A prompt appears only for unsaved changes, and declining keeps the current content.
            if (IsDirty && !ValvovoMessageBox.CheckNavigate())
                return;
            DoNew();
            // Cleared after DoNew so that any dirty flag DoNew sets does not survive.
            IsDirty = false;
            // Uses the cached maximum, not a fresh read of the table.
            Number = LastRecord + 1;
        }


        /// <summary>
        /// برسی شرایط اجرای حرکت به
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckMoveToFirst()
        {
            // Needs at least one stored number and a current Number of 2 or more. A new card at
            // LastRecord + 1 qualifies, so First works from an empty form.
            if ((LastRecord < 1) || (Number < 2))
                return false;
            else
                return true;
        }

        /// <summary>
        /// برسی شرایط اجرای حرکت به
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckMoveToNext()
        {
            // Needs LastRecord above 1 and Number below it. A new card at LastRecord + 1 never
            // qualifies.
            if ((LastRecord <= 1) || (Number >= LastRecord))
                return false;
            else
                return true;
        }
        /// <summary>
        /// برسی شرایط اجرای حرکت به
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckMoveToPrevios()
        {
            // Same rule as CheckMoveToFirst.
            if ((LastRecord < 1) || (Number < 2))
                return false;
            else
                return true;
        }
        /// <summary>
        /// برسی شرایط اجرای حرکت به
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckMoveToEnd()
        {
            // Same rule as CheckMoveToNext.
            if ((LastRecord <= 1) || (Number >= LastRecord))
                return false;
            else
                return true;
        }
        /// <summary>
        /// تابع بارگذاری براساس شماره متنی
        /// </summary>
        /// <param name="mt"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NavigateToNumber(MoveType mt)
        {
            Valvovo.ReplicationCore.Helper.SqlDataHelper.DataExecuter db = new Valvovo.ReplicationCore.Helper.SqlDataHelper.DataExecuter();
            string st;
            string order = "";
            // Next and Previos take the nearest stored number, so gaps are skipped. From 5 with 6
            // missing, Next lands on 7.
            switch (mt)
            {
                case MoveType.Custom:
                    st = "=";
                    break;
                case MoveType.Next:
                    st = ">";
                    break;
                case MoveType.Previos:
                    st = "<";
                    // Appended after "order by Number" so the first row read is the largest number
                    // below the current one.
                    order = " desc";
                    break;
                case MoveType.First:
                    st = ">";
                    // With 0 and ">", the first row is the smallest stored number. Number keeps 0
                    // if no row exists.
                    Number = 0;
                    break;
                case MoveType.End:
                    st = "=";
                    Number = LastRecord;
                    break;
                default:
                    st = "=";
                    break;
            }
            string comm = "select CurRcdID=Id, Number  from  " + TableName +
            " where Number " + st + " " + Number.ToString() + " order by Number";
            comm += order;
            using var dr = db.ExecQuery(comm);
            // When no row matches, the loaded content and IsDirty stay as they were.
            if (dr != null && dr.Read())
            {
                // The Id column must hold a uniqueidentifier for this cast to succeed.
                Guid CRec = (Guid)dr["CurRcdID"];
                Number = Convert.ToInt64(dr["Number"].ToString());
                GetCurrentRec(CRec);
                // Cleared after GetCurrentRec so changes made while loading do not mark the card
                // dirty.
                IsDirty = false;
            }
        }
        /// <summary>
        /// دستور بستن کارت و خروج از آن
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Unsaved changes need confirmation; declining keeps the window open.
            if (IsDirty && !ValvovoMessageBox.CheckCancel())
                return;
            DoClose();
            owner.Close();
        }


        /// <summary>
        /// تابع بارگذاری براساس شماره متنی
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NavigateToNumber()
        {
            NavigateToNumber(MoveType.Custom);
        }
        #endregion



        #endregion

        #region gui


        /// <summary>
        /// شماره
        /// </summary>
        public long Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => Number); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(() => Number, value); }
        }


        /// <summary>
        /// title کلید بستن کارت که بسته به اینکه رکوردی تغییر داده شده یا خیر تفاوت می کند
        /// </summary>
        public string CloseButtonText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => CloseButtonText); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { SetProperty(() => CloseButtonText, value); }
        }

        /// <summary>
        /// تغییر کرده
        /// </summary>
        public bool IsDirty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => IsDirty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                SetProperty(() => IsDirty, value);
                //اگر رکورد تغییر کرده باشد متن بستن به این معنی است که اگر بیشتر کلیک کنند تغییرت ذخیره نخواهد شد
                CloseButtonText = IsDirty ? Localizer.GetString("Cancel", null) : Localizer.GetString("Close", null);
            }
        }

        public DelegateCommand CmInsert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CmUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CmDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CmNew
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        public DelegateCommand CmClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        public DelegateCommand CmMoveToFirst
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CmMoveToNext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CmMoveToPrevios
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CmMoveToEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand NavigateToNumberCm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion
    }
}
