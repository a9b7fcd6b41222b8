using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using System.ComponentModel;
using System.Collections;

namespace Valvovo.ReplicationCore.BaseTypes
{
    /// <summary>
    /// این کلاس مسئول حمایت از view model در برسی اعتبار صحت فرم واسط کاربر می باشد
    /// </summary>
    public class ModelBaseNotifier : BindableBase, INotifyDataErrorInfo
    {
        /// <summary>
        /// لیست خطاها بر 
        /// </summary>
        Dictionary<string, List<string>> _errors;
        /// <summary>
        /// سازنده
        /// </summary>
        public ModelBaseNotifier()
        {
            _errors = new Dictionary<string, List<string>>();
        }

        /// <summary>
        ///  این تابع می گوید که آیا فرم دارای خطا می باشد یا خیر
        /// </summary>
        /// <param name="valid"></param>
        /// <param name="message"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool IsValid(bool valid, string message, string propertyName)
        {
            // A valid result clears only this exact message, so other messages for the same
            // property stay until their own checks pass. Returns the input so callers can combine
            // checks.
            if (valid)
                RemoveError(propertyName, message);
            else
                AddError(propertyName, message, false);
            return valid;
        }

        /// <summary>
        /// مجموعه خطاها
        /// </summary>
        public bool HasErrors
        {
            // True while any property holds at least one message; emptied lists are removed, so
            // this drops back to false.
            get { return _errors.Count > 0; }
        }

        /// <summary>
        /// تغییر کرده خطا 
        /// هر زمان این سپ رخ داده تغییرت باید ارائه شود
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// لیست خطاها 
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public IEnumerable GetErrors(string propertyName)
        {
            // A null or empty name returns null, so object-level errors are never reported.
            if (string.IsNullOrEmpty(propertyName) || !_errors.ContainsKey(propertyName))
                return null;
            return _errors[propertyName];
        }

        /// <summary>
        /// در صورت بروز خطا این رخداد ایجاد و به سیستم مربوطه سپرده می گردد
        /// </summary>
        /// <param name="propertyName"></param>
        public void RaiseErrorsChanged(string propertyName)
        {
            if (ErrorsChanged != null)
                ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// اضافه کردن خطا به فهرست خطاها 
        /// برای نشان دادن خطاها در قالب
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="error"></param>
        /// <param name="isWarning"></param>
        void AddError(string propertyName, string error, bool isWarning)
        {
            if (!_errors.ContainsKey(propertyName))
                _errors[propertyName] = new List<string>();

            // A message already listed for this property is ignored and raises no event.
            if (!_errors[propertyName].Contains(error))
            {
                // Errors go to the front and warnings to the end, so errors are listed before
                // warnings.
                if (isWarning) _errors[propertyName].Add(error);
                else _errors[propertyName].Insert(0, error);
                RaiseErrorsChanged(propertyName);
            }
        }
        /// <summary>
        /// حذف خطا پس از رفع خطاا
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="error"></param>
        void RemoveError(string propertyName, string error)
        {
            if (_errors.ContainsKey(propertyName) &&
                _errors[propertyName].Contains(error))
            {
                _errors[propertyName].Remove(error);
                // Dropping the empty list keeps HasErrors accurate once a property's last message
                // is cleared.
                if (_errors[propertyName].Count == 0) _errors.Remove(propertyName);
                RaiseErrorsChanged(propertyName);
            }
        }
    }
}
