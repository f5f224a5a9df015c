// TransactionLogField as defined in Interfaces.cs beside it (the rest of that file is not built).
using System;
using System.ComponentModel;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// One selectable column in the field list. FieldItem is the key that is persisted and sent to
    /// the device, Description is the localized label, and IsEnabled false marks a field forced on
    /// by configuration.
    /// </summary>
    public class TransactionLogField : IDataErrorInfo
    {
        public FieldItem FieldItem { get; set; }
        public string Description { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsSelected { get; set; }


        #region IDataErrorInfo Members
        /// <summary>
        /// Always reports no error, so WPF bindings never show a validation adorner for this item.
        /// </summary>
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion
    }
}
