/*
 * Holds one job-code category for an editable list: an ID, a name and its numeric job codes, plus
 * a flag per field for errors and a flag for new items. Most setters raise change notifications
 * through the base entity only when the value differs. JobString is a text view over Jobs: setting
 * it parses comma-separated text into the list, and reading it rebuilds the text from that list.
 */
using System.Collections.Generic;
using System.Text;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.JobCodesTabFeature
{
    public class JobCodeEntity : BaseEntity
    {
        private uint mCategoryID;
        private string mCategoryName;
        /// <summary>
        /// A non-empty JobString clears and refills this same list, so a list assigned through Jobs
        /// is the one that gets changed; null or empty text replaces it with a new empty list
        /// instead.
        /// </summary>
        private List<uint> mJobs;
        /// <summary>
        /// Keeps the last non-empty text with spaces removed; the getter rebuilds from Jobs and
        /// never reads it.
        /// </summary>
        private string mJobString;

        private bool mIsCategoryIDInError;
        private bool mIsCategoryNameInError;
        private bool mIsCategoryJobInError;

        public uint CategoryID
        {
            get { return mCategoryID; }
            set
            {
                if (value != mCategoryID)
                {
                    mCategoryID = value;
                    NotifyPropertyChange("CategoryID");
                }
            }
        }

        public string CategoryName
        {
            get { return mCategoryName; }
            set
            {
                if (value != mCategoryName)
                {
                    mCategoryName = value;
                    NotifyPropertyChange("CategoryName");
                }
            }
        }

        public List<uint> Jobs
        {
            set { mJobs = value; }
            get { return mJobs; }
        }

        public string JobString
        {
            set
            {
                // Null or empty text leaves mJobString as it was and swaps in a fresh list rather
                // than clearing the old one.
                if (string.IsNullOrEmpty(value))
                {
                    mJobs = new List<uint>();
                }
                else
                {
                    mJobString = value.Replace(" ", "");
                    uint convertedJobCode;
                    char[] spliter = { ',' };
                    string[] jobTexts = mJobString.Split(spliter, System.StringSplitOptions.RemoveEmptyEntries);
                    // Needs mJobs to be non-null; both constructors create it before this can run.
                    mJobs.Clear();
                    foreach (string aJob in jobTexts)
                    {
                        // Entries that are not valid uint values are dropped without setting an
                        // error flag, e.g. "12, x, 7,,-3" becomes "12,x,7,,-3" and yields [12, 7].
                        if (uint.TryParse(aJob, out convertedJobCode))
                            mJobs.Add(uint.Parse(aJob));
                    }
                }

                NotifyPropertyChange("JobString");
            }
            get
            {
                StringBuilder jobsString = new StringBuilder();

                foreach (uint job in Jobs)
                {
                    jobsString.Append(job.ToString() + ", ");
                }

                // Each code is followed by ", ", so the last two characters are trimmed: [12, 7]
                // reads back as "12, 7". An empty list gives null rather than an empty string.
                return (jobsString.Length > 0 ? jobsString.ToString().Remove(jobsString.Length - 2) : null);
            }
        }

        public bool IsCategoryIDInError
        {
            get { return mIsCategoryIDInError; }
            set
            {
                if (value != mIsCategoryIDInError)
                {
                    mIsCategoryIDInError = value;
                    NotifyPropertyChange("IsCategoryIDInError");
                }
            }
        }

        public bool IsCategoryNameInError
        {
            get { return mIsCategoryNameInError; }
            set
            {
                if (value != mIsCategoryNameInError)
                {
                    mIsCategoryNameInError = value;
                    NotifyPropertyChange("IsCategoryNameInError");
                }
            }
        }

        public bool IsCategoryJobInError
        {
            get { return mIsCategoryJobInError; }
            set
            {
                if (value != mIsCategoryJobInError)
                {
                    mIsCategoryJobInError = value;
                    NotifyPropertyChange("IsCategoryJobInError");
                }
            }
        }

        public JobCodeEntity()
        {
            mJobs = new List<uint>();
            mIsCategoryNameInError = false;
        }

        /// <summary>
        /// The jobs text is parsed through the JobString setter, so Jobs holds the given job codes.
        /// </summary>
        public JobCodeEntity(uint id, string name, string jobs)
        {
            mJobs = new List<uint>();
            mCategoryID = id;
            mCategoryName = name;
            JobString = jobs;
            mIsCategoryNameInError = false;
        }
        /// <summary>
        /// Starts as true for every instance; unlike the other setters, this one notifies even when
        /// the value is unchanged.
        /// </summary>
        private bool mIsNewJobCodeItem = true;
        public bool IsNewJobCodeItem
        {
            get
            {
                return mIsNewJobCodeItem;
            }
            set
            {
                mIsNewJobCodeItem = value;
                NotifyPropertyChange("IsNewJobCodeItem");
            }
        }
    }
}
