/*
 * Pairs a PassphraseId value with a display description passed to the base class, so a list of
 * these can fill the slot selector. ID raises a change notification only when its value actually
 * changes.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using System.Resources;

namespace JALREVEX.Plugins.PassphraseConfigurationTabFeature
{
    public class PassphraseIDEntity : BaseEnumEntity
    {
        private ResourceManager mResourceManager = null;
        private PassphraseId mId;

        public PassphraseId ID 
        {
            get
            {
                return mId;
            }
            set
            {
                if (value != mId)
                {
                    mId = value;
                    NotifyPropertyChange("ID");
                }
            }
        }

        public PassphraseIDEntity(PassphraseId passphraseID, string description) : base(description)
        {
            ID = passphraseID;
        }
    }
}
