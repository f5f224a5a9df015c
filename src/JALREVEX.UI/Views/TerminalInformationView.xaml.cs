/*
 * Shows the selected terminal's information as key/value rows in a data grid and forwards mouse
 * presses to the hosting MainWindow so it can collapse its log panel. The view binds to itself and
 * exposes CurrentConnectedDevice with change notification. UpdateTabPage asks the controller for
 * the selected device and refills the grid from that device's GetInformationsEx list.
 */
using JALREVEX.UI.Controller;
using JALREVEX.UI.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace JALREVEX.UI.Views
{
    /// <summary>
    ///     This class manages the display of device parameters
    /// </summary>
    public partial class TerminalInformationView : UserControl, INotifyPropertyChanged
    {
        #region Private Members

        private JALREVEXController mController;

        /// <summary>
        ///     This field records the current device selected using the UI
        /// </summary>
        private ConnectedDevice mCurrentConnectedDevice;

        #endregion Private Members

        /// <summary>
        ///     This constructor is used to initialise the view and manages inital link with the controller
        /// </summary>
        public TerminalInformationView(JALREVEXController controller)
        {
            InitializeComponent();
            DataContext = this;
            mController = controller;
        }

        /// <summary>
        ///     This field is bound to datacontext.
        /// </summary>
        public ConnectedDevice CurrentConnectedDevice
        {
            get { return mCurrentConnectedDevice; }
            // A notification is raised only when a different instance is assigned.
            set { if (value != mCurrentConnectedDevice) { mCurrentConnectedDevice = value; NotifyPropertyChange("CurrentConnectedDevice"); } }
        }

        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChange(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion NotifyPropertyChanged

        /// <summary>
        ///     Display mandatory information on the active device if any
        /// </summary>
        public void UpdateTabPage(ConnectedDevice currentConnectedDevice)
        {
            //Retrieve the selected Device
            Device.RalsalioDevice selectedDevice = mController.GetSelectedRalsalioDevice();
            // With no selected device, the grid keeps the rows it already shows.
            if (selectedDevice != null)
            {
                List<KeyValuePair<string, string>> listData = selectedDevice.GetInformationsEx();
                // Rows are added to Items directly, one per pair in list order. WPF throws
                // InvalidOperationException on Items.Clear or Items.Add when an ItemsSource is
                // set, so the grid must be used without one.
                mainDataGrid.Items.Clear();
                mainDataGrid.Items.Refresh();
                foreach (KeyValuePair<string, string> item in listData)
                {
                    mainDataGrid.Items.Add(item);
                }
            }
        }

        private void ScrollViewer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The hosting MainWindow decides whether to collapse its log panel. The call assumes
            // such a window is an ancestor.
            FindVisualParent<MainWindow>(this).CollapseLogPanelOnMouseDown(sender, e);
        }
        
        #region Find ParentWindow

        public static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            var parentObject = System.Windows.Media.VisualTreeHelper.GetParent(child);

            if (parentObject is T parent)
                return parent;

            // Returns null once the root is passed without finding a T, and otherwise recurses
            // into the parent.
            return parentObject == null ? null : FindVisualParent<T>(parentObject);
        }

        #endregion Find ParentWindow


        private void Grid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            FindVisualParent<MainWindow>(this).CollapseLogPanelOnMouseDown(sender, e);
        }

        private void ScrollViewer_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            FindVisualParent<MainWindow>(this).CollapseLogPanelOnMouseDown(sender, e);
        }

        private void mainDataGrid_SourceUpdated(object sender, DataTransferEventArgs e)
        {
        }
    }
}
