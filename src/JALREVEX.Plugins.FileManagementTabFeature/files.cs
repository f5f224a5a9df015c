/*
 * Holds bindable model objects that pair a file type or subtype enum value with its display text.
 * A setter raises a change notification through the base class only when it receives a different
 * value, and ToString returns the description so list controls show the text.
 */
using System.ComponentModel;
using System.Resources;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using JALREVEX.Common;
using JALREVEX.Device;

namespace JALREVEX.Plugins.FileManagementTabFeature
{
    #region Model
    /// <summary>
    /// Pairs a FileType with the text shown for it.
    /// </summary>
    public class FileTypeEntity : BaseEntity
    {
        #region members

        private FileType mType;
        private string mDescription;

        #endregion

        #region properties

        public FileType Type
        {
            get { return mType; }
            set
            {
                // An equal value is ignored, so no change notification fires.
                if (value != mType)
                {
                    mType = value;
                    NotifyPropertyChange("Type");
                }
            }
        }

        public string Description
        {
            get { return mDescription; }
            set
            {
                if (value != mDescription)
                {
                    mDescription = value;
                    NotifyPropertyChange("Description");
                }
            }
        }

        #endregion
        #region ctor

        /// <summary>
        /// The fields are set directly, so construction raises no change notifications.
        /// </summary>
        public FileTypeEntity(FileType fileType, string description)
        {
            mType = fileType;
            mDescription = description;
        }

        #endregion

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// Same shape as FileTypeEntity, but for a FileSubType.
    /// </summary>
    public class FileSubTypeEntity : BaseEntity
    {
        #region members

        private FileSubType mSubType;
        private string mDescription;

        #endregion

        #region properties

        public FileSubType SubType
        {
            get { return mSubType; }
            set
            {
                if (value != mSubType)
                {
                    mSubType = value;
                    NotifyPropertyChange("SubType");
                }
            }
        }

        public string Description
        {
            get { return mDescription; }
            set
            {
                if (value != mDescription)
                {
                    mDescription = value;
                    NotifyPropertyChange("Description");
                }
            }
        }

        #endregion

        #region ctor

        public FileSubTypeEntity(FileSubType fileSubType, string description)
        {
            mSubType = fileSubType;
            mDescription = description;
        }

        #endregion

        public override string ToString()
        {
            // A null description makes ToString return null.
            return Description;
        }
    }
    #endregion
}
