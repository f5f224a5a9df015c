using System;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.FileManagmentTabFeature
{
    /// <summary>
    /// Entites Class is used to bind to view component
    /// </summary>
    public class FileTypeEntity : BaseEntity
    {
        private FileType mType;
        private string mDescription;
        /// <summary>
        /// Gets or sets the Type of the file.
        /// </summary>
        public FileType Type
        {
            get { return mType; }
            set
            {
                // A change event is raised only on a real change, so setting the same value never
                // triggers binding updates.
                if (value != mType)
                {
                    mType = value;
                    NotifyPropertyChange("Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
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


        /// <summary>
        /// Sets the fields directly, so no change events fire during construction.
        /// </summary>
        public FileTypeEntity(FileType fileType, string description)
        {
            this.mType = fileType;
            this.mDescription = description;
        }
        /// <summary>
        ///  Returns the description of the object
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
