/*
 * Holds the bindable entities the controller quick-config tab uses to pair device enum values with
 * display text, plus plain data holders for custom Wiegand fields. Most pair classes keep an enum
 * value and a description, raise a change notification from a setter only when the value differs,
 * and return the description from ToString so a list control can show it. TriggerEntity does more:
 * from one Trigger value its constructor derives the option type, the localized choices, four
 * command keys and whether the levels beyond zero are shown. The serializable UserField,
 * ParityField and CustomWiegandID classes are the pieces CustomWiegandInfo holds in its WiegandID,
 * UserFields and ParityFields.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    /// <summary>
    /// Pairs a WiegandInputFormat with display text for binding.
    /// </summary>
    public class WiegandInputFormatEntity : BaseEntity
    {
        private WiegandInputFormat mInputFormatType;

        public WiegandInputFormat InputFormatType
        {
            get { return mInputFormatType; }
            set
            {
                // The comparison keeps an assignment of the same value from raising a
                // notification, so bound views refresh only on a real change.
                if (value != mInputFormatType)
                {
                    mInputFormatType = value;
                    NotifyPropertyChange("InputFormatType");
                }
            }
        }

        private string mDescription;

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
        /// Assigns the backing fields directly, so building the entity raises no change
        /// notifications.
        /// </summary>
        public WiegandInputFormatEntity(WiegandInputFormat InputFormatType, string Description)
        {
            mInputFormatType = InputFormatType;
            mDescription = Description;
        }

        /// <summary>
        /// Returns the description so a control that shows items by their text displays it; a null
        /// description yields null.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// Same pattern as WiegandInputFormatEntity, for WiegandOutputFormat.
    /// </summary>
    public class WiegandOutputFormatEntity : BaseEntity
    {
        private WiegandOutputFormat mOutputFormatType;

        public WiegandOutputFormat OutputFormatType
        {
            get { return mOutputFormatType; }
            set
            {
                if (value != mOutputFormatType)
                {
                    mOutputFormatType = value;
                    NotifyPropertyChange("OutputFormatType");
                }
            }
        }

        private string mDescription;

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
        /// Writes the fields directly, so no notification is raised during construction.
        /// </summary>
        public WiegandOutputFormatEntity(WiegandOutputFormat OutputFormatType, string Description)
        {
            mOutputFormatType = OutputFormatType;
            mDescription = Description;
        }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// Pairs a ClockNDataIOType with display text.
    /// </summary>
    public class ClockNDataIOTypeEntity : BaseEntity
    {
        private ClockNDataIOType mIOType;

        public ClockNDataIOType IOType
        {
            get { return mIOType; }
            set
            {
                if (value != mIOType)
                {
                    mIOType = value;
                    NotifyPropertyChange("IOType");
                }
            }
        }

        private string mDescription;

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
        /// Unlike the Wiegand entities, this goes through the setters, so a notification fires for
        /// each argument that differs from the field's default, for example a non-null description.
        /// </summary>
        public ClockNDataIOTypeEntity(ClockNDataIOType ioType, string Description)
        {
            IOType = ioType;
            this.Description = Description;
        }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// Pairs an ExternalPortIOType with display text.
    /// </summary>
    public class ExternalPortIOTypeEntity : BaseEntity
    {
        private ExternalPortIOType mIOType;
        private string mDescription;

        public ExternalPortIOType IOType
        {
            get { return mIOType; }
            set
            {
                if (value != mIOType)
                {
                    mIOType = value;
                    NotifyPropertyChange("IOType");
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

        /// <summary>
        /// Assigns through the setters, so differing values raise notifications while the object is
        /// being built.
        /// </summary>
        public ExternalPortIOTypeEntity(ExternalPortIOType inputType, string Description)
        {
            IOType = inputType;
            this.Description = Description;
        }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// Pairs a Duress value with display text.
    /// </summary>
    public class DuressEntity : BaseEntity
    {
        private Duress mDuressType;
        private string mDescription;

        public Duress DuressType
        {
            get { return mDuressType; }
            set
            {
                if (value != mDuressType)
                {
                    mDuressType = value;
                    NotifyPropertyChange("DuressType");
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

        /// <summary>
        /// Assigns through the setters; a duress value equal to the enum default raises no
        /// notification for DuressType.
        /// </summary>
        public DuressEntity(Duress duress, string description)
        {
            DuressType = duress;
            Description = description;
        }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// Keeps its description in BaseEnumEntity, which receives it through the constructor, and adds
    /// only the Tamper value.
    /// </summary>
    public class TamperEntity : BaseEnumEntity
    {
        private Tamper mTamperType;

        public Tamper TamperType
        {
            get { return mTamperType; }
            set
            {
                if (value != mTamperType)
                {
                    mTamperType = value;
                    NotifyPropertyChange("TamperType");
                }
            }
        }

        /// <summary>
        /// Passes the description up to the base first, then sets TamperType through its setter.
        /// </summary>
        public TamperEntity(Tamper tamper, string description)
            : base(description)
        {
            TamperType = tamper;
        }
    }

    /// <summary>
    /// Describes one trigger: its localized name, the type of value it takes, the choices for
    /// enum-typed triggers, four command keys and per-level check and selection state.
    /// </summary>
    public class TriggerEntity : BaseEnumEntity
    {
        /// <summary>
        /// Kept from the constructor and used by FillAllowedValues to translate enum value names.
        /// </summary>
        private ResourceManager mResourceManager;
        private Trigger mTriggerName;
        /// <summary>
        /// Either one of the Trigger_ enum types or typeof(bool); FillAllowedValues reads it to
        /// decide whether there is a list of choices.
        /// </summary>
        private Type mTriggerType;
        private bool mIsEnum;
        /// <summary>
        /// Localized choice texts; empty, not null, once the constructor has run.
        /// </summary>
        private List<string> mAllowedValues;
        /// <summary>
        /// Command keys for levels 0 to 3; an empty string marks a level with no command.
        /// </summary>
        private string mTTL0Command;
        private string mTTL1Command;
        private string mTTL2Command;
        private string mTTL3Command;

        /// <summary>
        /// False for triggers that have only a level-0 command, so levels 1 to 3 can be hidden.
        /// </summary>
        private bool mIsTTL123Visible;

        /// <summary>
        /// The setter neither compares nor notifies, so changing it later does not recompute the
        /// type, commands or visibility.
        /// </summary>
        public Trigger TriggerName
        {
            get { return mTriggerName; }
            set
            {
                mTriggerName = value;
            }
        }

        public Type TriggerType
        {
            get { return mTriggerType; }
            set
            {
                if (value != mTriggerType)
                {
                    mTriggerType = value;
                    NotifyPropertyChange("TriggerType");
                }
            }
        }

        /// <summary>
        /// Raises no notification, unlike most setters here, so a binding to it does not refresh
        /// after a change.
        /// </summary>
        public bool IsEnum
        {
            get { return mIsEnum; }
            set
            {
                if (value != mIsEnum)
                {
                    mIsEnum = value;
                }
            }
        }

        /// <summary>
        /// Compares by reference, so a new list with the same contents still raises a notification,
        /// while editing the existing list raises none.
        /// </summary>
        public List<string> AllowedValues
        {
            get { return mAllowedValues; }
            set
            {
                if (value != mAllowedValues)
                {
                    mAllowedValues = value;
                    NotifyPropertyChange("AllowedValues");
                }
            }
        }

        public string TTL0Command
        {
            get { return mTTL0Command; }
            set
            {
                if (value != mTTL0Command)
                {
                    mTTL0Command = value;
                    NotifyPropertyChange("TTL0Command");
                }
            }
        }

        public string TTL1Command
        {
            get { return mTTL1Command; }
            set
            {
                if (value != mTTL1Command)
                {
                    mTTL1Command = value;
                    NotifyPropertyChange("TTL1Command");
                }
            }
        }

        public string TTL2Command
        {
            get { return mTTL2Command; }
            set
            {
                if (value != mTTL2Command)
                {
                    mTTL2Command = value;
                    NotifyPropertyChange("TTL2Command");
                }
            }
        }

        public string TTL3Command
        {
            get { return mTTL3Command; }
            set
            {
                if (value != mTTL3Command)
                {
                    mTTL3Command = value;
                    NotifyPropertyChange("TTL3Command");
                }
            }
        }

        public bool IsTTL123Visible
        {
            get { return mIsTTL123Visible; }
            set
            {
                if (value != mIsTTL123Visible)
                {
                    mIsTTL123Visible = value;
                    NotifyPropertyChange("IsTTL123Visible");
                }
            }
        }

        /// <summary>
        /// Each level from 0 to 3 has a checked flag and a selected value with the same
        /// notify-on-change setters.
        /// </summary>
        private bool mIsChecked0;
        public bool IsChecked0
        {
            get { return mIsChecked0; }
            set
            {
                if (value != mIsChecked0)
                {
                    mIsChecked0 = value;
                    NotifyPropertyChange("IsChecked0");
                }
            }
        }

        /// <summary>
        /// Plain string with no check against AllowedValues.
        /// </summary>
        private string mSelectedValue0;
        public string SelectedValue0
        {
            get { return mSelectedValue0; }
            set
            {
                if (value != mSelectedValue0)
                {
                    mSelectedValue0 = value;
                    NotifyPropertyChange("SelectedValue0");
                }
            }
        }

        private bool mIsChecked1;
        public bool IsChecked1
        {
            get { return mIsChecked1; }
            set
            {
                if (value != mIsChecked1)
                {
                    mIsChecked1 = value;
                    NotifyPropertyChange("IsChecked1");
                }
            }
        }

        private string mSelectedValue1;
        public string SelectedValue1
        {
            get { return mSelectedValue1; }
            set
            {
                if (value != mSelectedValue1)
                {
                    mSelectedValue1 = value;
                    NotifyPropertyChange("SelectedValue1");
                }
            }
        }

        private bool mIsChecked2;
        public bool IsChecked2
        {
            get { return mIsChecked2; }
            set
            {
                if (value != mIsChecked2)
                {
                    mIsChecked2 = value;
                    NotifyPropertyChange("IsChecked2");
                }
            }
        }

        private string mSelectedValue2;
        public string SelectedValue2
        {
            get { return mSelectedValue2; }
            set
            {
                if (value != mSelectedValue2)
                {
                    mSelectedValue2 = value;
                    NotifyPropertyChange("SelectedValue2");
                }
            }
        }

        private bool mIsChecked3;
        public bool IsChecked3
        {
            get { return mIsChecked3; }
            set
            {
                if (value != mIsChecked3)
                {
                    mIsChecked3 = value;
                    NotifyPropertyChange("IsChecked3");
                }
            }
        }

        private string mSelectedValue3;
        public string SelectedValue3
        {
            get { return mSelectedValue3; }
            set
            {
                if (value != mSelectedValue3)
                {
                    mSelectedValue3 = value;
                    NotifyPropertyChange("SelectedValue3");
                }
            }
        }

        /// <summary>
        /// Builds the choice list from TriggerType; it must run after SetTriggerType and after
        /// mResourceManager has been assigned.
        /// </summary>
        private void FillAllowedValues()
        {
            AllowedValues = new List<string>();
            // An enum type's BaseType is System.Enum, while typeof(bool) has ValueType, so bool
            // triggers take the else branch.
            if (TriggerType.BaseType == typeof(Enum))
            {
                IsEnum = true;
                // Values arrive in the order GetEnumValues returns them, so each list index
                // matches that order.
                foreach (var value in TriggerType.GetEnumValues())
                {
                    // Looks up each value's name as a resource key; when no resource has that
                    // name, GetString returns null and a null entry is added.
                    AllowedValues.Add(mResourceManager.GetString(value.ToString()));
                }
            }
            else
            {
                IsEnum = false;
            }
        }

        /// <summary>
        /// The parameterless constructor is private, so every TriggerEntity is built through the
        /// public constructor.
        /// </summary>
        private TriggerEntity()
        {
        }

        /// <summary>
        /// The base receives the trigger's name looked up as a resource key, so a null
        /// resourceManager fails here before any field is set.
        /// </summary>
        public TriggerEntity(Trigger trigger, ResourceManager resourceManager)
            : base(resourceManager.GetString(trigger.ToString()))
        {
            mTriggerName = trigger;
            mResourceManager = resourceManager;
            // Makes explicit that level 0 starts unchecked.
            mIsChecked0 = false;
            // Order matters: SetTriggerType sets TriggerType, which FillAllowedValues reads, and
            // SetCommands and SetTTL123Visibility depend only on TriggerName.
            SetTriggerType();
            FillAllowedValues();
            SetCommands();
            SetTTL123Visibility();
        }

        /// <summary>
        /// Maps the trigger to its command keys by writing the fields directly, so no notifications
        /// fire. Multi-level triggers get a base key plus _TL1, _TL2 and _TL3, for example
        /// PIN_AUTH_RULE gives ucc.pin_auth_rule, then ucc.pin_auth_rule_TL1 and so on.
        /// </summary>
        private void SetCommands()
        {
            switch (TriggerName)
            {
                case Trigger.ALLOW_BIOPIN_USER_RULE:
                    mTTL0Command = "ucc.allow_biopin_user_rule";
                    mTTL1Command = "ucc.allow_biopin_user_rule_TL1";
                    mTTL2Command = "ucc.allow_biopin_user_rule_TL2";
                    mTTL3Command = "ucc.allow_biopin_user_rule_TL3";
                    break;
                case Trigger.ALLOW_DURESS_FINGER:
                    mTTL0Command = "ucc.allow_duress_finger";
                    mTTL1Command = "ucc.allow_duress_finger_TL1";
                    mTTL2Command = "ucc.allow_duress_finger_TL2";
                    mTTL3Command = "ucc.allow_duress_finger_TL3";
                    break;
                case Trigger.ALLOW_RECORD_FALLBACK:
                    mTTL0Command = "ucc.allow_record_fallback";
                    mTTL1Command = "ucc.allow_record_fallback_TL1";
                    mTTL2Command = "ucc.allow_record_fallback_TL2";
                    mTTL3Command = "ucc.allow_record_fallback_TL3";
                    break;
                case Trigger.ALLOW_VIP_AUTH_BYPASS:
                    mTTL0Command = "ucc.allow_vip_auth_bypass";
                    mTTL1Command = "ucc.allow_vip_auth_bypass_TL1";
                    mTTL2Command = "ucc.allow_vip_auth_bypass_TL2";
                    mTTL3Command = "ucc.allow_vip_auth_bypass_TL3";
                    break;
                // Single-level triggers such as this one get only a level-0 key; the other three
                // are empty strings.
                case Trigger.CHECK_ACCESS_SCHEDULE:
                    mTTL0Command = "ucc.check_access_schedule";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;
                case Trigger.CHECK_ADDITIONAL_USERS:
                    mTTL0Command = "ucc.check_additional_users";
                    mTTL1Command = "ucc.check_additional_users_TL1";
                    mTTL2Command = "ucc.check_additional_users_TL2";
                    mTTL3Command = "ucc.check_additional_users_TL3";
                    break;
                case Trigger.CHECK_EXPIRY_DATE:
                    mTTL0Command = "ucc.check_expiry_date";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;
                case Trigger.CHECK_HOLIDAY_SCHEDULE:
                    mTTL0Command = "ucc.check_holiday_schedule";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;

                case Trigger.CHECK_STOLEN_CARD_LIST:
                    mTTL0Command = "ucc.check_stolen_card_list";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;

                case Trigger.CHECK_USER_ID_WHITE_LIST:
                    // The key spells whitelist as one word, unlike the enum member name, so it
                    // cannot be built from the name.
                    mTTL0Command = "ucc.check_user_id_whitelist";
                    mTTL1Command = "ucc.check_user_id_whitelist_TL1";
                    mTTL2Command = "ucc.check_user_id_whitelist_TL2";
                    mTTL3Command = "ucc.check_user_id_whitelist_TL3";
                    break;

                case Trigger.ENABLE_EXTERNAL_DATABASE:
                    mTTL0Command = "ucc.enable_external_database";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;

                case Trigger.FACE_AUTH_RULE:
                    mTTL0Command = "ucc.face_auth_rule";
                    mTTL1Command = "ucc.face_auth_rule_TL1";
                    mTTL2Command = "ucc.face_auth_rule_TL2";
                    mTTL3Command = "ucc.face_auth_rule_TL3";
                    break;

                case Trigger.FINGER_BIO_AUTH_RULE:
                    mTTL0Command = "ucc.finger_bio_auth_rule";
                    mTTL1Command = "ucc.finger_bio_auth_rule_TL1";
                    mTTL2Command = "ucc.finger_bio_auth_rule_TL2";
                    mTTL3Command = "ucc.finger_bio_auth_rule_TL3";
                    break;

                case Trigger.PER_USER_RULE:
                    // The key uses the plural rules even though the enum member is singular.
                    mTTL0Command = "ucc.per_user_rules";
                    mTTL1Command = "ucc.per_user_rules_TL1";
                    mTTL2Command = "ucc.per_user_rules_TL2";
                    mTTL3Command = "ucc.per_user_rules_TL3";
                    break;
                case Trigger.PIN_AUTH_RULE:
                    mTTL0Command = "ucc.pin_auth_rule";
                    mTTL1Command = "ucc.pin_auth_rule_TL1";
                    mTTL2Command = "ucc.pin_auth_rule_TL2";
                    mTTL3Command = "ucc.pin_auth_rule_TL3";
                    break;

                case Trigger.USER_RECORD_REFERENCE:
                    mTTL0Command = "ucc.user_record_reference";
                    mTTL1Command = "ucc.user_record_reference_TL1";
                    mTTL2Command = "ucc.user_record_reference_TL2";
                    mTTL3Command = "ucc.user_record_reference_TL3";
                    break;

                case Trigger.TIMED_ANTI_PASSBACK:
                    // The key adds an enable_ prefix that the enum member name lacks.
                    mTTL0Command = "ucc.enable_timed_anti_passback";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;
                // A trigger not listed above gets four empty keys, yet SetTTL123Visibility still
                // marks its upper levels visible.
                default:
                    mTTL0Command = "";
                    mTTL1Command = "";
                    mTTL2Command = "";
                    mTTL3Command = "";
                    break;
            }
        }

        /// <summary>
        /// Six triggers take a dedicated enum type whose values become choices; every other
        /// trigger, including those with TL1 to TL3 keys such as PIN_AUTH_RULE, is typed as bool
        /// and gets an empty choice list.
        /// </summary>
        private void SetTriggerType()
        {
            switch (TriggerName)
            {
                case Trigger.ALLOW_BIOPIN_USER_RULE:
                    TriggerType = typeof(Trigger_AllowBioPinUserRule);
                    break;
                case Trigger.ALLOW_DURESS_FINGER:
                    TriggerType = typeof(Trigger_AllowDuress_Finger);
                    break;
                case Trigger.CHECK_ADDITIONAL_USERS:
                    TriggerType = typeof(Trigger_CheckAdditionalUsers);
                    break;
                case Trigger.FACE_AUTH_RULE:
                    TriggerType = typeof(Trigger_FaceAuthenticationRule);
                    break;
                case Trigger.PER_USER_RULE:
                    TriggerType = typeof(Trigger_PerUserRule);
                    break;
                case Trigger.USER_RECORD_REFERENCE:
                    TriggerType = typeof(Trigger_UserRecordReference);
                    break;
                default:
                    TriggerType = typeof(bool);
                    break;
            }
        }

        /// <summary>
        /// The six hidden triggers are exactly those given empty TL1 to TL3 keys in SetCommands, so
        /// a trigger moved between the two groups must be changed in both switches.
        /// </summary>
        private void SetTTL123Visibility()
        {
            switch (TriggerName)
            {
                case Trigger.ENABLE_EXTERNAL_DATABASE:
                case Trigger.CHECK_ACCESS_SCHEDULE:
                case Trigger.CHECK_HOLIDAY_SCHEDULE:
                case Trigger.CHECK_STOLEN_CARD_LIST:
                case Trigger.CHECK_EXPIRY_DATE:
                case Trigger.TIMED_ANTI_PASSBACK:
                    // Uses the setter, so a notification is raised because the field starts false
                    // and stays false here, which means none fires in this case.
                    IsTTL123Visible = false;
                    break;
                default:
                    // Changing the field from false to true through the setter raises a
                    // notification during construction.
                    IsTTL123Visible = true;
                    break;
            }
        }
    }

    /// <summary>
    /// Editing form of a custom Wiegand user field that keeps success and fail values as text; its
    /// auto-properties raise no change notifications.
    /// </summary>
    public class AddEditCustomWiegandUserField : BaseEntity
    {
        public AddEditCustomWiegandUserField()
            : base()
        {
            // Both values start as the text "0" so an untouched field still has something to
            // parse.
            SuccessValue = "0";
            FailValue = "0";
        }

        public string Name { get; set; }

        public uint StartPosition { get; set; }

        public uint Length { get; set; }

        public string SuccessValue { get; set; }

        public string FailValue { get; set; }
    }

    /// <summary>
    /// Editing form of a parity field that keeps the mask both as text and as a uint array, with
    /// nothing here keeping the two in step.
    /// </summary>
    public class AddEditCustomWiegandParityField : BaseEntity
    {
        public uint BitPosition { get; set; }

        /// <summary>
        /// Held as uint here, while ParityField uses the ParityType enum.
        /// </summary>
        public uint ParityType { get; set; }

        public string ParityMaskString { get; set; }

        public uint[] ParityMask { get; set; }
    }

    /// <summary>
    /// Stored form of a user field, with success and fail values as uint arrays instead of the
    /// editing form's text.
    /// </summary>
    [Serializable]
    public class UserField : BaseEntity
    {
        public UserField()
        {
        }

        public String Name { get; set; }

        public uint StartPosition { get; set; }

        public uint Length { get; set; }

        public uint[] SuccessValue { get; set; }

        public uint[] FailedValue { get; set; }
    }

    /// <summary>
    /// Stored form of a parity field; unlike the other entities it does not derive from BaseEntity.
    /// </summary>
    [Serializable]
    public class ParityField
    {
        public ParityField()
        {
        }

        public uint BitPosition { get; set; }

        public ParityType ParityType { get; set; }

        public uint[] ParityMask { get; set; }
    }
    /// <summary>
    /// Position, length and fail value of the ID field within a custom Wiegand format;
    /// CustomWiegandInfo creates one in its constructor so WiegandID starts non-null.
    /// </summary>
    [Serializable]
    public class CustomWiegandID
    {
        public CustomWiegandID()
        {

        }

        public uint StartPosition { get; set; }

        public uint Length { get; set; }

        public uint[] FailValue { get; set; }
    }
}
