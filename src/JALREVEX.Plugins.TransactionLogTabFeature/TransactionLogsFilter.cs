/*
 * Holds the filter choices edited in the log view and turns them into the device-level
 * TransactionLogFilter. TransactionLogFilterItem keeps one value per filter kind, each raising a
 * change notification only when it changes. ToTransactionLogFilter copies the filter type, the
 * read status and only the value for that type. The four small item classes pair one enum value
 * with a display description, so lists of choices can be bound and the selected one read back
 * through its enum property.
 */
using System;
using System.Windows;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.Plugins.Common;


namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    public class TransactionLogFilterItem : BaseEntity
    {
        /// <summary>
        /// Decides which of the other values ToTransactionLogFilter copies; it must be set before
        /// conversion because it is dereferenced for every type.
        /// </summary>
        private TransactionLogFilterTypeItem mType;

        public TransactionLogFilterTypeItem Type
        {
            set
            {
                // A notification is raised only when the assigned value differs from the stored
                // one, so re-assigning the current selection stays silent.
                if (value != mType)
                {
                    mType = value;
                    NotifyPropertyChange("Type");
                }
            }

            get
            {
                return mType;
            }
        }

        private TransactionLogActionStatusItem mStatus;

        public TransactionLogActionStatusItem Status
        {
            set
            {
                if (value != mStatus)
                {
                    mStatus = value;
                    NotifyPropertyChange("Status");
                }
            }

            get
            {
                return mStatus;
            }
        }

        /// <summary>
        /// Only the day part is used in conversion; any time of day here is dropped by the yyyyMMdd
        /// format.
        /// </summary>
        private DateTime mSelectedDateTo;

        public DateTime SelectedDateTo
        {
            set
            {
                if (value != mSelectedDateTo)
                {
                    mSelectedDateTo = value;
                    NotifyPropertyChange("SelectedDateTo");
                }
            }

            get
            {
                return mSelectedDateTo;
            }
        }

        /// <summary>
        /// Is converted without being compared with SelectedDateTo.
        /// </summary>
        private DateTime mSelectedDateFrom;

        public DateTime SelectedDateFrom
        {
            set
            {
                if (value != mSelectedDateFrom)
                {
                    mSelectedDateFrom = value;
                    NotifyPropertyChange("SelectedDateFrom");
                }
            }

            get
            {
                return mSelectedDateFrom;
            }
        }
        private string mUserID;

        public string UserID
        {
            set
            {
                // String != compares contents, so setting equal text held in another string
                // instance raises no notification.
                if (value != mUserID)
                {
                    mUserID = value;
                    NotifyPropertyChange("UserID");
                }
            }

            get
            {
                return mUserID;
            }
        }

        private TransactionLogActionTypeItem mActionType;

        public TransactionLogActionTypeItem ActionType
        {
            set
            {
                if (value != mActionType)
                {
                    mActionType = value;
                    NotifyPropertyChange("ActionType");
                }
            }

            get
            {
                return mActionType;
            }
        }

        /// <summary>
        /// Copied into the filter only for the PHOTO_STATUS type; if never set, its default false
        /// is passed.
        /// </summary>
        private bool mPhotoPresence;

        public bool PhotoPresence
        {
            set
            {
                if (value != mPhotoPresence)
                {
                    mPhotoPresence = value;
                    NotifyPropertyChange("PhotoPresence");
                }
            }

            get
            {
                return mPhotoPresence;
            }
        }

        private TransactionLogReadStatusItem mReadStatus;

        /// <summary>
        /// Which logs to read by their read state; used on devices with advanced logs.
        /// </summary>
        public TransactionLogReadStatusItem ReadStatus
        {
            set
            {
                if (value != mReadStatus)
                {
                    mReadStatus = value;
                    NotifyPropertyChange("ReadStatus");
                }
            }

            get
            {
                return mReadStatus;
            }
        }

        private string mTransactionUniqueIDFrom;

        /// <summary>
        /// First unique id of the range, as typed (digits only).
        /// </summary>
        public string TransactionUniqueIDFrom
        {
            set
            {
                // No parsing happens here or in conversion; the text goes to the device filter
                // unchanged, null included.
                if (value != mTransactionUniqueIDFrom)
                {
                    mTransactionUniqueIDFrom = value;
                    NotifyPropertyChange("TransactionUniqueIDFrom");
                }
            }

            get
            {
                return mTransactionUniqueIDFrom;
            }
        }

        private string mTransactionUniqueIDTo;

        /// <summary>
        /// Last unique id of the range, as typed (digits only).
        /// </summary>
        public string TransactionUniqueIDTo
        {
            set
            {
                if (value != mTransactionUniqueIDTo)
                {
                    mTransactionUniqueIDTo = value;
                    NotifyPropertyChange("TransactionUniqueIDTo");
                }
            }

            get
            {
                return mTransactionUniqueIDTo;
            }
        }

        /// <summary>
        /// Builds the device filter. Only the value that belongs to the chosen type is copied; an
        /// item that type needs and that is not chosen (e.g. no action status) throws.
        /// </summary>
        public TransactionLogFilter ToTransactionLogFilter()
        {
            TransactionLogFilter logFilter = new TransactionLogFilter();
            logFilter.Type = Type.TransactionLogFilterType;
            // ReadStatus is read for every filter type, ALL included, so a null ReadStatus throws
            // even when nothing else is needed.
            logFilter.ReadStatus = ReadStatus.TransactionLogReadStatus;
            // Fields for the types not chosen stay at the new filter's defaults, so stale choices
            // in other values never reach the device.
            switch (Type.TransactionLogFilterType)
            {
                case TransactionLogFilterType.ALL:
                    break;
                case TransactionLogFilterType.ACTION_STATUS:
                    logFilter.Status = Status.TransactionLogActionStatus;
                    break;
                case TransactionLogFilterType.DATE_TIME:
                    // Each date keeps only its day and gets a time suffix: the From day starts at
                    // T000000 and the To day ends at T235959, so both whole days are included. An
                    // unset date is DateTime's default, year 1.
                    logFilter.DateFrom = SelectedDateFrom.ToString("yyyyMMdd") + "T000000";
                    logFilter.DateTo = SelectedDateTo.ToString("yyyyMMdd") + "T235959";
                    break;
                case TransactionLogFilterType.USER_ID:
                    // A null UserID is replaced on the item itself through the setter, so after
                    // conversion the property reads as empty text and a change notification has
                    // been raised.
                    if (string.IsNullOrEmpty(UserID))
                    {
                        UserID = "";
                    }
                    logFilter.UserID = UserID;
                    break;
                case TransactionLogFilterType.LOG_ACTION:
                    logFilter.ActionType = ActionType.TransactionLogActionType;
                    break;
                case TransactionLogFilterType.PHOTO_STATUS:
                    logFilter.PhotoPresence = PhotoPresence;
                    break;
                case TransactionLogFilterType.UNIQUE_ID:
                    // Both bounds are copied as strings, even when one is empty or null.
                    logFilter.UniqueIdFrom = TransactionUniqueIDFrom;
                    logFilter.UniqueIdTo = TransactionUniqueIDTo;
                    break;
            }
            return logFilter;
        }

    }

    public class TransactionLogFilterTypeItem : BaseEnumEntity
    {
        private TransactionLogFilterType mTransactionLogFilterType;

        public TransactionLogFilterType TransactionLogFilterType
        {
            set
            {
                if (mTransactionLogFilterType != value)
                {
                    mTransactionLogFilterType = value;
                    NotifyPropertyChange("TransactionLogFilterType");
                }
            }

            get
            {
                return mTransactionLogFilterType;
            }
        }

        public TransactionLogFilterTypeItem()
        {
        }

        public TransactionLogFilterTypeItem(TransactionLogFilterType filterType, string description)
        {
            // Set through the property, so the notification fires during construction whenever
            // filterType differs from the enum default; nothing is subscribed yet at that point.
            TransactionLogFilterType = filterType;
            base.Description = description;
        }
    }

    public class TransactionLogActionStatusItem : BaseEnumEntity
    {
        private TransactionLogActionStatus mTransactionLogActionStatus;

        /// <summary>
        /// Read by ToTransactionLogFilter only when the filter type is ACTION_STATUS.
        /// </summary>
        public TransactionLogActionStatus TransactionLogActionStatus
        {
            set
            {
                if (value != mTransactionLogActionStatus)
                {
                    mTransactionLogActionStatus = value;
                    NotifyPropertyChange("TransactionLogActionStatus");
                }
            }

            get
            {
                return mTransactionLogActionStatus;
            }
        }


        /// <summary>
        /// The parameterless constructors leave the enum at its default value and Description
        /// unset.
        /// </summary>
        public TransactionLogActionStatusItem()
        {
        }

        public TransactionLogActionStatusItem(TransactionLogActionStatus actionStatus, string description)
        {
            TransactionLogActionStatus = actionStatus;
            base.Description = description;
        }
    }

    /// <summary>
    /// Pairs a read status value with its display text for selection lists.
    /// </summary>
    public class TransactionLogReadStatusItem : BaseEnumEntity
    {
        private TransactionLogReadStatus mTransactionLogReadStatus;

        public TransactionLogReadStatus TransactionLogReadStatus
        {
            set
            {
                if (value != mTransactionLogReadStatus)
                {
                    mTransactionLogReadStatus = value;
                    NotifyPropertyChange("TransactionLogReadStatus");
                }
            }

            get
            {
                return mTransactionLogReadStatus;
            }
        }

        /// <summary>
        /// Unlike the other item classes, it has no parameterless constructor, so every instance is
        /// built with a read status and its text.
        /// </summary>
        public TransactionLogReadStatusItem(TransactionLogReadStatus readStatus, string description)
        {
            TransactionLogReadStatus = readStatus;
            base.Description = description;
        }
    }

    public class TransactionLogActionTypeItem : BaseEnumEntity
    {
        private TransactionLogActionType mTransactionLogActionType;

        /// <summary>
        /// Read by ToTransactionLogFilter only for the LOG_ACTION type.
        /// </summary>
        public TransactionLogActionType TransactionLogActionType
        {
            set
            {
                if (value != mTransactionLogActionType)
                {
                    mTransactionLogActionType = value;
                    NotifyPropertyChange("TransactionLogActionType");
                }
            }

            get
            {
                return mTransactionLogActionType;
            }
        }



        public TransactionLogActionTypeItem()
        {
        }

        /// <summary>
        /// Description is assigned directly on the base class, while the enum goes through the
        /// property and its notification.
        /// </summary>
        public TransactionLogActionTypeItem(TransactionLogActionType actionType, string description)
        {
            TransactionLogActionType = actionType;
            base.Description = description;
        }
    }
}
