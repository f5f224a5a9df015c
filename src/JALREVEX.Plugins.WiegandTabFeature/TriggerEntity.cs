/*
 * Lists the firmware triggers, gives each multi-valued trigger an enum of its allowed rule values,
 * and wraps one trigger in TriggerEntity, a bindable item for a settings grid. The constructor
 * takes a Trigger and a ResourceManager and derives everything else in a fixed order:
 * SetTriggerType picks the value type, FillAllowedValues turns an enum type into localized
 * strings, SetCommands assigns the four command keys for levels TL0 to TL3, and
 * SetTTL123Visibility decides whether levels 1 to 3 are shown. After construction the per-level
 * checkbox and selected-value properties hold the user's edits. Most setters raise
 * NotifyPropertyChange only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// Enumeration of possible triggers in the firmware
    /// </summary>
    public enum Trigger
    {
        /// <summary>
        /// Members take implicit values from zero in declaration order, so inserting or reordering
        /// members renumbers every later one; TriggerEntity also uses each member's name, through
        /// ToString, as the resource key for its display name.
        /// </summary>
        FINGER_BIOMETRIC_TRIGGER,
        CONTACTLESS_CARD_TRIGGER,
        KEYBOARD_TRIGGER,
        EXTERNAL_PORT_TRIGGER,
        ALLOW_RECORD_FALLBACK,
        ALLOW_VIP_AUTH_BYPASS,
        FINGER_BIO_AUTH_RULE,
        PIN_AUTH_RULE,
        CHECK_USER_ID_WHITE_LIST,
        ENABLE_EXTERNAL_DATABASE,
        CHECK_ACCESS_SCHEDULE,
        CHECK_HOLIDAY_SCHEDULE,
        CHECK_STOLEN_CARD_LIST,
        CHECK_EXPIRY_DATE,
        TIMED_ANTI_PASSBACK,
        CHECK_ADDITIONAL_USERS,
        ALLOW_DURESS_FINGER,
        USER_RECORD_REFERENCE,
        PER_USER_RULE,
        ALLOW_BIOPIN_USER_RULE,
        FACE_AUTH_RULE,
    }
    
    /// <summary>
    /// Enumeration of possible rule values for trigger ALLOW_BIOPIN_USER_RULE
    /// </summary>
    enum Trigger_AllowBioPinUserRule
    {
        /// <summary>
        /// Member names of this and the following rule enums are looked up as resource keys in
        /// FillAllowedValues, and AllowedValues keeps their value order, so entry 0 here is the
        /// text for DISABLED and entry 2 the text for USE_PIN.
        /// </summary>
        DISABLED,
        USE_BIO_PIN,
        USE_PIN,
    }

    /// <summary>
    /// Enumeration of possible rule values for trigger ALLOW_DURESS_FINGER
    /// </summary>
    enum Trigger_AllowDuress_Finger
    {
        /// <summary>
        /// DISABLED is also a member of other rule enums, so all of them share the one resource key
        /// and show the same localized text.
        /// </summary>
        DISABLED,
        ALARM_ONLY,
    }

    /// <summary>
    /// Enumeration of possible rule values for trigger CHECK_ADDITIONAL_USERS
    /// </summary>
    enum Trigger_CheckAdditionalUsers
    {
        /// <summary>
        /// Gives the two choices offered for CHECK_ADDITIONAL_USERS, so its AllowedValues list
        /// holds exactly two entries.
        /// </summary>
        ZERO,
        ONE,
    }

    /// <summary>
    /// Enumeration of possible rule values for trigger FACE_AUTH_RULE
    /// </summary>
    enum Trigger_FaceAuthenticationRule
    {
        /// <summary>
        /// FACE_AUTH_RULE is the only trigger with four choices, giving a four-entry AllowedValues
        /// list.
        /// </summary>
        DISABLED,
        PHOTO_TAKING,
        FACE_DETECTION_OPTIONAL,
        FACE_DETECTION_MANDATORY,
    }

    /// <summary>
    /// Enumeration of possible rule values for trigger PER_USER_RULE
    /// </summary>
    enum Trigger_PerUserRule
    {
        /// <summary>
        /// TRIGGER_EVENT and TERMINAL also appear in Trigger_UserRecordReference, so those resource
        /// keys and their texts are shared too.
        /// </summary>
        DISABLED,
        TRIGGER_EVENT,
        TERMINAL,
    }

    /// <summary>
    /// Enumeration of possible rule values for trigger USER_RECORD_REFERENCE
    /// </summary>
    enum Trigger_UserRecordReference
    {
        /// <summary>
        /// Unlike the other rule enums, this one has no DISABLED member, so its first choice is
        /// TRIGGER_EVENT.
        /// </summary>
        TRIGGER_EVENT,
        TERMINAL,
    }

    /// <summary>
    /// One row of trigger settings: a trigger, its value type and choices, its command keys per
    /// level and the user's check and selection for each of the four levels.
    /// </summary>
    public class TriggerEntity: BaseEnumEntity
    {
        /// <summary>
        /// The resource manager to use
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// Name member
        /// </summary>
        private Trigger mTriggerName;
        /// <summary>
        /// The setter raises no change notice, and the type, allowed values, commands and
        /// visibility are computed from the trigger only in the constructor, so assigning a new
        /// trigger later leaves them as they were.
        /// </summary>
        public Trigger TriggerName
        {
            get { return mTriggerName; }
            set { mTriggerName = value; }
        }

        /// <summary>
        /// The type of the trigger
        /// </summary>
        private Type mTriggerType;
        /// <summary>
        /// Holds one of the six rule enum types or typeof(Boolean); FillAllowedValues reads it to
        /// decide whether there are choices to list.
        /// </summary>
        public Type TriggerType
        {
            get { return mTriggerType; }
            set
            {
                if (value != mTriggerType)
                {
                    mTriggerType = value;
                    NotifyPropertyChange(nameof(TriggerType));
                }
            }
        }

        /// <summary>
        /// Is triggerType an enum?
        /// </summary>
        private Boolean mIsEnum;
        /// <summary>
        /// Set only by FillAllowedValues: true when TriggerType derives directly from System.Enum.
        /// Unlike most setters here it raises no change notice.
        /// </summary>
        public Boolean IsEnum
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
        /// Store a list of allowed values in case the type is an enum
        /// </summary>
        private List<String> mAllowedValues;
        /// <summary>
        /// Localized choice texts in enum value order; empty for Boolean triggers. The setter
        /// compares references, so assigning a new list with the same content still raises a
        /// notice.
        /// </summary>
        public List<String> AllowedValues
        {
            get { return mAllowedValues; }
            set
            {
                if (value != mAllowedValues)
                {
                    mAllowedValues = value;
                    NotifyPropertyChange(nameof(AllowedValues));
                }
            }
        }

        /// <summary>
        /// SingleLen string to read/write all allowed triggers
        /// </summary>
        private String mTTL0Command;
        /// <summary>
        /// Level 0 key; it is an empty string for the four input triggers that SetCommands leaves
        /// in its default case.
        /// </summary>
        public String TTL0Command
        {
            get { return mTTL0Command; }
            set
            {
                if (value != mTTL0Command)
                {
                    mTTL0Command = value;
                    NotifyPropertyChange(nameof(TTL0Command));
                }
            }
        }

        /// <summary>
        /// TripleLen string to read/write all allowed triggers
        /// </summary>
        private String mTTL1Command;
        /// <summary>
        /// For triggers with levels, the TL1 to TL3 keys are the TL0 key plus a "_TL1", "_TL2" or
        /// "_TL3" suffix; otherwise they are empty strings.
        /// </summary>
        public String TTL1Command
        {
            get { return mTTL1Command; }
            set
            {
                if (value != mTTL1Command)
                {
                    mTTL1Command = value;
                    NotifyPropertyChange(nameof(TTL1Command));
                }
            }
        }

        /// <summary>
        /// TripleLen string to read/write all allowed triggers
        /// </summary>
        private String mTTL2Command;
        public String TTL2Command
        {
            get { return mTTL2Command; }
            set
            {
                if (value != mTTL2Command)
                {
                    mTTL2Command = value;
                    NotifyPropertyChange(nameof(TTL2Command));
                }
            }
        }

        /// <summary>
        /// TripleLen string to read/write all allowed triggers
        /// </summary>
        private String mTTL3Command;
        public String TTL3Command
        {
            get { return mTTL3Command; }
            set
            {
                if (value != mTTL3Command)
                {
                    mTTL3Command = value;
                    NotifyPropertyChange(nameof(TTL3Command));
                }
            }
        }

        /// <summary>
        /// Sub-Triggers for these triggers are not allowed
        /// </summary>
        private Boolean mIsTTL123Visible;
        /// <summary>
        /// False only for the six triggers that SetTTL123Visibility lists, which are also the
        /// triggers whose TL1 to TL3 keys SetCommands leaves empty while TL0 has a key.
        /// </summary>
        public Boolean IsTTL123Visible
        {
            get { return mIsTTL123Visible; }
            set
            {
                if (value != mIsTTL123Visible)
                {
                    mIsTTL123Visible = value;
                    NotifyPropertyChange(nameof(IsTTL123Visible));
                }
            }
        }

        /// <summary>
        /// Isnabled checkbox for TL0
        /// </summary>
        private Boolean mIsChecked0;
        /// <summary>
        /// The constructor sets the field to false directly, so no notice is raised for it during
        /// construction.
        /// </summary>
        public Boolean IsChecked0
        {
            get { return mIsChecked0; }
            set
            {
                if (value != mIsChecked0)
                {
                    mIsChecked0 = value;
                    NotifyPropertyChange(nameof(IsChecked0));
                }
            }
        }

        /// <summary>
        /// Comboboxitem selected for TL0
        /// </summary>
        private String mSelectedValue0;
        /// <summary>
        /// The notice uses a literal name, so it has to be kept equal to the property name by hand
        /// if the property is renamed.
        /// </summary>
        public String SelectedValue0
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


        /// <summary>
        /// Isnabled checkbox for TL1
        /// </summary>
        private Boolean mIsChecked1;
        /// <summary>
        /// Level 1 checkbox state; it starts false and stays independent of the other levels.
        /// </summary>
        public Boolean IsChecked1
        {
            get { return mIsChecked1; }
            set
            {
                if (value != mIsChecked1)
                {
                    mIsChecked1 = value;
                    NotifyPropertyChange(nameof(IsChecked1));
                }
            }
        }

        /// <summary>
        /// Comboboxitem selected for TL1
        /// </summary>
        private String mSelectedValue1;
        /// <summary>
        /// Holds the chosen level 1 text, matched against AllowedValues by string.
        /// </summary>
        public String SelectedValue1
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

        /// <summary>
        /// Isnabled checkbox for TL2
        /// </summary>
        private Boolean mIsChecked2;
        /// <summary>
        /// Level 2 checkbox state, with the same change-notice rule as the other levels.
        /// </summary>
        public Boolean IsChecked2
        {
            get { return mIsChecked2; }
            set
            {
                if (value != mIsChecked2)
                {
                    mIsChecked2 = value;
                    NotifyPropertyChange(nameof(IsChecked2));
                }
            }
        }

        /// <summary>
        /// Comboboxitem selected for TL2
        /// </summary>
        private String mSelectedValue2;
        /// <summary>
        /// Level 2 selection; like SelectedValue0, its notice name is a literal string.
        /// </summary>
        public String SelectedValue2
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

        /// <summary>
        /// Isnabled checkbox for TL3
        /// </summary>
        private Boolean mIsChecked3;
        /// <summary>
        /// Level 3 checkbox state; the row exposes four separate check flags, one per level.
        /// </summary>
        public Boolean IsChecked3
        {
            get { return mIsChecked3; }
            set
            {
                if (value != mIsChecked3)
                {
                    mIsChecked3 = value;
                    NotifyPropertyChange(nameof(IsChecked3));
                }
            }
        }

        /// <summary>
        /// Comboboxitem selected for TL3
        /// </summary>
        private String mSelectedValue3;
        /// <summary>
        /// Level 3 selection, the last of the four per-level values.
        /// </summary>
        public String SelectedValue3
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
        /// Fills the AllowedValues-list
        /// </summary>
        private void FillAllowedValues()
        {
            // A new list is assigned through the property so bound views receive a notice; it
            // stays empty when the type is not an enum.
            AllowedValues = new List<string>();
            // Any enum type has System.Enum as its direct base type, while typeof(Boolean) has
            // System.ValueType, so Boolean triggers take the else branch.
            if (this.TriggerType.BaseType == typeof(System.Enum))
            {
                this.IsEnum = true;
                // Enum.GetValues yields the members in value order, and ToString gives each
                // member's name. For FACE_AUTH_RULE this adds four texts: DISABLED, PHOTO_TAKING,
                // FACE_DETECTION_OPTIONAL and FACE_DETECTION_MANDATORY.
                foreach (object member in Enum.GetValues(this.TriggerType))
                {
                    // ResourceManager.GetString returns null for a key that has no resource, and
                    // that null is added as a list entry.
                    this.AllowedValues.Add(mResourceManager.GetString(member.ToString()));
                }
            } else {
                // Boolean triggers get no choices.
                this.IsEnum = false;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        private TriggerEntity() : base()
        {

        }

        /// <summary>
        /// The base class receives the localized trigger name as a string, looked up with the
        /// trigger's member name as the key.
        /// </summary>
        public TriggerEntity(Trigger trigger, ResourceManager resourceManager) : base(resourceManager.GetString(trigger.ToString()))
        {
            // The trigger and the resource manager must be stored first, because every step below
            // switches on TriggerName or reads mResourceManager.
            this.mTriggerName = trigger;
            this.mResourceManager = resourceManager;
            this.mIsChecked0 = false;
            // This must run before FillAllowedValues, which reads TriggerType; in the other order
            // the Type would still be null.
            SetTriggerType();
            this.FillAllowedValues();
            // Command keys are written to the fields directly, so no notices are raised for them
            // while the object is built.
            SetCommands();
            SetTTL123Visibility();
        }

        /// <summary>
        /// Maps the trigger to four fixed command keys. Triggers with levels get a base key and
        /// three suffixed keys, single-level triggers get only a TL0 key, and the rest get four
        /// empty strings.
        /// </summary>
        private void SetCommands()
        {
            switch(TriggerName)
            {
                // Example: ALLOW_BIOPIN_USER_RULE gives "ucc.allow_biopin_user_rule" for TL0 and
                // "ucc.allow_biopin_user_rule_TL1" for TL1, and so on.
                case Trigger.ALLOW_BIOPIN_USER_RULE:
                {
                    this.mTTL0Command = "ucc.allow_biopin_user_rule";
                    this.mTTL1Command = "ucc.allow_biopin_user_rule_TL1";
                    this.mTTL2Command = "ucc.allow_biopin_user_rule_TL2";
                    this.mTTL3Command = "ucc.allow_biopin_user_rule_TL3";
                    break;
                }
                case Trigger.ALLOW_DURESS_FINGER:
                {
                    this.mTTL0Command = "ucc.allow_duress_finger";
                    this.mTTL1Command = "ucc.allow_duress_finger_TL1";
                    this.mTTL2Command = "ucc.allow_duress_finger_TL2";
                    this.mTTL3Command = "ucc.allow_duress_finger_TL3";
                    break;
                }
                case Trigger.ALLOW_RECORD_FALLBACK:
                {
                    this.mTTL0Command = "ucc.allow_record_fallback";
                    this.mTTL1Command = "ucc.allow_record_fallback_TL1";
                    this.mTTL2Command = "ucc.allow_record_fallback_TL2";
                    this.mTTL3Command = "ucc.allow_record_fallback_TL3";
                    break;
                }
                case Trigger.ALLOW_VIP_AUTH_BYPASS:
                {
                    this.mTTL0Command = "ucc.allow_vip_auth_bypass";
                    this.mTTL1Command = "ucc.allow_vip_auth_bypass_TL1";
                    this.mTTL2Command = "ucc.allow_vip_auth_bypass_TL2";
                    this.mTTL3Command = "ucc.allow_vip_auth_bypass_TL3";
                    break;
                }
                // Single-level trigger: only TL0 has a key, matching SetTTL123Visibility, which
                // hides levels 1 to 3 for this trigger.
                case Trigger.CHECK_ACCESS_SCHEDULE:
                {
                    this.mTTL0Command = "ucc.check_access_schedule";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
                case Trigger.CHECK_ADDITIONAL_USERS:
                {
                    this.mTTL0Command = "ucc.check_additional_users";
                    this.mTTL1Command = "ucc.check_additional_users_TL1";
                    this.mTTL2Command = "ucc.check_additional_users_TL2";
                    this.mTTL3Command = "ucc.check_additional_users_TL3";
                    break;
                }
                case Trigger.CHECK_EXPIRY_DATE:
                {
                    this.mTTL0Command = "ucc.check_expiry_date";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
                case Trigger.CHECK_HOLIDAY_SCHEDULE:
                {
                    this.mTTL0Command = "ucc.check_holiday_schedule";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
                case Trigger.CHECK_STOLEN_CARD_LIST:
                {
                    this.mTTL0Command = "ucc.check_stolen_card_list";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
                case Trigger.CHECK_USER_ID_WHITE_LIST:
                {
                    // Keys are written by hand rather than built from enum names: this one is
                    // spelled "whitelist", PER_USER_RULE maps to "per_user_rules" and
                    // TIMED_ANTI_PASSBACK to "enable_timed_anti_passback".
                    this.mTTL0Command = "ucc.check_user_id_whitelist";
                    this.mTTL1Command = "ucc.check_user_id_whitelist_TL1";
                    this.mTTL2Command = "ucc.check_user_id_whitelist_TL2";
                    this.mTTL3Command = "ucc.check_user_id_whitelist_TL3";
                    break;
                }
                case Trigger.ENABLE_EXTERNAL_DATABASE:
                {
                    this.mTTL0Command = "ucc.enable_external_database";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
                case Trigger.FACE_AUTH_RULE:
                {
                    this.mTTL0Command = "ucc.face_auth_rule";
                    this.mTTL1Command = "ucc.face_auth_rule_TL1";
                    this.mTTL2Command = "ucc.face_auth_rule_TL2";
                    this.mTTL3Command = "ucc.face_auth_rule_TL3";
                    break;
                }
                case Trigger.FINGER_BIO_AUTH_RULE:
                {
                    this.mTTL0Command = "ucc.finger_bio_auth_rule";
                    this.mTTL1Command = "ucc.finger_bio_auth_rule_TL1";
                    this.mTTL2Command = "ucc.finger_bio_auth_rule_TL2";
                    this.mTTL3Command = "ucc.finger_bio_auth_rule_TL3";
                    break;
                }
                case Trigger.PER_USER_RULE:
                {
                    this.mTTL0Command = "ucc.per_user_rules";
                    this.mTTL1Command = "ucc.per_user_rules_TL1";
                    this.mTTL2Command = "ucc.per_user_rules_TL2";
                    this.mTTL3Command = "ucc.per_user_rules_TL3";
                    break;
                }
                case Trigger.PIN_AUTH_RULE:
                {
                    this.mTTL0Command = "ucc.pin_auth_rule";
                    this.mTTL1Command = "ucc.pin_auth_rule_TL1";
                    this.mTTL2Command = "ucc.pin_auth_rule_TL2";
                    this.mTTL3Command = "ucc.pin_auth_rule_TL3";
                    break;
                }
                case Trigger.USER_RECORD_REFERENCE:
                {
                    this.mTTL0Command = "ucc.user_record_reference";
                    this.mTTL1Command = "ucc.user_record_reference_TL1";
                    this.mTTL2Command = "ucc.user_record_reference_TL2";
                    this.mTTL3Command = "ucc.user_record_reference_TL3";
                    break;
                }
                case Trigger.TIMED_ANTI_PASSBACK:
                {
                    this.mTTL0Command = "ucc.enable_timed_anti_passback";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
                // Reached by FINGER_BIOMETRIC_TRIGGER, CONTACTLESS_CARD_TRIGGER, KEYBOARD_TRIGGER
                // and EXTERNAL_PORT_TRIGGER, which get no command keys at all.
                default:
                {
                    this.mTTL0Command = "";
                    this.mTTL1Command = "";
                    this.mTTL2Command = "";
                    this.mTTL3Command = "";
                    break;
                }
            }
        }

        /// <summary>
        /// Gives each of the six triggers that has a rule enum its matching enum type. The
        /// assignment goes through the property, so a change notice is raised.
        /// </summary>
        private void SetTriggerType()
        {
            switch (TriggerName)
            {
                case Trigger.ALLOW_BIOPIN_USER_RULE:
                {
                    this.TriggerType = typeof(Trigger_AllowBioPinUserRule);
                    break;
                }
                case Trigger.ALLOW_DURESS_FINGER:
                {
                    this.TriggerType = typeof(Trigger_AllowDuress_Finger);
                    break;
                }
                case Trigger.CHECK_ADDITIONAL_USERS:
                {
                    this.TriggerType = typeof(Trigger_CheckAdditionalUsers);
                    break;
                }
                case Trigger.FACE_AUTH_RULE:
                {
                    this.TriggerType = typeof(Trigger_FaceAuthenticationRule);
                    break;
                }
                case Trigger.PER_USER_RULE:
                {
                    this.TriggerType = typeof(Trigger_PerUserRule);
                    break;
                }
                case Trigger.USER_RECORD_REFERENCE:
                {
                    this.TriggerType = typeof(Trigger_UserRecordReference);
                    break;
                }
                default:
                {
                    // Every other trigger is treated as an on/off setting, which leaves it with an
                    // empty AllowedValues list and IsEnum false.
                    this.TriggerType = typeof(Boolean);
                    break;
                }
            }
        }

        /// <summary>
        /// Hides levels 1 to 3 for the six single-level triggers and shows them for all others,
        /// including the four input triggers even though their level keys are empty.
        /// </summary>
        private void SetTTL123Visibility()
        {
            switch (this.TriggerName)
            {
                case Trigger.CHECK_ACCESS_SCHEDULE:
                    {
                        this.IsTTL123Visible = false;
                        break;
                    }
                case Trigger.CHECK_EXPIRY_DATE:
                    {
                        this.IsTTL123Visible = false;
                        break;
                    }
                case Trigger.CHECK_HOLIDAY_SCHEDULE:
                    {
                        this.IsTTL123Visible = false;
                        break;
                    }
                case Trigger.CHECK_STOLEN_CARD_LIST:
                    {
                        this.IsTTL123Visible = false;
                        break;
                    }
                case Trigger.ENABLE_EXTERNAL_DATABASE:
                    {
                        this.IsTTL123Visible = false;
                        break;
                    }
                case Trigger.TIMED_ANTI_PASSBACK:
                    {
                        this.IsTTL123Visible = false;
                        break;
                    }
                default:
                    {
                        // The property setter raises a notice here, because the field starts false
                        // and this sets it to true.
                        this.IsTTL123Visible = true;
                        break;
                    }
            }
        }
    }
}
