/*
 * Holds the settings for one EventId: whether it is enabled, whether it is sent to the controller,
 * a ClockNdataId and three TTL trigger flags. The constructor seeds defaults from the application
 * config. A switch on the event id then picks a localized display name and decides which of those
 * settings may be edited. Each value setter ignores an equal value; otherwise it stores the value,
 * sets IsChanged and passes the property name to NotifyPropertyChange. Only the IsChanged setter
 * clears that flag again.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using System.Configuration;
using System.Resources;

namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    public class EventConfigurationItem : BaseEntity
    {
        /// <summary>
        /// Supplied by the caller and read only by the switch to look up display names; a null
        /// manager makes every case that reads a name throw.
        /// </summary>
        private ResourceManager mResourceManager;

        private EventId mEvent;
        /// <summary>
        /// Assigned once by the switch. It stays null for events that fall to the default branch,
        /// and for any key that GetString cannot find, since GetString returns null then.
        /// </summary>
        private string mName;

        /// <summary>
        /// Set to true by the Enable, SendToController, ClockNdataId and trigger setters. The
        /// constructor writes fields directly, so a new item starts out unchanged.
        /// </summary>
        private bool mIsChanged;

        /// <summary>
        /// A validation flag for ClockNdataId that is set from outside; its setter notifies but
        /// does not mark the item changed.
        /// </summary>
        private bool mIsClockNDataInValid;

        /// <summary>
        /// Editable values. The constructor gives defaults only to mClockNdataID and mTriggerTTL0,
        /// so Enable, SendToController, TriggerTTL1 and TriggerTTL2 start false.
        /// </summary>
        private bool mEnable;
        private bool mSendToController;
        private string mClockNdataID;
        private bool mTriggerTTL0;
        private bool mTriggerTTL1;
        private bool mTriggerTTL2;

        /// <summary>
        /// Which values may be edited for this event; they are read-only and fixed at construction.
        /// The value setters do not consult them, so they do not block a change made through a
        /// setter.
        /// </summary>
        private bool mClockNdataIDIsConfigurable;
        private bool mTriggerTTL0IsConfigurable;
        private bool mTriggerTTL1IsConfigurable;
        private bool mTriggerTTL2IsConfigurable;
        private bool mSendToControllerConfigurable;

        /// <summary>
        /// Changing Event after construction does not rerun the switch, so Name and the
        /// configurable flags keep describing the event given to the constructor. This setter
        /// neither notifies nor marks the item changed.
        /// </summary>
        public EventId Event
        {
            get { return mEvent; }
            set { mEvent = value; }
        }

        public string Name
        {
            get
            {
                return mName;
            }
        }

        /// <summary>
        /// Setting this raises no notification, and it is the only way to clear the flag once a
        /// value setter has set it.
        /// </summary>
        public bool IsChanged
        {
            get { return mIsChanged; }
            set { mIsChanged = value; }
        }

        public bool IsClockNDataInValid
        {
            get
            {
                return mIsClockNDataInValid;
            }
            set
            {
                // Assigning the current value returns early so no redundant notification fires;
                // unlike the value setters below, this one leaves IsChanged alone.
                if (value == mIsClockNDataInValid)
                {
                    return;
                }
                mIsClockNDataInValid = value;
                NotifyPropertyChange("IsClockNDataInValid");
            }
        }

        public bool Enable
        {
            get
            {
                return mEnable;
            }
            set
            {
                // An equal value returns before IsChanged is touched, so assigning false to an
                // Enable that is already false leaves an unchanged item unchanged.
                if (value == mEnable)
                {
                    return;
                }
                mEnable = value;
                mIsChanged = true;
                NotifyPropertyChange("Enable");
            }
        }

        public bool SendToController
        {
            get
            {
                return mSendToController;
            }
            set
            {
                if (value == mSendToController)
                {
                    return;
                }
                mSendToController = value;
                mIsChanged = true;
                NotifyPropertyChange("SendToController");
            }
        }

        public string ClockNdataId
        {
            get
            {
                return mClockNdataID;
            }
            set
            {
                // Strings are compared by value with ==, so assigning an equal string held in
                // another instance is a no-op, and so is assigning null when the id is already
                // null.
                if (value == mClockNdataID)
                {
                    return;
                }
                mClockNdataID = value;
                mIsChanged = true;
                NotifyPropertyChange("ClockNdataId");
            }
        }

        /// <summary>
        /// The three trigger setters differ only in their field. TriggerTTL0 starts true, so
        /// assigning true to it on a new item changes nothing and keeps IsChanged false.
        /// </summary>
        public bool TriggerTTL0
        {
            get
            {
                return mTriggerTTL0;
            }
            set
            {
                if (value == mTriggerTTL0)
                {
                    return;
                }
                mTriggerTTL0 = value;
                mIsChanged = true;
                NotifyPropertyChange("TriggerTTL0");
            }
        }

        public bool TriggerTTL1
        {
            get
            {
                return mTriggerTTL1;
            }
            set
            {
                if (value == mTriggerTTL1)
                {
                    return;
                }
                mTriggerTTL1 = value;
                mIsChanged = true;
                NotifyPropertyChange("TriggerTTL1");
            }
        }

        public bool TriggerTTL2
        {
            get
            {
                return mTriggerTTL2;
            }
            set
            {
                if (value == mTriggerTTL2)
                {
                    return;
                }
                mTriggerTTL2 = value;
                mIsChanged = true;
                NotifyPropertyChange("TriggerTTL2");
            }
        }

        /// <summary>
        /// Reads mClockNdataIDIsConfigurable. For example, it is false for USER_CONTROL_SUCCESSFULL
        /// even though ClockNdataId is still seeded from config.
        /// </summary>
        public bool ClockNdataIDIsConfigurable
        {
            get
            {
                return mClockNdataIDIsConfigurable;
            }
        }

        /// <summary>
        /// The switch always sets the three trigger flags together, so TriggerTTL0IsConfigurable,
        /// TriggerTTL1IsConfigurable and TriggerTTL2IsConfigurable are equal for every event.
        /// </summary>
        public bool TriggerTTL0IsConfigurable
        {
            get
            {
                return mTriggerTTL0IsConfigurable;
            }
        }

        public bool TriggerTTL1IsConfigurable
        {
            get
            {
                return mTriggerTTL1IsConfigurable;
            }
        }

        public bool TriggerTTL2IsConfigurable
        {
            get
            {
                return mTriggerTTL2IsConfigurable;
            }
        }

        /// <summary>
        /// False for INTERMEDIATE_USER_ID, CONTROLLER_FEEDBACK, TAMPER_CLEARED, TRIGGERS_BLOCK and
        /// TRIGGERS_RELEASE, and true for every other case, including the default branch.
        /// </summary>
        public bool SendToControllerConfigurable
        {
            get
            {
                return mSendToControllerConfigurable;
            }
        }

        /// <summary>
        /// Order matters here: Event and mResourceManager must both be assigned before
        /// SetDefaultConfigurableProperties runs, because it switches on Event and reads names
        /// through the manager.
        /// </summary>
        public EventConfigurationItem(EventId evnt, ResourceManager resourceManager)
        {
            Event = evnt;

            // Requires the DefaultClockNData key in the application config. A missing key yields
            // null from AppSettings, and ToString then throws, so construction fails. The field is
            // written directly, bypassing the setter, so IsChanged stays false.
            mClockNdataID = ConfigurationManager.AppSettings["DefaultClockNData"].ToString();
            // TriggerTTL0 defaults to on for every event, even where triggers are fixed. For
            // example, a REJECTED_BY_SCHEDULE item ends with TriggerTTL0 true and
            // TriggerTTL0IsConfigurable false.
            mTriggerTTL0 = true;

            this.mResourceManager = resourceManager;
            SetDefaultConfigurableProperties();
        }

        /// <summary>
        /// Maps the event id to a resource key for Name and to five configurable flags. Every
        /// branch assigns all five flags, so none keeps an earlier value. Resource keys are looked
        /// up by their exact name; an absent key leaves Name null.
        /// </summary>
        private void SetDefaultConfigurableProperties()
        {
            switch (Event)
            {
                // This is the fully configurable pattern: sending, ClockNdataId and all three
                // triggers are editable. FAKE_FINGER, BIOMETRIC_MISMATCH, PIN_MISMATCH,
                // USER_ID_NOT_IN_DATABASE, CONTROL_TIME_OUT, USER_NOT_IN_WHITE_LIST,
                // BLACK_LISTED_CARD, TAMPER_DETECTED and TIMED_ANTI_PASSBACK_EVENT share the same
                // set.
                case EventId.TERMINAL_EVENT_DURESS_GENERATED_BY_FINGER_PRINT:
                    mName = mResourceManager.GetString("DURESS_FINGER");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_FAKE_FINGER:
                    mName = mResourceManager.GetString("FAKE_FINGER");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                // Same as the fully configurable set except that ClockNdataId is fixed.
                // MANAGEMENT_MENU_AUTHENTICATED and TERMINAL_BOOT_COMPLETED use this pattern too.
                case EventId.TERMINAL_EVENT_USER_CONTROL_SUCCESSFULL:
                    mName = mResourceManager.GetString("USER_CONTROL_SUCCESSFULL");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_BIOMETRIC_MISMATCH:
                    mName = mResourceManager.GetString("BIOMETRIC_MISMATCH");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_PIN_MISMATCH:
                    mName = mResourceManager.GetString("PIN_MISMATCH");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_USER_ID_NOT_IN_DATABASE:
                    mName = mResourceManager.GetString("USER_ID_NOT_IN_DATABASE");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_CONTROL_TIME_OUT:
                    mName = mResourceManager.GetString("CONTROL_TIMED_OUT");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                // Sending and ClockNdataId are editable, but all three triggers are fixed.
                // USER_TEMPORAL_VALIDITY_EXPIRED, FACE_NOT_DETECTED, JOBCODE_CHECK_FAILURE and
                // USER_RULE_CHECK_FAILURE share this pattern.
                case EventId.TERMINAL_EVENT_REJECTED_BY_SCHEDULE:
                    mName = mResourceManager.GetString("REJECTED_BY_SCHEDULE");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_TEMPORAL_VALIDITY_EXPIRED:
                    mName = mResourceManager.GetString("USER_TEMPORAL_VALIDITY_EXPIRED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_NOT_IN_WHITE_LIST:
                    mName = mResourceManager.GetString("USER_NOT_IN_WHITE_LIST");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_BLACK_LISTED_CARD:
                    mName = mResourceManager.GetString("BLACK_LISTED_CARD");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_FACE_NOT_DETECTED:
                    mName = mResourceManager.GetString("FACE_NOT_DETECTED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                // Nothing is editable for this event; CONTROLLER_FEEDBACK, TAMPER_CLEARED,
                // TRIGGERS_BLOCK and TRIGGERS_RELEASE are the other all-false cases. The key here
                // differs from the enum name, so it is the key that must stay in step with the
                // resources.
                case EventId.TERMINAL_EVENT_INTERMEDIATE_USER_ID:
                    mName = mResourceManager.GetString("MULTI_USER_INTERMEDIATE_ID");
                    mSendToControllerConfigurable = false;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                // Only the send choice is editable. Many cases below repeat this pattern: the door
                // events, management logout, database deleted, user addition, deletion, change and
                // creation, contactless card and keys, settings, security policy, firmware, reboot
                // and recovery. The default branch sets the same flags.
                case EventId.TERMINAL_EVENT_LOG_FILE_FULL:
                    mName = mResourceManager.GetString("TRANSACTION_LOG_FILE_FULL");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_CONTROLLER_FEEDBACK:
                    mName = mResourceManager.GetString("CONTROLLER_FEEDBACK");
                    mSendToControllerConfigurable = false;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_JOBCODE_CHECK_FAILURE:
                    mName = mResourceManager.GetString("JOB_CODE_CHECK_FAILURE");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_RULE_CHECK_FAILURE:
                    mName = mResourceManager.GetString("USER_RULE_CHECK_FAILURE");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_DOOR_OPEN_FOR_TOO_LONG:
                    mName = mResourceManager.GetString("DOOR_OPEN_FOR_TOO_LONG");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_FORCED_DOOR_OPEN:
                    mName = mResourceManager.GetString("FORCED_DOOR_OPEN");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_DOOR_CLOSED_AFTER_ALARM:
                    mName = mResourceManager.GetString("DOOR_CLOSED_AFTER_ALARM");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_DOOR_OPEN_AFTER_RELEASE:
                    // The key is DOOR_UNLOCKED rather than one formed from the enum name;
                    // DOOR_NORMAL_AFTER_RELOCK likewise reads DOOR_LOCK_BACK.
                    mName = mResourceManager.GetString("DOOR_UNLOCKED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_DOOR_NORMAL_AFTER_RELOCK:
                    mName = mResourceManager.GetString("DOOR_LOCK_BACK");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                // Login lets the triggers be edited, while the matching logout case below fixes
                // them; neither case allows ClockNdataId to be edited.
                case EventId.TERMINAL_EVENT_TERMINAL_UNIT_IN_MANAGEMENT_MENU_AUTHENTICATED:
                    mName = mResourceManager.GetString("MANAGEMENT_MENU_LOGIN");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_TERMINAL_UNIT_IN_MANAGEMENT_MENU_AUTHENTICATION_HAS_EXPIRED:
                    mName = mResourceManager.GetString("MANAGEMENT_MENU_LOGOUT");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_DATABASE_DELETED:
                    mName = mResourceManager.GetString("DATABASE_DELETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_ADDITION_COMPLETED:
                    // Reads ENROLEMENT_COMPLETED. The key's spelling must match the resource entry
                    // exactly, since GetString looks it up by that exact name.
                    mName = mResourceManager.GetString("ENROLEMENT_COMPLETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_DELETION_COMPLETED:
                    mName = mResourceManager.GetString("DELETION_COMPLETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_CHANGE_COMPLETED:
                    mName = mResourceManager.GetString("USER_MODIFICATION_COMPLETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_CONTACTLESS_CARD_ENCODED:
                    mName = mResourceManager.GetString("CONTACTLESS_CARD_ENCODED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_CONTACTLESS_CARD_RESETED:
                    mName = mResourceManager.GetString("CONTACTLESS_CARD_RESETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_SETTINGS_CHANGED:
                    mName = mResourceManager.GetString("SETTINGS_CHANGED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_KEYS_RESETED:
                    mName = mResourceManager.GetString("CONTACTLESS_SECURITY_KEYS_RESETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_SECURITY_POLICY_CHANGED:
                    mName = mResourceManager.GetString("SECURITY_POLICY_CHANGED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                // Detected and cleared differ sharply: detection is fully configurable, while the
                // cleared case below has nothing editable, not even the send choice.
                case EventId.TERMINAL_EVENT_TAMPER_DETECTED:
                    mName = mResourceManager.GetString("TAMPER_DETECTED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_TAMPER_CLEARED:
                    mName = mResourceManager.GetString("TAMPER_CLEARED");
                    mSendToControllerConfigurable = false;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_TERMINAL_BOOT_COMPLETED:
                    mName = mResourceManager.GetString("TERMINAL_BOOT_COMPLETED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                case EventId.TERMINAL_EVENT_FIRMWARE_UPDATE:
                    // The key is passed as written, FIRMARE_UPGRADE, and must match the resource
                    // entry for Name to be found.
                    mName = mResourceManager.GetString("FIRMARE_UPGRADE");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_USER_CREATED:
                    mName = mResourceManager.GetString("USER_ADDED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_REBOOT_INITIATED:
                    mName = mResourceManager.GetString("REBOOT_INITIATED");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                // The recovery ids lack the TERMINAL_EVENT_ prefix but are handled like the other
                // send-only cases; their keys add a SENSOR_ prefix.
                case EventId.TERMINAL_RECOVERY_START:
                    mName = mResourceManager.GetString("SENSOR_RECOVERY_START");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_RECOVERY_END:
                    mName = mResourceManager.GetString("SENSOR_RECOVERY_END");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TIMED_ANTI_PASSBACK_EVENT:
                    mName = mResourceManager.GetString("TIMED_ANTI_PASSBACK");
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = true;
                    mTriggerTTL0IsConfigurable = true;
                    mTriggerTTL1IsConfigurable = true;
                    mTriggerTTL2IsConfigurable = true;
                    break;
                // Blocked and released triggers are both fully fixed, so the send choice cannot be
                // edited for either one.
                case EventId.TERMINAL_EVENT_TRIGGERS_BLOCK:
                    mName = mResourceManager.GetString("TRIGGERS_BLOCKED");
                    mSendToControllerConfigurable = false;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                case EventId.TERMINAL_EVENT_TRIGGERS_RELEASE:
                    mName = mResourceManager.GetString("TRIGGERS_BACK_TO_NORMAL");
                    mSendToControllerConfigurable = false;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
                // Any other EventId gets the send-only set and no name. mName is left null here,
                // so Name returns null for such an event, and the resource manager is never read.
                default:
                    mSendToControllerConfigurable = true;
                    mClockNdataIDIsConfigurable = false;
                    mTriggerTTL0IsConfigurable = false;
                    mTriggerTTL1IsConfigurable = false;
                    mTriggerTTL2IsConfigurable = false;
                    break;
            }
        }
    }
}
