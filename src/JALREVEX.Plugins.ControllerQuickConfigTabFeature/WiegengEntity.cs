/*
 * Pairs a Wiegand format value with display text, and raises change notifications through the base
 * class only when a setter receives a different value. ToString returns the description, so
 * anything that formats the object as a string shows that text.
 */
using System;

using JALREVEX.Common.Infrastructure;
using System.Runtime.Serialization;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    public class WiegandIOFormatEntity : BaseEntity
    {
        private WiegandIOFormat mIOFormatType;
        private string mDescription;

        public WiegandIOFormat IOFormatType
        {
            get { return this.mIOFormatType; }
            set
            {
                // An unchanged value is skipped, so listeners never see redundant notifications.
                if (value != this.mIOFormatType)
                {
                    this.mIOFormatType = value;
                    NotifyPropertyChange("IOFormatType");
                }
            }
        }

        public string Description
        {
            get { return this.mDescription; }
            set
            {
                // String inequality compares contents, so assigning equal text, or null over null,
                // changes nothing.
                if (value != this.mDescription)
                {
                    this.mDescription = value;
                    NotifyPropertyChange("Description");
                }
            }
        }


        /// <summary>
        /// Fields are written directly, bypassing the setters, so construction raises no change
        /// notifications.
        /// </summary>
        public WiegandIOFormatEntity(WiegandIOFormat IOFormatType, String Description)
        {
            this.mIOFormatType = IOFormatType;
            this.mDescription = Description;
        }

        public override string ToString()
        {
            // Yields null when Description is null.
            return Description;
        }
    }

    
    /// <summary>
    /// EnumMember without a Value serializes each member under its own name.
    /// </summary>
    public enum WiegandIOFormat
    {
        [EnumMember]
        NONE,
        [EnumMember]
        STANDARD_26,
        [EnumMember]
        APPOLO_44,
        [EnumMember]
        NORTHERN_34,
        [EnumMember]
        NORTHERN_NO_PARITY_34,
        [EnumMember]
        ADEMCO_34,
        [EnumMember]
        HID_CORPORATE_35,
        [EnumMember]
        HID_37,
        [EnumMember]
        CUSTOM10,
        [EnumMember]
        CUSTOM11,
        [EnumMember]
        CUSTOM12,
        [EnumMember]
        CUSTOM13,
        [EnumMember]
        CUSTOM14,
        [EnumMember]
        CUSTOM15,
        [EnumMember]
        CUSTOM16,
        [EnumMember]
        CUSTOM17
    }
}
