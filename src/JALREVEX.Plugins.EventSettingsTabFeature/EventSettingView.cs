/*
 * Shows the selected device's event settings as a grid, reads them through the plugin and writes
 * back only the edited rows. The plugin calls SelectedDeviceChanged once at registration and again
 * on every device change; that method sets IsEnabled and the shared device field, then runs the
 * Loaded handler, which refills Events only when the tab is selected. FillEventsList builds fresh
 * items from the device values, and the write button sends the rows whose IsChanged flag is set,
 * masking every field the event does not allow. A small helper hides grid columns by zeroing their
 * width through an attached property.
 */
using JALREVEX.Device;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.EventSettingsTabFeature.Resources;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    /// <summary>
    /// Hides a GridView column by setting its width to 0, since GridViewColumn has no Visibility
    /// property.
    /// </summary>
    internal class GridViewColumnVisibilityManager
    {

        /// <summary>
        /// Defaults to true, and WPF runs the change callback only when the value actually changes,
        /// so a column left at the default is never touched.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
        DependencyProperty.RegisterAttached("IsVisible", typeof(bool),
        typeof(GridViewColumnVisibilityManager), new UIPropertyMetadata(true, OnIsVisibleChanged));

        public static bool GetIsVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsVisibleProperty);
        }

        public static void SetIsVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        /// Static, so saved widths are shared by every grid in the process and keyed by column
        /// instance; entries are overwritten on each hide and never removed.
        /// </summary>
        private static Dictionary<GridViewColumn, double> originalColumnWidths = new Dictionary<GridViewColumn, double>();
        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = d as GridViewColumn;
            if (column == null)
                return;

            // GetIsVisible already returns the new value here, so this matches e.NewValue.
            if(!GetIsVisible(column))
            {
                // Width is saved per column so showing it again restores the previous width.
                originalColumnWidths[column] = column.Width;
                column.Width = 0;
            }
            else
            {
                // Restores only a zero width; a column resized while hidden keeps its new width.
                if (column.Width == 0)
                    column.Width = originalColumnWidths[column];
            }
        }
    }

    [ExcludeFromCodeCoverage]
    public partial class EventSettingView : BaseUserControl, ITabItemFeature
    {
        private readonly string _name;
        private readonly EventSettingsPlugin mEventSettingsPlugin;
        /// <summary>
        /// Null whenever the selected device fails CanProcess; read, write and Loaded all return
        /// early on null.
        /// </summary>
        private IConfigEventsDevice device;
        private List<EventConfigurationItem> mEvents;
        private bool _isTTL02Enabled;
		

        /// <summary>
        /// Notifies only when a different list instance is assigned; adding or removing items
        /// raises nothing, which is why FillEventsList calls Items.Refresh.
        /// </summary>
        public List<EventConfigurationItem> Events
        {
            get { return mEvents; }
            set
            {
                if (value != mEvents)
                {
                    mEvents = value;
                    NotifyPropertyChange("Events");
                }
            }
        }

        public EventSettingView(EventSettingsPlugin eventSettingsPlugin)
        {
            TabFeatureItem = new TabItem();
            _name = EventSettingsResource.CONFIG_EVENTS_FEATURE_NAME;
            TabFeatureItem.Header = _name;
            TabFeatureItem.Content = this;
            mEventSettingsPlugin = eventSettingsPlugin;
            InitializeComponent();
            // DataContext is set to the control itself so bindings resolve against Events and
            // IsTTL02Enabled.
            DataContext = this;
        }

        public void SelectedDeviceChanged()
        {
            // With no selected device this is null; CanProcess then returns false at the `is`
            // test, so IsEnabled becomes false and device stays null.
            RalsalioDevice selectedDevice = mEventSettingsPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = CanProcess(selectedDevice);
            // A device that cannot be processed leaves device null, which makes read and write do
            // nothing.
            device = IsEnabled ? selectedDevice as IConfigEventsDevice : null;
            // A tab already shown reloads the grid from the new device, as on Loaded.
            BaseUserControl_Loaded(null, null);
        }
		
        public TabItem TabFeatureItem { get; }
		
        /// <summary>
        /// For example, a RalsalioDevice without IConfigEventsDevice gives false; one that
        /// implements it but has IsBorderControlDevice true also gives false.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The tab needs event support and a non border-control device.
            return ((ralsalioDevice is IConfigEventsDevice)
                && (!ralsalioDevice.IsBorderControlDevice));
        }

        /// <summary>
        /// Clears only the display-side validation flag on each grid row, so errors from a previous
        /// edit do not remain on freshly read values.
        /// </summary>
        private void RemoveErrorTemplates()
        {
            foreach (EventConfigurationItem item in lstEvents.Items)
            {
                item.IsClockNDataInvalid = false;
            }
        }

        private void FillEventsList(List<EventId> requestedEventIds)
        {
            if (device == null) return;
            // Reuses the current instance when one exists; Loaded always assigns a new list first,
            // while the read button keeps the old one.
            if (Events == null) Events = new List<EventConfigurationItem>();
            // The same list instance is cleared and refilled, so the grid is refreshed explicitly
            // instead of through a property change.
            Events.Clear();
            EventConfigurationItem item;
            EnumLogLevel logLevel;

            // The cast holds for devices set by SelectedDeviceChanged, which came from a
            // RalsalioDevice.
            RalsalioDevice ralsalioDevice = (RalsalioDevice)device;
            string logEntry = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + EventSettingsResource.RETRIEVE_CONFIG_EVENT + ";";

            try
            {
                // Null means every event the device reports as supported.
                if (requestedEventIds == null)
                {
                    requestedEventIds = device.GetSupportedEvents();
                }
                List<EventId> retrievedIds;
                List<EventConfig> retrievedEventConfigs;

                // On a false return the plugin has already logged the exception and the lists are
                // null, so only the failure summary is logged and Events stays empty.
                if (mEventSettingsPlugin.GetDeviceEventsConfig(device, requestedEventIds, out retrievedIds, out retrievedEventConfigs))
                {
                    for (int i = 0; i < retrievedIds.Count; i++)
                    {
                        // The initializer runs after the constructor and in written order, so the
                        // setters first mark the item changed and the final IsChanged = false
                        // clears it. ClockNDataId is copied here whether or not the event allows
                        // it.
                        item = new EventConfigurationItem(retrievedIds[i], mEventSettingsPlugin)
                        {
                            Enable = retrievedEventConfigs[i].Enable,
                            SendToController = retrievedEventConfigs[i].SendToController,
                            ClockNDataId = retrievedEventConfigs[i].ClockNDataID,
                            TriggerTTL0 = retrievedEventConfigs[i].TriggerTTL0,
                            TriggerTTL1 = retrievedEventConfigs[i].TriggerTTL1,
                            TriggerTTL2 = retrievedEventConfigs[i].TriggerTTL2,
                            IsChanged = false
                        };
                        Events.Add(item);
                    }
                    lstEvents.Items.Refresh();

                    logEntry += EventSettingsResource.SUCCESS;
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    logEntry += EventSettingsResource.FAILED;
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            catch (Exception ex)
            {
                mEventSettingsPlugin.Result(EnumLogLevel.ERROR, String.Empty, ex);
                // An unexpected exception skips the summary log entry below.
                return;
            }

            mEventSettingsPlugin.Result(logLevel, logEntry);
        }

        /// <summary>
        /// Clears every row, including rows that were not part of the last write.
        /// </summary>
        private void ClearChangedEventsList()
        {
            foreach (EventConfigurationItem eventItem in Events)
            {
                eventItem.IsChanged = false;
            }
        }

        private void button_events_write_Click(object sender, RoutedEventArgs e)
        {
            // Returns before the wait cursor is shown, so no cursor reset is needed on this path.
            if (device == null) return;

            GeneralMethods.CursorAnimation(CusorState.Wait);
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            RalsalioDevice ralsalioDevice = (RalsalioDevice)device;
            string logEntry = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + EventSettingsResource.LOAD_CONFIG_EVENT + ";";

            // Nothing is written when any row fails validation.
            if (BaseUserControl.ValidateListItems(lstEvents))
            {
                List<EventConfig> eventConfigs = new List<EventConfig>();
                List<EventId> eventIds = new List<EventId>();

                foreach (EventConfigurationItem eventItem in Events)
                {
                    // Rows never edited since the last read or successful write are skipped
                    // entirely.
                    if (eventItem.IsChanged)
                    {
                        eventIds.Add(eventItem.Event);

                        // Values the event does not allow are sent as false or an empty id. For
                        // example, a default-group event with TriggerTTL0 still true from the
                        // constructor sends TriggerTTL0 false, while its SendToController is
                        // passed through because that group allows it.
                        EventConfig eventConfig = new EventConfig()
                        {
                            Enable = eventItem.Enable,
                            SendToController = eventItem.SendToControllerConfigurable && eventItem.SendToController,
                            ClockNDataID = eventItem.ClockNDataIdIsConfigurable ? eventItem.ClockNDataId.Trim() : String.Empty,
                            TriggerTTL0 = eventItem.TriggerTTL0IsConfigurable && eventItem.TriggerTTL0,
                            TriggerTTL1 = eventItem.TriggerTTL1IsConfigurable && eventItem.TriggerTTL1,
                            TriggerTTL2 = eventItem.TriggerTTL2IsConfigurable && eventItem.TriggerTTL2
                        };
                        eventConfigs.Add(eventConfig);
                    }
                }

                // When nothing changed, the device is not called and no message box appears, yet
                // the log entry is still written at INFO without a result suffix.
                if (eventIds.Count > 0)
                {
                    if (!mEventSettingsPlugin.SetDeviceEventsConfig(device, eventIds, eventConfigs))
                    {
                        logEntry += EventSettingsResource.FAILED;
                        logLevel = EnumLogLevel.ERROR;
                        MessageBox.Show(EventSettingsResource.SETTINGS_CHANGE_FAILED,
                            EventSettingsResource.MESSAGEBOX_HEADER,MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        logEntry += EventSettingsResource.SUCCESS;
                        logLevel = EnumLogLevel.INFO;
                        MessageBox.Show(EventSettingsResource.SETTINGS_WRITTEN_SUCCESSFULLY,
                            EventSettingsResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        // Flags are cleared only after a successful write, so a retry after a
                        // failure sends the same rows again.
                        ClearChangedEventsList();
                    }
                }
            }
            else
            {
                logEntry += EventSettingsResource.BAD_PARAMETERS;
                logLevel = EnumLogLevel.ERROR;
            }

            // Reached on every path after validation, so the cursor is restored unless an
            // exception escapes earlier.
            mEventSettingsPlugin.Result(logLevel, logEntry);
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        private void button_events_read_Click(object sender, RoutedEventArgs e)
        {
            ReadAll();
        }

        /// <summary>
        /// The finally block restores the normal cursor even if reading throws.
        /// </summary>
        private void ReadAll()
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);

            try
            {
                // Runs before the refill, while the grid still holds the previous items.
                RemoveErrorTemplates();
                FillEventsList(null);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Also invoked by SelectedDeviceChanged with null arguments; it does nothing unless this
        /// tab is selected, so an unselected tab reloads only when it is next loaded.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (TabFeatureItem.IsSelected && device!=null)
            {
                RalsalioDevice ralsalioDevice = device as RalsalioDevice;
                // A new instance makes the Events setter notify, so the grid rebinds to the list
                // that FillEventsList fills.
                Events = new List<EventConfigurationItem>();
                FillEventsList(null);

                // Output line 2 appears only on non Sigma Lite devices that allow changing
                // gpio.gpi_table_gpi_2.
                IsTTL02Enabled = !ralsalioDevice.IsSigmaLiteSeries && ralsalioDevice.IsConfigurationChangeAllowed("gpio.gpi_table_gpi_2");
            }
        }

        /// <summary>
        /// Raises a change notification only when the value differs, so repeated loads on the same
        /// device do not notify.
        /// </summary>
        public bool IsTTL02Enabled
        {
            get { return _isTTL02Enabled; }
            set
            {
                if (value == _isTTL02Enabled) return;
                _isTTL02Enabled = value;
                NotifyPropertyChange("IsTTL02Enabled");
            }
        }
    }
}
