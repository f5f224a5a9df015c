using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.UI.Controller;
using JALREVEX.UI.Model;
using JALREVEX.UI.Resources;
using JALREVEX.UI.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JALREVEX.UI
{
    /// <summary>
    /// Main window: group buttons, the tabs and buttons of the selected group, the connected
    /// devices and the log panel. Every user action goes to the controller.
    /// </summary>
    public partial class MainWindow : Window, ITelbeTixObserver
    {
        /// <summary>
        /// The only entry point to the core
        /// </summary>
        private readonly JALREVEXController mController;

        /// <summary>
        /// Connected devices shown in grdDeviceList
        /// </summary>
        private readonly ObservableCollection<ConnectedDevice> mDevices = new ObservableCollection<ConnectedDevice>();

        /// <summary>
        /// Log lines shown in bottamPanel
        /// </summary>
        private readonly ObservableCollection<LogEventArgs> mLogs = new ObservableCollection<LogEventArgs>();

        /// <summary>
        /// Group buttons by group header name
        /// </summary>
        private readonly Dictionary<string, Button> mGroupButtons = new Dictionary<string, Button>();

        /// <summary>
        /// Button panels of the current group, by tab name
        /// </summary>
        private readonly Dictionary<string, Panel> mButtonPanels = new Dictionary<string, Panel>();

        /// <summary>
        /// Built-in group holding the connection and terminal information tabs
        /// </summary>
        private NetworkGroupHeader mNetworkGroupHeader;

        private TabItem mHomeTab;
        private TabItem mTerminalInfoTab;
        private DeviceConnectionView DeviceConnectionView;
        private TerminalInformationView TerminalInformationView;

        /// <summary>
        /// Set while the device list selection follows the core, so it is not sent back
        /// </summary>
        private bool mIsSelectionFromCore;

        /// <summary>
        /// Creates the window. The views and the built-in group are created by the first
        /// LoadTabsByGroupHeader, after the application has attached its error handlers.
        /// </summary>
        public MainWindow(JALREVEXController controller)
        {
            mController = controller;
            InitializeComponent();
            deviceListView.ItemsSource = mDevices;
            logListView.ItemsSource = mLogs;
        }

        #region Called by App and the views

        /// <summary>
        /// Shows the tabs and buttons of a group: the previous group's are removed, then the core
        /// loads the group's plugins, which add theirs.
        /// </summary>
        public void LoadTabsByGroupHeader(string groupHeader)
        {
            if (mNetworkGroupHeader == null)
            {
                mNetworkGroupHeader = new NetworkGroupHeader();
                if (!mGroupButtons.ContainsKey(mNetworkGroupHeader.GroupHeaderName))
                {
                    groupButtonPanel.Children.Insert(0, CreateGroupButton(mNetworkGroupHeader));
                }
            }

            mainTabControl.Items.Clear();
            mButtonPanels.Clear();

            if (groupHeader == mNetworkGroupHeader.GroupHeaderName)
            {
                if (mHomeTab == null)
                {
                    DeviceConnectionView = new DeviceConnectionView(mController);
                    TerminalInformationView = new TerminalInformationView(mController);
                    mHomeTab = new TabItem { Header = MBTBUI.HOME_TABITEM, Content = DeviceConnectionView };
                    mTerminalInfoTab = new TabItem { Header = MBTBUI.TERMINALINFO, Content = TerminalInformationView };
                }
                mainTabControl.Items.Add(mHomeTab);
                mainTabControl.Items.Add(mTerminalInfoTab);
            }

            mController.LoadTabFeature(groupHeader);

            foreach (TabItem tab in mainTabControl.Items)
            {
                if (tab.Visibility == Visibility.Visible)
                {
                    mainTabControl.SelectedItem = tab;
                    break;
                }
            }
        }

        /// <summary>
        /// Logs an unhandled error. May be called from any thread and never throws.
        /// </summary>
        public void LogError(EnumLogLevel level, string data, Exception ex)
        {
            try
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        mController.Log(level, data, ex);
                    }
                    catch
                    {
                    }
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the connection tab; hidden, the terminal information tab is shown.
        /// </summary>
        public void ShowNetworkTab(bool show)
        {
            if (mHomeTab == null)
            {
                return;
            }
            mHomeTab.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
            mainTabControl.SelectedItem = show ? mHomeTab : mTerminalInfoTab;
        }

        /// <summary>
        /// A click in a view hides the device list, and the log panel unless it is pinned.
        /// </summary>
        public void CollapseLogPanelOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            grdDeviceList.Visibility = Visibility.Collapsed;

            if (BtnLogPIN.IsChecked == false)
            {
                bottamPanel.Visibility = Visibility.Collapsed;
            }
        }

        #endregion Called by App and the views

        #region ITelbeTixObserver

        public void AddButtonFeature(object sender, NewButtonFeatureEventArgs args)
        {
            if (!mButtonPanels.TryGetValue(args.TabName, out Panel panel))
            {
                panel = new WrapPanel { Margin = new Thickness(10) };
                mButtonPanels.Add(args.TabName, panel);
                mainTabControl.Items.Add(new TabItem { Header = args.TabName, Content = panel });
            }

            string featureName = args.FeatureName;
            Button button = new Button { Content = featureName, Margin = new Thickness(5), Padding = new Thickness(15, 5, 15, 5) };
            button.SetBinding(IsEnabledProperty, args.IsEnabledBinding);
            button.Click += (s, e) => mController.ExecuteFeature(featureName);
            panel.Children.Add(button);
        }

        public void AddTabItemFeature(object sender, NewTabItemFeatureEventArgs args)
        {
            mainTabControl.Items.Add(args.TabItem);
        }

        public void AddButtonGroup(object sender, NewButtonGroupEventArgs args)
        {
            groupButtonPanel.Children.Add(CreateGroupButton(args.Header));
        }

        /// <summary>
        /// Raised from device threads too: handled on the UI thread once the core has selected
        /// the device.
        /// </summary>
        public void DeviceInformationsUpdate(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs)
        {
            RalsalioDevice device = ralsalioDeviceEventArgs.RalsalioDevice;
            Dispatcher.BeginInvoke(new Action(() => UpdateDevice(device)));
        }

        public void RemoveDeviceUpdation(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs)
        {
            string serialNumber = ralsalioDeviceEventArgs.RalsalioDevice?.SerialNumber;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                ConnectedDevice entry = mDevices.FirstOrDefault(d => d.SerialNumber == serialNumber);
                if (entry != null)
                {
                    mDevices.Remove(entry);
                }
            }));
        }

        public void ResultUpdate(object sender, LogEventArgs logEventArgs)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                mLogs.Add(logEventArgs);
                logListView.ScrollIntoView(logEventArgs);
                bottamPanel.Visibility = Visibility.Visible;
            }));
        }

        #endregion ITelbeTixObserver

        #region Private Members

        private Button CreateGroupButton(IGroupHeader header)
        {
            string name = header.GroupHeaderName;
            StackPanel content = new StackPanel();
            content.Children.Add(new Image { Source = header.ImagePath, Width = 32, Height = 32 });
            content.Children.Add(new TextBlock { Text = name, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center });

            Button button = new Button { Content = content, Margin = new Thickness(4), Padding = new Thickness(4), ToolTip = name };
            button.Click += (s, e) => LoadTabsByGroupHeader(name);
            mGroupButtons[name] = button;
            return button;
        }

        /// <summary>
        /// Adds or refreshes the device's entry, selects it as the core did, and refreshes the
        /// terminal information.
        /// </summary>
        private void UpdateDevice(RalsalioDevice device)
        {
            ConnectedDevice entry = mDevices.FirstOrDefault(d => d.SerialNumber == device.SerialNumber);
            if (entry == null)
            {
                entry = new ConnectedDevice();
                mDevices.Add(entry);
            }
            entry.Name = device.Name;
            entry.SerialNumber = device.SerialNumber;
            entry.Version = device.Version;
            entry.Address = device.Address;
            entry.PortNumber = device.PortNumber;
            entry.Timeout = device.Timeout;
            entry.TerminalType = device.TerminalType;
            entry.ConnectionLink = device.ConnectionLink;
            entry.CertificateSource = device.CertificateSource;
            entry.TerminalProductType = device.TerminalProductType;

            mIsSelectionFromCore = true;
            deviceListView.SelectedItem = entry;
            mIsSelectionFromCore = false;

            TerminalInformationView?.UpdateTabPage(entry);
        }

        private void deviceListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (mIsSelectionFromCore)
            {
                return;
            }
            ConnectedDevice selected = deviceListView.SelectedItem as ConnectedDevice;
            mController.SelectedDeviceChanged(selected?.SerialNumber);
            if (selected != null)
            {
                TerminalInformationView?.UpdateTabPage(selected);
            }
        }

        private void BtnRemoveDevice_Click(object sender, RoutedEventArgs e)
        {
            if (deviceListView.SelectedItem is ConnectedDevice selected)
            {
                try
                {
                    mController.RemoveDeviceFromList(selected.SerialNumber);
                }
                catch (Exception ex)
                {
                    mController.Log(EnumLogLevel.ERROR, ex.Message, ex);
                }
            }
        }

        private void BtnDisconnect_Click(object sender, RoutedEventArgs e)
        {
            mController.Disconnect();
            mIsSelectionFromCore = true;
            deviceListView.SelectedItem = null;
            mIsSelectionFromCore = false;
        }

        private void BtnConnect_Click(object sender, RoutedEventArgs e)
        {
            if (mHomeTab == null || !mainTabControl.Items.Contains(mHomeTab))
            {
                LoadTabsByGroupHeader(mNetworkGroupHeader.GroupHeaderName);
            }
            ShowNetworkTab(true);
        }

        private void BtnDeviceList_Click(object sender, RoutedEventArgs e)
        {
            grdDeviceList.Visibility = grdDeviceList.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        private void BtnLogs_Click(object sender, RoutedEventArgs e)
        {
            bottamPanel.Visibility = bottamPanel.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        #endregion Private Members
    }
}
