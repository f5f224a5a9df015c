/*
 * Holds one event's editable settings as a bindable entity. Each setter of a device setting acts
 * only when the value really differs: it raises a property notification and sets IsChanged. The
 * constructor takes an event id and the owning plugin, writes defaults straight into the backing
 * fields and then fixes, per event, which fields are editable. For the multi-user intermediate id,
 * that choice depends on the device the plugin host has selected. Code that loads stored values
 * clears IsChanged afterwards, so the flag reflects only later edits.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    [ExcludeFromCodeCoverage]
    public class EventConfigurationItem : BaseEntity
    {
        /// <summary>
        /// Validation state, not a device setting, so changing it leaves IsChanged untouched.
        /// </summary>
        private bool mIsClockNDataInvalid;
        public EventId Event { get; set; }

        public String Name { get; private set; }

        /// <summary>
        /// Set to true by every setting setter and never cleared by this class; callers reset it
        /// after loading values.
        /// </summary>
        public bool IsChanged { get; set; }

        private bool mEnable;
        private bool mSendToController;
        private string mClockNDataId;
        private readonly EventSettingsPlugin mEventSettingsPlugin;
        private bool mTriggerTTL0;
        private bool mTriggerTTL1;
        private bool mTriggerTTL2;

        public bool IsClockNDataInvalid
        {
            get { return mIsClockNDataInvalid; }
            set
            {
                // The inequality check suppresses notifications when the same value is reassigned.
                // For example, setting Enable to false while it is already false neither notifies
                // nor marks the item changed.
                if (value != mIsClockNDataInvalid)
                {
                    mIsClockNDataInvalid = value;
                    NotifyPropertyChange("IsClockNDataInvalid");
                }
            }
        }

        public bool Enable
        {
            get { return mEnable; }
            set
            {
                if (value != mEnable)
                {
                    mEnable = value;
                    IsChanged = true;
                    NotifyPropertyChange("Enable");
                }
            }
        }
        public bool SendToController
        {
            get { return mSendToController; }
            set
            {
                if (value != mSendToController)
                {
                    mSendToController = value;
                    IsChanged = true;
                    NotifyPropertyChange("SendToController");
                }
            }
        }

        public string ClockNDataId
        {
            get { return mClockNDataId; }
            set
            {
                // The string != operator compares contents, so assigning an equal string is a
                // no-op. Two nulls also count as equal.
                if (value != mClockNDataId)
                {
                    mClockNDataId = value;
                    IsChanged = true;
                    NotifyPropertyChange("ClockNDataId");
                }
            }
        }

        public bool TriggerTTL0
        {
            get { return mTriggerTTL0; }
            set
            {
                if (value != mTriggerTTL0)
                {
                    mTriggerTTL0 = value;
                    IsChanged = true;
                    NotifyPropertyChange("TriggerTTL0");
                }
            }
        }
        public bool TriggerTTL1
        {
            get { return mTriggerTTL1; }
            set
            {
                if (value != mTriggerTTL1)
                {
                    mTriggerTTL1 = value;
                    IsChanged = true;
                    NotifyPropertyChange("TriggerTTL1");
                }
            }
        }

        public bool TriggerTTL2
        {
            get { return mTriggerTTL2; }
            set
            {
                if (value != mTriggerTTL2)
                {
                    mTriggerTTL2 = value;
                    IsChanged = true;
                    NotifyPropertyChange("TriggerTTL2");
                }
            }
        }

        /// <summary>
        /// These flags are set only in SetDefaultConfigurableProperties. The value setters do not
        /// consult them, but GenerateEventConfigurationItem does before copying device values.
        /// </summary>
        public bool ClockNDataIdIsConfigurable { get; private set; }
        public bool TriggerTTL0IsConfigurable { get; private set; }
        public bool TriggerTTL1IsConfigurable { get; private set; }
        public bool TriggerTTL2IsConfigurable { get; private set; }

        public bool SendToControllerConfigurable { get; private set; }

        /// <summary>
        /// The constructor assigns backing fields directly rather than through the setters, so a
        /// new item starts with IsChanged false and raises no notifications. TriggerTTL0 defaults
        /// to on, while TTL1 and TTL2 stay false.
        /// </summary>
        public EventConfigurationItem(EventId evt, EventSettingsPlugin eventSettingsPlugin)
        {
            this.Event = evt;
            // AppSettings returns null for a missing key, so ClockNDataId can start out null.
            this.mClockNDataId = ConfigurationManager.AppSettings["DefaultClockNData"];
            this.mTriggerTTL0 = true;
            // Must be assigned before SetDefaultConfigurableProperties, which reads it for
            // MULTI_USER_INTERMEDIATE_ID.
            this.mEventSettingsPlugin=eventSettingsPlugin;
            SetDefaultConfigurableProperties();
        }
        private void SetDefaultConfigurableProperties()
        {
            // The display name is looked up by the enum member's name. GetString returns null when
            // no such entry exists.
            this.Name = Resources.EventSettingsResource.ResourceManager.GetString(Event.ToString());
            switch (Event)
            {
            // Any event not listed below allows only SendToController to be edited.
            default:
                SendToControllerConfigurable = true;
                ClockNDataIdIsConfigurable = false;
                TriggerTTL0IsConfigurable = false;
                TriggerTTL1IsConfigurable = false;
                TriggerTTL2IsConfigurable = false;
                break;

            // These events allow every field to be edited: controller send, clock-and-data id, and
            // all three triggers.
            case EventId.DURESS_FINGER:
            case EventId.FAKE_FINGER:
            case EventId.BIOMETRIC_MISMATCH:
            case EventId.PIN_MISMATCH:
            case EventId.USER_ID_NOT_IN_DATABASE:
            case EventId.CONTROL_TIMED_OUT:
            case EventId.USER_NOT_IN_WHITE_LIST:
            case EventId.BLACK_LISTED_CARD:
            case EventId.TAMPER_DETECTED:
            case EventId.USR_TIMED_ANTI_PASSBACK:
                SendToControllerConfigurable = true;
                ClockNDataIdIsConfigurable = true;
                TriggerTTL0IsConfigurable = true;
                TriggerTTL1IsConfigurable = true;
                TriggerTTL2IsConfigurable = true;
                break;

            // These events allow the controller send and triggers to be edited, but not the
            // clock-and-data id.
            case EventId.USER_CONTROL_SUCCESSFUL:
            case EventId.MANAGEMENT_MENU_LOGIN:
            case EventId.TERMINAL_BOOT_COMPLETED:
                SendToControllerConfigurable = true;
                ClockNDataIdIsConfigurable = false;
                TriggerTTL0IsConfigurable = true;
                TriggerTTL1IsConfigurable = true;
                TriggerTTL2IsConfigurable = true;
                break;

            // These events allow the controller send and clock-and-data id to be edited, but no
            // trigger.
            case EventId.REJECTED_BY_SCHEDULE:
            case EventId.USER_TEMPORAL_VALIDITY_EXPIRED:
            case EventId.FACE_NOT_DETECTED:
            case EventId.JOB_CODE_CHECK_FAILURE:
            case EventId.USER_RULE_CHECK_FAILURE:
                SendToControllerConfigurable = true;
                ClockNDataIdIsConfigurable = true;
                TriggerTTL0IsConfigurable = false;
                TriggerTTL1IsConfigurable = false;
                TriggerTTL2IsConfigurable = false;
                break;

            // Nothing is editable for these events.
            case EventId.CONTROLLER_FEEDBACK:
            case EventId.TAMPER_CLEARED:
            case EventId.TRIGGERS_BLOCKED:
            case EventId.TRIGGERS_BACK_TO_NORMAL:
                SendToControllerConfigurable = false;
                ClockNDataIdIsConfigurable = false;
                TriggerTTL0IsConfigurable = false;
                TriggerTTL1IsConfigurable = false;
                TriggerTTL2IsConfigurable = false;
                break;
            case EventId.MULTI_USER_INTERMEDIATE_ID:
                bool isConfigurable = false;
                // The selected device is read once, at construction, so the flag is a snapshot. A
                // null device, or one that is not an IConfigEventsDevice, leaves the field
                // non-editable.
                var dev = mEventSettingsPlugin.PluginHost.GiveSelectedDevice() as IConfigEventsDevice;
                if (dev != null) isConfigurable = dev.IsMultipleUserIdSendConfigurable;
                SendToControllerConfigurable = isConfigurable;
                ClockNDataIdIsConfigurable = false;
                TriggerTTL0IsConfigurable = false;
                TriggerTTL1IsConfigurable = false;
                TriggerTTL2IsConfigurable = false;
                break;
            }
        }
    }
}
