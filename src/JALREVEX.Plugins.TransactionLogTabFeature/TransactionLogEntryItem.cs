using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device.Common.BusinessEntities;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// Defines the structure of each transaction entry
    /// </summary>
    public class TransactionLogEntryItem : BaseEntity
    {
        /// <summary>
        /// Contains the type of action
        /// </summary>
        private TransactionLogActionTypeItem mActionType;
        /// <summary>
        /// Contains the action data
        /// </summary>
        private byte[] mActionData;
        /// <summary>
        /// Contains the status
        /// </summary>
        private TransactionLogActionStatusItem mStatus;
        /// <summary>
        /// Contains the channel id
        /// </summary>
        private uint mChannel;
        /// <summary>
        /// Contains the CSN
        /// </summary>
        private string mCSN;
        /// <summary>
        /// Contains the date time
        /// </summary>
        private string mDate;
        /// <summary>
        /// Contains the User Control Done item
        /// </summary>
        private UserControlCheckItem mDoneUserControl;
        /// <summary>
        /// Contains the duration
        /// </summary>
        private uint mDurationInSeconds;
        /// <summary>
        /// Contains the error code
        /// </summary>
        private uint mErrorCode;
        /// <summary>
        /// Contains the first name of the user 
        /// </summary>
        private string mFirstName;
        /// <summary>
        /// Contains the job code
        /// </summary>
        private uint mJobCode;
        /// <summary>
        /// Contains the matching finger (biometric id)
        /// </summary>
        private uint mMatchBiometricId;
        /// <summary>
        /// Contains the matching score
        /// </summary>
        private Int64 mMatchingScore;
        /// <summary>
        /// Contains the name of the user
        /// </summary>
        private string mName;
        /// <summary>
        /// Contains the picture
        /// </summary>
        private byte[] mPicture;
        /// <summary>
        /// Contains the pressed key
        /// </summary>
        private uint mPressedKey;
        /// <summary>
        /// Contains the user control reference
        /// </summary>
        private UserControlReferenceItem mReferencedUserControl;
        /// <summary>
        /// Contains the user control to do item
        /// </summary>
        private UserControlCheckItem mToDoUserControl;
        /// <summary>
        /// Contains the user id
        /// </summary>
        private string mUserId;
        /// <summary>
        /// Contains the user role
        /// </summary>
        private uint mUserRole;
        /// <summary>
        /// Contains the unique id of the log entry
        /// </summary>
        private string mLogID;
        /// <summary>
        /// Contains whether a mask was detected
        /// </summary>
        private bool? mMaskDetected;
        /// <summary>
        /// Contains the infrared picture
        /// </summary>
        private byte[] mPictureIR;

        #region Public Properties

        /// <summary>
        /// Gets or sets the type of action
        /// </summary>
        public TransactionLogActionTypeItem ActionType
        {
            get { return mActionType; }
            set
            {
                // Casting both sides to Object forces a reference comparison, so any == operator
                // the type defines is bypassed. Assigning an equal but distinct instance still
                // notifies.
                if ((Object)value == (Object)mActionType)
                {
                    return;
                }
                mActionType = value;
                NotifyPropertyChange("ActionType");
            }
        }

        /// <summary>
        /// Gets or sets the action data
        /// </summary>
        public byte[] ActionData
        {
            get { return mActionData; }
            set
            {
                // Byte arrays are compared by reference here, so only a different array instance
                // raises a change. This also means ActionDataValues does not refresh its bindings,
                // because no change is ever raised for it.
                if (value == mActionData)
                {
                    return;
                }
                mActionData = value;
                NotifyPropertyChange("ActionData");
            }
        }

        /// <summary>
        /// Gets the action data values, dictionary where the key is the data_name and the value the data.
        /// </summary>
        public Dictionary<String, int?> ActionDataValues 
        {
            get
            {
                // A new dictionary is built on every read. It is empty when ActionData is null or
                // empty.
                Dictionary<String, int?> actionDataValuesDictionary = new Dictionary<string, int?>();
                if (ActionData != null && ActionData.Length > 0)
                {
                    // Keys are 1-based and follow byte order. For example, bytes { 5, 0, 200 }
                    // give Data_1 = 5, Data_2 = 0 and Data_3 = 200. Each byte is widened to a
                    // non-null int, and the keys cannot repeat because the index grows on every
                    // byte.
                    int dataIndex = 1;

                    foreach (byte actionDataValue in ActionData)
                    {
                        actionDataValuesDictionary.Add("Data_" + dataIndex, actionDataValue);
                        dataIndex += 1;
                    }
                }
                return actionDataValuesDictionary;
            }
        }

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        public TransactionLogActionStatusItem Status
        {
            get { return mStatus; }
            set
            {
                // Reference comparison through Object; a distinct but equal status instance still
                // raises Status.
                if ((Object)value == (Object)mStatus)
                {
                    return;
                }
                mStatus = value;
                NotifyPropertyChange("Status");
            }
        }

        /// <summary>
        /// Gets or sets the channel id
        /// </summary>
        public uint Channel
        {
            get { return mChannel; }
            set
            {
                // Every setter returns early on an unchanged value, so a notification means the
                // value really changed.
                if (value == mChannel)
                {
                    return;
                }
                mChannel = value;
                NotifyPropertyChange("Channel");
            }
        }

        /// <summary>
        /// Gets or sets the CSN
        /// </summary>
        public string CSN
        {
            get { return mCSN; }
            set
            {
                // String == compares values, so assigning an equal string raises nothing. A change
                // between null and empty does notify.
                if (value == mCSN)
                {
                    return;
                }
                mCSN = value;
                NotifyPropertyChange("CSN");
            }
        }

        /// <summary>
        /// Gets or sets the date
        /// </summary>
        public string Date
        {
            get { return mDate; }
            set
            {
                // Equal date text is ignored. DateTimeString is derived from Date but is not
                // raised here, so bindings to it do not refresh when Date changes.
                if (value == mDate)
                {
                    return;
                }
                mDate = value;
                NotifyPropertyChange("Date");
            }
        }

        /// <summary>
        /// Gets or sets the User Control Done item
        /// </summary>
        public UserControlCheckItem DoneUserControl
        {
            get { return mDoneUserControl; }
            set
            {
                // Reference comparison through Object; a distinct but equal item still raises
                // DoneUserControl.
                if ((Object)value == (Object)mDoneUserControl)
                {
                    return;
                }
                mDoneUserControl = value;
                NotifyPropertyChange("DoneUserControl");
            }
        }

        /// <summary>
        /// Gets or sets the duration
        /// </summary>
        public uint DurationInSeconds
        {
            get { return mDurationInSeconds; }
            set
            {
                if (value == mDurationInSeconds)
                {
                    return;
                }
                mDurationInSeconds = value;
                NotifyPropertyChange("DurationInSeconds");
            }
        }

        /// <summary>
        /// Gets or sets the error code
        /// </summary>
        public uint ErrorCode
        {
            get {return mErrorCode;}
            set
            {
                if (value == mErrorCode)
                {
                    return;
                }
                mErrorCode = value;
                NotifyPropertyChange("ErrorCode");
            }
        }

        /// <summary>
        /// Gets or sets the first name of the user
        /// </summary>
        public string FirstName
        {
            get { return mFirstName; }
            set
            {
                // String == compares by value, so only an actual text change raises FirstName.
                if (value == mFirstName)
                {
                    return;
                }
                mFirstName = value;
                NotifyPropertyChange("FirstName");
            }
        }

        /// <summary>
        /// Gets or sets the job code 
        /// </summary>
        public uint JobCode
        {
            get { return mJobCode; }
            set
            {
                if (value == mJobCode)
                {
                    return;
                }
                mJobCode = value;
                NotifyPropertyChange("JobCode");
            }
        }

        /// <summary>
        /// Gets or sets the matching finger (biometric id) 
        /// </summary>
        public uint MatchBiometricId
        {
            get { return mMatchBiometricId; }
            set
            {
                if (value == mMatchBiometricId)
                {
                    return;
                }
                mMatchBiometricId = value;
                NotifyPropertyChange("MatchBiometricId");
            }
        }

        /// <summary>
        /// Gets or sets the matching score 
        /// </summary>
        public Int64 MatchingScore
        {
            get { return mMatchingScore; }
            set
            {
                if (value == mMatchingScore)
                {
                    return;
                }
                mMatchingScore = value;
                NotifyPropertyChange("MatchingScore");
            }
        }

        /// <summary>
        /// Gets or sets the name of the user
        /// </summary>
        public string Name
        {
            get { return mName; }
            set
            {
                // String == compares by value, so only an actual text change raises Name.
                if (value == mName)
                {
                    return;
                }
                mName = value;
                NotifyPropertyChange("Name");
            }
        }

        /// <summary>
        /// Gets or sets the picture 
        /// </summary>
        public byte[] Picture
        {
            get { return mPicture; }
            set
            {
                // Byte arrays are compared by reference. Editing the current array in place and
                // assigning it back raises no notification, and an equal copy in a new array
                // always does.
                if (value == mPicture)
                {
                    return;
                }
                mPicture = value;
                NotifyPropertyChange("Picture");
                // UserPic has no field of its own and is derived from Picture, so its change must
                // be raised here for bound images to refresh.
                NotifyPropertyChange("UserPic");
            }
        }

        /// <summary>
        /// Gets or sets the pressed key 
        /// </summary>
        public uint PressedKey
        {
            get { return mPressedKey; }
            set
            {
                if (value == mPressedKey)
                {
                    return;
                }
                mPressedKey = value;
                NotifyPropertyChange("PressedKey");
            }
        }

        /// <summary>
        /// Gets or sets the User Control Reference
        /// </summary>
        public UserControlReferenceItem ReferencedUserControl
        {
            get { return mReferencedUserControl; }
            set
            {
                // Reference comparison through Object; a distinct but equal reference item still
                // raises ReferencedUserControl.
                if ((Object)value == (Object)mReferencedUserControl)
                {
                    return;
                }
                mReferencedUserControl = value;
                NotifyPropertyChange("ReferencedUserControl");
            }
        }

        /// <summary>
        /// Gets or sets the User Control to do item
        /// </summary>
        public UserControlCheckItem ToDoUserControl
        {
            get { return mToDoUserControl; }
            set
            {
                if ((Object)value == (Object)mToDoUserControl)
                {
                    return;
                }
                mToDoUserControl = value;
                NotifyPropertyChange("ToDoUserControl");
            }
        }

        /// <summary>
        /// Gets or sets the user id
        /// </summary>
        public string UserId
        {
            get { return mUserId; }
            set
            {
                // String == compares by value, so only an actual text change raises UserId.
                if (value == mUserId)
                {
                    return;
                }
                mUserId = value;
                NotifyPropertyChange("UserId");
            }
        }

        /// <summary>
        /// Gets or sets the user role 
        /// </summary>
        public uint UserRole
        {
            get { return mUserRole; }
            set
            {
                if (value == mUserRole)
                {
                    return;
                }
                mUserRole = value;
                NotifyPropertyChange("UserRole");
            }
        }

        /// <summary>
        /// Gets or sets the unique id of the log entry
        /// </summary>
        public string LogID
        {
            get { return mLogID; }
            set
            {
                if (value == mLogID)
                {
                    return;
                }
                mLogID = value;
                NotifyPropertyChange("LogID");
            }
        }

        /// <summary>
        /// Gets or sets whether a mask was detected (null when not reported)
        /// </summary>
        public bool? MaskDetected
        {
            get { return mMaskDetected; }
            set
            {
                if (value == mMaskDetected)
                {
                    return;
                }
                mMaskDetected = value;
                NotifyPropertyChange("MaskDetected");
            }
        }

        /// <summary>
        /// Gets or sets the infrared picture
        /// </summary>
        public byte[] PictureIR
        {
            get { return mPictureIR; }
            set
            {
                if (value == mPictureIR)
                {
                    return;
                }
                mPictureIR = value;
                NotifyPropertyChange("PictureIR");
                NotifyPropertyChange("UserIRPic");
            }
        }

        /// <summary>
        /// Gets the infrared user pic.
        /// </summary>
        public BitmapImage UserIRPic
        {
            get { return this.byteArrayToImage(this.PictureIR); }
        }

        /// <summary>
        /// Gets the user pic.
        /// </summary>
        public BitmapImage UserPic
        {
            // A new BitmapImage is decoded from Picture on every read, so repeated reads return
            // different instances.
            get { return this.byteArrayToImage(this.Picture); }
        }

        /// <summary>
        /// Gets the formated date time string.
        /// </summary>
        public string DateTimeString
        {
            get
            {
                // Stays empty when Date is null or empty, or when its date part does not parse.
                string dateTimeString = string.Empty;
                if (!string.IsNullOrEmpty(this.Date))
                {
                    // The stored text is a compact date, then 'T', then a compact time. Only the
                    // first two parts are used, and anything after a second 'T' is ignored.
                    string[] dateTimeParts=  this.Date.Split('T');
                    DateTime date;
                    // The date part must match "yyyyMMdd" exactly under the invariant culture. Any
                    // other shape, or an impossible calendar date, makes the whole property return
                    // an empty string, even when the time part is valid.
                    if(DateTime.TryParseExact(dateTimeParts[0],"yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        // A missing time part passes null, which shows as "NA". A full value in
                        // the form yyyyMMddThhmmss is shown as "yyyy-MM-dd hh:mm:ss".
                        dateTimeString = date.ToString("yyyy-MM-dd") + " " + this.GetTimeFormatedString(dateTimeParts.Length > 1 ? dateTimeParts[1] : null);
                    }
                }
                return dateTimeString;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Bytes the array to image.
        /// </summary>
        /// <param name="byteArrayIn">The byte array in.</param>
        /// <returns></returns>
        private BitmapImage byteArrayToImage(byte[] byteArrayIn)
        {
            // A null or empty array gives a null image, so a binding shows no picture instead of
            // failing to decode.
            if (byteArrayIn != null && byteArrayIn.Length > 0)
            {
                // The stream is left open because the BitmapImage reads from its StreamSource and
                // may decode lazily. Closing it here could leave the image without data.
                MemoryStream ms = new MemoryStream(byteArrayIn);
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = ms;
                image.EndInit();

                return image;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Gets the time formated string.
        /// </summary>
        /// <param name="timeString">The time string.</param>
        /// <returns></returns>
        private string GetTimeFormatedString(string timeString)
        {
            // A null or empty time part gives "NA" rather than an empty string, so a date without
            // a time still shows a time column.
            if (string.IsNullOrEmpty(timeString))
            {
                return "NA";
            }
            string space = " ";

            // Inserts a colon before every third character so that digit pairs are split. For
            // example, "143005" becomes "14:30:05" and "1430" becomes "14:30". An odd-length input
            // leaves a single trailing digit, so "14305" becomes "14:30:5". The result is then
            // split on spaces, so pieces only separate when the input itself contains spaces.
            List<string> timeParts = timeString.ToCharArray().Aggregate("", (result, c) => result =result + (!string.IsNullOrEmpty(result) && ((result.Length + 1) % 3 == 0) ? ":" : "") + c).Split(' ').ToList<string>();
            // Pieces of more than one character are joined back unchanged. A single-character
            // piece is passed to int.Parse, which throws a FormatException if that character is
            // not a digit.
            return string.Join(space, timeParts.Select(x => x.Length == 1 ? string.Format("{0}{1}", int.Parse(x) -1, x) : x).ToArray());
        }
        #endregion

    }
}
