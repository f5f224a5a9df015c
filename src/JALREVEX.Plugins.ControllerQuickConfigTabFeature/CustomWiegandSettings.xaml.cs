namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Xml;
    using System.Xml.Serialization;

    using JALREVEX.Common;
    using JALREVEX.Common.CustomControls;
    using JALREVEX.Common.ErrorProvider;
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Common.Utility;
    using JALREVEX.Interfaces;
    using JALREVEX.Plugins.ControllerQuickConfigTabFeature.Utility;

    using Microsoft.Win32;

    #endregion

    /// <summary>
    /// Interaction logic for custom wiegand settings screen.
    /// </summary>
    public partial class CustomWiegandSettings : BaseWindow
    {
        #region Data members

        #region Private

        /// <summary>
        /// Working copy of the format being edited. Import, the slot read and the predefined read
        /// replace it with a new instance, so the binding on grpCustWiegand is reset each time.
        /// </summary>
        private CustomWiegandInfo m_CustomWiegandInfo;
        /// <summary>
        /// Combo entry chosen last. It is set in ReadWiegandFromDeviceAndFile, and the selection
        /// handler and AddCustomWiegandInfo read it to pick the slot and which buttons to enable.
        /// </summary>
        private WiegandInputFormatEntity mSelectedWiegandIOFormat;

        // Holds the length value, will be used while length changed by user.
        private uint m_ParityLength;

        // Holds the device object.
        private IConfigDevice m_Device;

        /// <summary>
        /// Used only to query each custom slot when the format list is built.
        /// </summary>
        private ControllerQuickConfigPlugin mControllerQuickConfigPlugin;
        private List<WiegandInputFormatEntity> mWiegandIOFormatList;

        /// <summary>
        /// Initialize RESX.
        /// </summary>
        private ResourceManager mResourceManager = new ResourceManager("JALREVEX.Plugins.ControllerQuickConfigTabFeature.Resources.ControllerQuickConfigResource", System.Reflection.Assembly.GetExecutingAssembly());

        #endregion

        #region Observable collection declaration

        /// <summary>
        /// List to hold Edit User Fields
        /// </summary>
        private ObservableCollection<AddEditCustomWiegandUserField> addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();

        /// <summary>
        /// List to hold Add/Edit parity fields
        /// </summary>
        private ObservableCollection<AddEditCustomWiegandParityField> addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor for the designer. It leaves the working copy, device and
        /// format list unset.
        /// </summary>
        public CustomWiegandSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// TO initialize the window.
        /// </summary>
        public CustomWiegandSettings(ControllerQuickConfigPlugin controllerQuickConfigPlugin, IConfigDevice device)
        {
            // InitializeComponent must run first, because the named controls used below do not
            // exist before it.
            this.InitializeComponent();

            mControllerQuickConfigPlugin = controllerQuickConfigPlugin;
            this.m_Device = device;

            // Start with an empty format so the bindings and Apply have an object to work on
            // before anything is loaded.
            m_CustomWiegandInfo = new CustomWiegandInfo();

            // SPlitting into different binding leads to error because wiegandID properrt in CustomWiegandInfo
            // ... obj is null at load.
            txtWIDLength.Text = "0";
            // Seeding the ID fields with "0" also matches the "0" that IsWiegandLengthChanged
            // treats as an untouched ID field.
            txtWIDStartPosition.Text = "0";

            // The window is the DataContext for the combo's WiegandIOFormatList binding. The
            // format group box gets the format object instead, so its paths resolve against
            // CustomWiegandInfo.
            this.DataContext = this;
            grpCustWiegand.DataContext = this.m_CustomWiegandInfo;
            this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            this.lstUserField.Refresh();
            lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
            this.lstParityBit.Refresh();
            // Filling the list after DataContext is set lets the property-change notification
            // reach the combo.
            FillWiegandIOFormatList();
            // With no device, the CUSTOM entries are left out of the list. Selecting the first
            // entry raises SelectionChanged, which loads that entry. With a device, nothing is
            // selected until the user picks one.
            if (this.m_Device == null)
            {
                this.cmb_InputFormat.SelectedIndex = 0;
            }
        }
        #endregion

        #region Properties

        public List<WiegandInputFormatEntity> WiegandIOFormatList
        {
            get { return mWiegandIOFormatList; }
            // Notifies only on a new list reference. Changing items inside the same list is not
            // announced.
            set
            {
                if (value != mWiegandIOFormatList)
                {
                    mWiegandIOFormatList = value;
                    NotifyPropertyChange("WiegandIOFormatList");
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Checks on focus loss that the ID fail value parses as a LargeInteger. An empty box is
        /// accepted and is later sent as zero.
        /// </summary>
        private void txtFailValue_LostFocus(object sender, RoutedEventArgs e)
        {
            //To validate fail value is positive number short and there can be match with 4bytes failvalues.
            if (txtFailValue.Text != string.Empty)
            {
                try
                {
                    // Only the parse outcome matters here. The value is parsed again in
                    // GetCustomWiegandInfoFromUI.
                    LargeInteger.Parse(txtFailValue.Text);
                }
                catch
                {
                    // Display Tooltip with error message.
                    CustomValidationRule.InValidateControl(txtFailValue, this.mResourceManager.GetString("TOOLTIP_REQUIRED_NUMERIC"));
                    // Leave the error tooltip in place; the invalid mark is not cleared on this
                    // path.
                    return;
                }

                // Clears an error mark left by an earlier failed parse.
                System.Windows.Controls.Validation.ClearInvalid(txtFailValue.GetBindingExpression(TextBox.TextProperty));
            }
        }

        #region Key events

        /// <summary>
        /// To handle ListView Key Down event.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter </param>
        private void lstUserField_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected row straight from the collection. Up and Down only move
            // focus into the newly selected row.
            switch (e.Key)
            {
                case Key.Delete:
                    // If no row is selected, Remove receives null and matches nothing, so the list
                    // is unchanged.
                    addEditCustomWiegandUserFieldList.Remove((AddEditCustomWiegandUserField)lstUserField.SelectedItem);
                    this.lstUserField.Refresh();
                    break;
                case Key.Down:
                case Key.Up:
                    ListViewSelection();
                    break;
            }
        }

        /// <summary>
        /// To handle Mouse left button event.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstUserField_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            // A click that selects a row also moves keyboard focus into that row's name box.
            ListViewSelection();
        }

        /// <summary>
        /// To handle ListView Key Down event.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstParityField_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Delete:
                    // Same as the user-field Delete: with no selection, nothing is removed.
                    addEditCustomWiegandParityFieldList.Remove((AddEditCustomWiegandParityField)lstParityBit.SelectedItem);
                    this.lstParityBit.Refresh();
                    break;
                case Key.Down:
                case Key.Up:
                    ParityListViewSelection();
                    break;
            }
        }

        /// <summary>
        /// To handle Key down event
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void getParityFieldRow_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Down inside a parity cell move the selection one row and stop at the first
            // and last row. Any other key just marks the cell's row as selected.
            if (e.Key == Key.Up)
            {
                if (lstParityBit.SelectedIndex > 0)
                {
                    lstParityBit.SelectedIndex = lstParityBit.SelectedIndex - 1;
                    ParityListViewSelection();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (lstParityBit.SelectedIndex < lstParityBit.Items.Count - 1)
                {
                    lstParityBit.SelectedIndex = lstParityBit.SelectedIndex + 1;
                    ParityListViewSelection();
                }
            }
            else
            {
                // The sender is cast to TextBox, so this handler must only be attached to text
                // boxes.
                getParityFieldRow((TextBox)sender);
            }
        }

        /// <summary>
        /// To handle Key down event
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void getParityFieldRow_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab from the last parity row jumps to the user-field Add button. From other rows it
            // moves to the next row.
            if (e.Key == Key.Tab)
            {
                if (this.lstParityBit.SelectedIndex == lstParityBit.Items.Count - 1)
                {
                    this.btnAddUserField.Focus();
                }
                else
                {
                    this.lstParityBit.SelectedIndex = this.lstParityBit.SelectedIndex + 1;
                    ParityListViewSelection();
                }
            }
        }

        /// <summary>
        /// To handle Got focus event
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstParityField_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
            // Keeps the list selection on the row whose cell has focus, so Delete and the delete
            // button act on that row.
            getParityFieldRow((TextBox)sender);
        }

        /// <summary>
        /// To handle Mouse left clicked event
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstParityField_MouseDown(object sender, MouseEventArgs e)
        {
            // The highlight the mouse clicked row problem to set the latest selection to the control.
            getParityFieldRow((TextBox)sender);
            ((TextBox)sender).Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Func<bool>(((TextBox)sender).Focus));
        }

        /// <summary>
        /// To handle Mouse left button event.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstParityField_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            // Same as the user-field click: it moves focus into the selected parity row.
            ParityListViewSelection();
        }
        #endregion

        /// <summary>
        /// To handle Add button user field, who creates new item.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnAddUserField_Click(object sender, RoutedEventArgs e)
        {
            // A user field can be added only when the overall bit length is a positive number.
            int wiegandLength;
            if (int.TryParse(txtLength.Text, out wiegandLength) && wiegandLength > 0)
            {
                AddUserField();
            }
        }

        /// <summary>
        /// To handle delete button user filed, which removes the selected item in UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnDelUserField_Click(object sender, RoutedEventArgs e)
        {
            //Code for display cursor animation.
            GeneralMethods.CursorAnimation(CusorState.Wait);

            if (this.lstUserField.SelectedIndex >= 0)
            {
                // Save the index before removal, because removing the item clears the selection.
                int rowIndex = this.lstUserField.SelectedIndex;

                addEditCustomWiegandUserFieldList.Remove((AddEditCustomWiegandUserField)lstUserField.SelectedItem);

                // Determine the row to be selected after the current row selected deleted.
                if (rowIndex == 0 && this.lstUserField.Items.Count > 0)
                {
                    this.lstUserField.SelectedIndex = 0;
                    ListViewSelection();
                }
                else if (rowIndex > 0)
                {
                    this.lstUserField.SelectedIndex = rowIndex - 1;
                    ListViewSelection();
                }
            }

            //Code for display cursor animation.
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        /// <summary>
        /// To handle delete button user filed, which removes the selected item in UI.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnDelParityField_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);

            if (this.lstParityBit.SelectedIndex >= 0)
            {
                // Same index handling as the user-field delete.
                int intRowIndex = this.lstParityBit.SelectedIndex;

                addEditCustomWiegandParityFieldList.Remove((AddEditCustomWiegandParityField)lstParityBit.SelectedItem);

                // Determine the row to be selected after the current row selected deleted.
                if (intRowIndex == 0 && this.lstParityBit.Items.Count > 0)
                {
                    this.lstParityBit.SelectedIndex = 0;
                    ParityListViewSelection();
                }
                else if (intRowIndex > 0)
                {
                    this.lstParityBit.SelectedIndex = intRowIndex - 1;
                    ParityListViewSelection();
                }
            }

            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        /// <summary>
        /// To handle Add parity file button, who creates new parity item.
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnAddParityField_Click(object sender, RoutedEventArgs e)
        {
            // The new parity row does not use this ParityField.
            ParityField pariyField = new ParityField();

            // Limits the number of parity rows to the format's bit length, for example at most 26
            // rows when Length is 26. Nothing is added while the Length box is empty or not a
            // number.
            int wiegandLength;
            if (int.TryParse(txtLength.Text, out wiegandLength) && addEditCustomWiegandParityFieldList.Count < wiegandLength)
            {
                AddEditCustomWiegandParityField lviParityField = new AddEditCustomWiegandParityField();
                // New parity rows default to odd parity. The enum value is stored as a uint in the
                // row model.
                lviParityField.ParityType = Convert.ToUInt32(ParityType.Odd);
                addEditCustomWiegandParityFieldList.Add(lviParityField);
                this.lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
                this.lstParityBit.Refresh();

                // Select the new row so that focus moves into its bit-position box.
                this.lstParityBit.SelectedIndex = addEditCustomWiegandParityFieldList.Count - 1;
                ParityListViewSelection();
            }
        }

        /// <summary>
        /// To handle Key down event of User field in the listview.
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void getUserFieldRow_KeyUp(object sender, KeyEventArgs e)
        {
            // Same Up/Down handling as the parity cells, limited to the first and last row.
            if (e.Key == Key.Up)
            {
                if (lstUserField.SelectedIndex > 0)
                {
                    lstUserField.SelectedIndex = lstUserField.SelectedIndex - 1;
                    ListViewSelection();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (lstUserField.SelectedIndex < lstUserField.Items.Count - 1)
                {
                    lstUserField.SelectedIndex = lstUserField.SelectedIndex + 1;
                    ListViewSelection();
                }
            }
            else
            {
                // Enter in the fail-value cell of the last row adds a new row. In other rows it
                // moves to the next row. The cell name is checked because all five columns share
                // this handler.
                if (((TextBox)sender).Name == "txtUserFiledFailVal" && e.Key == Key.Return)
                {
                    if (this.lstUserField.SelectedIndex == lstUserField.Items.Count - 1)
                    {
                        AddUserField();
                    }
                    else
                    {
                        this.lstUserField.SelectedIndex = this.lstUserField.SelectedIndex + 1;
                        ListViewSelection();
                    }
                    // Return before getUserFieldRow, because the selection has just been moved on
                    // purpose.
                    return;
                }

                getUserFieldRow((TextBox)sender);
            }
        }

        /// <summary>
        /// To handle Key down event
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void getUserFieldRow_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the fail-value cell raises this handler. Tab from the last row goes to the Add
            // button.
            if (e.Key == Key.Tab)
            {
                if (this.lstUserField.SelectedIndex == lstUserField.Items.Count - 1)
                {
                    this.btnAddUserField.Focus();
                }
                else
                {
                    this.lstUserField.SelectedIndex = this.lstUserField.SelectedIndex + 1;
                    ListViewSelection();
                }
            }
        }

        /// <summary>
        /// To handle Got focus event
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstUserField_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
            getUserFieldRow((TextBox)sender);
        }

        /// <summary>
        /// To handle Mouse left clicked event
        /// Hightlights the selected item UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void lstUserField_MouseDown(object sender, MouseEventArgs e)
        {
            // The highlight the mouse clicked row problem to set the latest selection to the control.
            getUserFieldRow((TextBox)sender);
            ((TextBox)sender).Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Func<bool>(((TextBox)sender).Focus));
        }

        /// <summary>
        /// To handle Apply button. Which calls save to WACS function
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnApply_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The steps run in order: the binding rules, then the per-row list checks, then the
            // length-change check. Each stage stops Apply on failure before anything is sent.
            if (!DoValidation(this.CustomWiegand_Validation))
            {
                return;
            }
            if (!UserFieldParityFieldValidations())
            {
                return;
            }

            // A changed overall length always stops this Apply, even when the user confirms. The
            // user must press Apply again with the cleared or restored values.
            if (IsWiegandLengthChanged())
            {
                return;
            }
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                // Returns true only when the UI converts and validates. The dialog then closes
                // after the format is handed to AddCustomWiegandInfo.
                bool isMsgDisplayed = ApplyCustomWiegandChanges();
                if (isMsgDisplayed)
                    this.Close();
            }
            catch (WiegandException exCustomWiegandOnWACS)
            {
                // Device-side validation failures are shown to the user here. The Yes/No answer is
                // not read.
                MessageBox.Show(exCustomWiegandOnWACS.Message, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// To handle Cancel button. which closes the screen
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the ParitySelection window
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnParity_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            uint[] maskArray;
            // The button's Tag is the row item through the cell template's Tag="{Binding}".
            AddEditCustomWiegandParityField editingParityField = (AddEditCustomWiegandParityField)((Button)sender).Tag;
            // The parity dialog gets a one-element copy of the row, so the row is not changed if
            // the dialog is cancelled.
            AddEditCustomWiegandParityField[] viewProperties = new AddEditCustomWiegandParityField[1];
            viewProperties[0] = new AddEditCustomWiegandParityField();
            viewProperties[0].BitPosition = editingParityField.BitPosition;
            viewProperties[0].ParityMask = editingParityField.ParityMask;
            viewProperties[0].ParityMaskString = editingParityField.ParityMaskString;
            viewProperties[0].ParityType = editingParityField.ParityType;

            // The dialog needs the overall bit length to size the mask, so it does not open while
            // the Length box is empty or not a number.
            uint wiegandLength;
            if (!uint.TryParse(this.txtLength.Text, out wiegandLength))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                return;
            }
            WiegandParityBits wpB = new WiegandParityBits(wiegandLength, editingParityField.ParityMask, viewProperties);
            // The owner is the application's first window, not this dialog.
            wpB.Owner = Application.Current.Windows[0];
            wpB.ShowDialog();

            GeneralMethods.CursorAnimation(CusorState.Normal);

            if (wpB.DialogResult == true)
            {
                maskArray = wpB.GetParityArray();

                //// Fill parity mask control with hex value
                LargeInteger hexString = new LargeInteger();
                // The mask's uint words are wrapped in a LargeInteger only to produce the hex text
                // shown in the Parity Mask column.
                hexString.Data = maskArray;

                // The CommandParameter is bound to the ancestor ListViewItem. The row is selected
                // through it so that IndexOf below finds this row.
                if (((ListViewItem)((Button)sender).CommandParameter).GetType() != typeof(ListViewItem))
                {
                    return;
                }
                ((ListViewItem)((Button)sender).CommandParameter).IsSelected = true;

                // Locate the row by the selected item, which the IsSelected line just set.
                int indexVal = addEditCustomWiegandParityFieldList.IndexOf((AddEditCustomWiegandParityField)lstParityBit.SelectedItem);

                AddEditCustomWiegandParityField customWiegandParityFieldObj = new AddEditCustomWiegandParityField();
                customWiegandParityFieldObj.BitPosition = editingParityField.BitPosition;
                customWiegandParityFieldObj.ParityType = editingParityField.ParityType;
                customWiegandParityFieldObj.ParityMask = maskArray;
                customWiegandParityFieldObj.ParityMaskString = hexString.ToHexString();
                // The row is replaced with a new object rather than changed in place, so the
                // ObservableCollection raises a Replace and the row redraws with the new mask
                // text.
                addEditCustomWiegandParityFieldList[indexVal] = customWiegandParityFieldObj;
                this.lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
                this.lstParityBit.Refresh();

                ((ListViewItem)((Button)sender).CommandParameter).IsSelected = false;
                this.btnAddParityBit.Focus();
            }
        }

        /// <summary>
        /// To read the wacs data and display the custom wiegand on UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            // Reading from the button shows an error box when the slot is empty. A read caused by
            // a selection change clears the UI without a message.
            ReadWiegandFromDeviceAndFile(true);
        }

        /// <summary>
        /// Used to export the custom wiegand to xml file
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnExportWeigand_Click(object sender, RoutedEventArgs e)
        {
            // Export runs the same field and row validation as Apply, but not the length-change
            // check.
            if (!DoValidation(this.CustomWiegand_Validation))
            {
                return;
            }
            if (!UserFieldParityFieldValidations())
            {
                return;
            }
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                // GetCustomWiegandInfoFromUI also runs WiegandValidator, so only a format that
                // passes validation is written.
                if (this.GetCustomWiegandInfoFromUI())
                {
                    if (m_CustomWiegandInfo != null)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The format is serialized to memory first, then loaded into an
                        // XmlDocument and saved, so nothing is written if serialization fails.
                        XmlSerializer ser = new XmlSerializer(m_CustomWiegandInfo.GetType());
                        using (System.IO.MemoryStream memStrm = new System.IO.MemoryStream())
                        {
                            ser.Serialize(memStrm, m_CustomWiegandInfo);
                            memStrm.Position = 0;
                            xmlDoc.Load(memStrm);

                            System.Windows.Forms.SaveFileDialog saveXmlFile = new System.Windows.Forms.SaveFileDialog();
                            saveXmlFile.Filter = "XML XML|*.xml";
                            // The dialog result is not checked. A cancelled dialog leaves FileName
                            // empty, and the check below then skips the save.
                            saveXmlFile.ShowDialog();
                            if (!String.IsNullOrEmpty(saveXmlFile.FileName))
                            {
                                xmlDoc.Save(saveXmlFile.FileName);
                            }
                        }
                    }
                }
            }
            catch (WiegandException exCustomWiegandOnWACS)
            {
                MessageBox.Show(exCustomWiegandOnWACS.Message, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// To import the custom wiegand xml file and display in the UI
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void btnImportWeigand_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openXmlFile = new System.Windows.Forms.OpenFileDialog();
                // Same filter as Export, so exported files can be picked here.
                openXmlFile.Filter = "XML XML|*.xml";
                openXmlFile.ShowDialog();
                // If name is null, then user cancelled the screen.
                if (!String.IsNullOrEmpty(openXmlFile.FileName))
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);

                    // The working copy is replaced before deserializing. If the file fails to
                    // load, the UI still shows the previous values while m_CustomWiegandInfo holds
                    // an empty format.
                    m_CustomWiegandInfo = new CustomWiegandInfo();

                    System.IO.TextReader reader = new System.IO.StreamReader(openXmlFile.FileName);
                    XmlSerializer deserializer = new XmlSerializer(typeof(CustomWiegandInfo));
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are prohibited and there is no resolver, so the imported file cannot
                    // pull in external entities or other files.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(reader, readerSettings))
                    {
                        // A file that is not a custom Wiegand XML fails here with an
                        // InvalidOperationException, which is shown below.
                        m_CustomWiegandInfo = (CustomWiegandInfo)deserializer.Deserialize(xmlReader);
                    }
                    reader.Close();

                    // Imported values go to the UI only. Nothing is sent to the device until
                    // Apply.
                    SetCustomWieganInfoToUI();
                }
            }
            catch (WiegandException exCustomWiegandOnWACS)
            {
                MessageBox.Show(exCustomWiegandOnWACS.Message, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// To read the custmwiegand data from wacs and display it in the UI
        /// It gets called on selection change
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void cmb_InputFormat_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Loads the format first, then sets the buttons from the selected entry.
            // mSelectedWiegandIOFormat is assigned inside ReadWiegandFromDeviceAndFile.
            ReadWiegandFromDeviceAndFile(false);

            switch (mSelectedWiegandIOFormat.InputFormatType)
            {
                case WiegandInputFormat.STANDARD_26:
                case WiegandInputFormat.APPOLO_44:
                case WiegandInputFormat.NORTHERN_34:
                case WiegandInputFormat.NORTHERN_NO_PARITY_34:
                case WiegandInputFormat.ADEMCO_34:
                case WiegandInputFormat.HID_CORPORATE_35:
                case WiegandInputFormat.HID_37:
                    // Predefined formats can be read and exported but cannot be imported or
                    // applied, because AddCustomWiegandInfo returns without writing for them.
                    btnImport.IsEnabled = false;
                    btnApply.IsEnabled = false;
                    btnRead.IsEnabled = true;
                    btnExport.IsEnabled = true;
                    break;

                case WiegandInputFormat.CUSTOM0:
                case WiegandInputFormat.CUSTOM1:
                case WiegandInputFormat.CUSTOM2:
                case WiegandInputFormat.CUSTOM3:
                case WiegandInputFormat.CUSTOM4:
                case WiegandInputFormat.CUSTOM5:
                case WiegandInputFormat.CUSTOM6:
                case WiegandInputFormat.CUSTOM7:
                    // Only the eight custom slots can be imported and written to the device.
                    btnImport.IsEnabled = true;
                    btnApply.IsEnabled = true;
                    btnRead.IsEnabled = true;
                    btnExport.IsEnabled = true;
                    break;
                case WiegandInputFormat.NONE:
                    // NONE only clears the UI. Export is still enabled so the cleared or
                    // hand-entered format can be saved.
                    btnImport.IsEnabled = false;
                    btnApply.IsEnabled = false;
                    btnRead.IsEnabled = false;
                    btnExport.IsEnabled = true;
                    break;
                default:
                    // Any other format, such as one not listed in these cases, disables every
                    // action.
                    btnExport.IsEnabled = false;
                    btnImport.IsEnabled = false;
                    btnRead.IsEnabled = false;
                    btnApply.IsEnabled = false;
                    break;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// To clear all the UI and all the values associated with it
        /// </summary>
        private void ClearUI()
        {
            // Resets the working copy and both grids to an empty format. Any exception here is
            // swallowed, so the UI may be left partly reset.
            try
            {
                m_CustomWiegandInfo = new CustomWiegandInfo();

                // The text boxes are set from the new object, so the defaults come from
                // CustomWiegandInfo's constructor.
                txtWIDLength.Text = m_CustomWiegandInfo.WiegandID.Length.ToString();
                txtWIDStartPosition.Text = m_CustomWiegandInfo.WiegandID.StartPosition.ToString();
                txtName.Text = m_CustomWiegandInfo.Name;
                txtLength.Text = m_CustomWiegandInfo.Length.ToString();
                // Rebinding is needed because m_CustomWiegandInfo now refers to a new object.
                grpCustWiegand.DataContext = this.m_CustomWiegandInfo;

                // New collections are created rather than cleared, so ItemsSource must be assigned
                // again to show them.
                addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
                this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
                this.lstUserField.Refresh();

                addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
                lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
                this.lstParityBit.Refresh();
            }
            catch (Exception)
            {
                //Silent catch
            }
        }

        /// <summary>
        /// To validate whether the controls within the screen got valid data
        /// </summary>
        /// <param name="validator"> Validator that holds rules to validate</param>
        /// <returns> true, the data is valid and in case of false,the data is invalid </returns>
        private bool DoValidation(ErrorProvider validator)
        {
            // Returns false when any rule under the given ErrorProvider fails.
            if (!validator.Validate())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// To select the current selected row in in list view.
        /// </summary>
        private void ListViewSelection()
        {
            if (this.lstUserField.SelectedItem != null)
            {
                // ContainerFromItem returns null if the row has not been generated yet. FindByName
                // then searches a null root and finds nothing.
                ListViewItem listViewItem = (ListViewItem)this.lstUserField.ItemContainerGenerator.ContainerFromItem(this.lstUserField.SelectedItem);
                TextBox txtObj = FindByName("txtuserFieldName", listViewItem) as TextBox;
                if (txtObj != null)
                {
                    // Focus is queued so it happens after the selection change has been laid out.
                    txtObj.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Func<bool>(txtObj.Focus));
                }
            }
        }

        /// <summary>
        /// To find the element byy name
        /// </summary>
        /// <param name="name"> name of the object</param>
        /// <param name="root"> Holds the object that needs to be searched</param>
        /// <returns> return the element</returns>
        private FrameworkElement FindByName(string name, FrameworkElement root)
        {
            // Depth-first search of the visual tree with an explicit stack. It returns the first
            // element with that Name. Children that are not FrameworkElements are skipped, along
            // with everything below them.
            Stack<FrameworkElement> tree = new Stack<FrameworkElement>();
            tree.Push(root);

            while (tree.Count > 0)
            {
                FrameworkElement current = tree.Pop();

                if (current != null)
                {
                    if (current.Name == name)
                    {
                        // Names inside a DataTemplate repeat on every row, so the search must
                        // start at that row's container.
                        return current;
                    }

                    int count = VisualTreeHelper.GetChildrenCount(current);
                    for (int i = 0; i < count; ++i)
                    {
                        DependencyObject child = VisualTreeHelper.GetChild(current, i);
                        if (child is FrameworkElement)
                        {
                            tree.Push((FrameworkElement)child);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// To make selection of row in parity list focusing the corresponding editing control.
        /// </summary>
        private void ParityListViewSelection()
        {
            if (this.lstParityBit.SelectedItem != null)
            {
                ListViewItem listViewItem = (ListViewItem)this.lstParityBit.ItemContainerGenerator.ContainerFromItem(this.lstParityBit.SelectedItem);
                // Focus goes to the bit-position box, the first editable column of a parity row.
                TextBox txtObj = FindByName("txtParityFiledBitPos", listViewItem) as TextBox;
                if (txtObj != null)
                {
                    txtObj.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Func<bool>(txtObj.Focus));
                }
            }
        }

        /// <summary>
        /// To selected the row in the List View
        /// </summary>
        /// <param name="textBoxObj"> the selected text box object</param>
        private void getParityFieldRow(TextBox textBoxObj)
        {
            // The text box's Tag is the row's bound item, so setting SelectedItem selects the row
            // that owns the cell.
            AddEditCustomWiegandParityField customWiegandParityFieldObj = (AddEditCustomWiegandParityField)textBoxObj.Tag;
            this.lstParityBit.SelectedItem = customWiegandParityFieldObj;
        }

        /// <summary>
        /// Check for only numbers is entered
        /// </summary>
        /// <param name="sender"> sends the control that raised the event. </param>
        /// <param name="e"> Further information about a key event is available using this parameter</param>
        private void chkIsNumeric(object sender, RoutedEventArgs e)
        {
            // Empty success and fail values are allowed. Only non-empty text must be digits only.
            if (((TextBox)sender).Text.Trim() != string.Empty)
            {
                System.Text.RegularExpressions.Regex numberPattern = new System.Text.RegularExpressions.Regex("^\\d+$");
                // bIsValid is true when the text is all digits.
                bool bIsValid = numberPattern.IsMatch(((TextBox)sender).Text, 0);
                if (!bIsValid)
                {
                    // Only the success and fail cells are marked. Any other sender is checked but
                    // never flagged.
                    if (((TextBox)sender).Name == "txtUserFiledSuccVal")
                    {
                        CustomValidationRule.InValidateControl((TextBox)sender, this.mResourceManager.GetString("TOOLTIP_USERFIELDSUCCVAL"));
                    }
                    else if (((TextBox)sender).Name == "txtUserFiledFailVal")
                    {
                        CustomValidationRule.InValidateControl((TextBox)sender, this.mResourceManager.GetString("TOOLTIP_USERFIELDFAILVAL"));
                    }
                }
            }
        }

        /// <summary>
        /// To check wether the data entered in the User Field and Parity Field control are valid
        /// </summary>
        /// <returns> true, it contains valid data and false, data in controls are invalid </returns>
        private bool UserFieldParityFieldValidations()
        {
            // Validations for User Field data
            System.Text.RegularExpressions.Regex numberPattern = new System.Text.RegularExpressions.Regex("^\\d+$");
            // bIsValid holds the result of the regex match, so true means the text is digits.
            bool bIsValid = true;
            bool bIsValidationSucceeded = true;
            // Every check below returns at the first failing row. Later rows are not checked.
            for (int i = 0; i < addEditCustomWiegandUserFieldList.Count; i++)
            {
                // The cells are read from the generated rows, not from the bound items. A row
                // whose container is null is skipped, and so is a cell that cannot be found.
                ListViewItem listViewItem = (ListViewItem)this.lstUserField.ItemContainerGenerator.ContainerFromIndex(i);
                TextBox txtObjSuccVal = FindByName("txtUserFiledSuccVal", listViewItem) as TextBox;
                TextBox txtObjFailVal = FindByName("txtUserFiledFailVal", listViewItem) as TextBox;
                TextBox txtObjStartPos = FindByName("txtuserFiledStartPos", listViewItem) as TextBox;
                TextBox txtObjLength = FindByName("txtUserFiledLength", listViewItem) as TextBox;
                // Success and fail values may be empty. If set, they must be digits only.
                if (txtObjSuccVal != null && txtObjSuccVal.Text != string.Empty)
                {
                    bIsValid = numberPattern.IsMatch(txtObjSuccVal.Text, 0);
                    if (!bIsValid)
                    {
                        bIsValidationSucceeded = false;
                        return false;
                    }
                }

                if (txtObjFailVal != null && txtObjFailVal.Text != string.Empty)
                {
                    bIsValid = numberPattern.IsMatch(txtObjFailVal.Text, 0);
                    if (!bIsValid)
                    {
                        bIsValidationSucceeded = false;
                        return false;
                    }
                }

                if (txtObjStartPos != null)
                {
                    bIsValid = numberPattern.IsMatch(txtObjStartPos.Text, 0);
                    // Start position must be digits in the range 0..512. The digit check runs
                    // before Convert.ToInt32, so the conversion does not get non-digit text. A
                    // long run of digits can still overflow Int32 and throw.
                    if (!bIsValid || txtObjStartPos.Text == string.Empty || Convert.ToInt32(txtObjStartPos.Text) < 0 || Convert.ToInt32(txtObjStartPos.Text) > 512)
                    {
                        bIsValidationSucceeded = false;
                        return false;
                    }
                }

                if (txtObjLength != null)
                {
                    bIsValid = numberPattern.IsMatch(txtObjLength.Text, 0);
                    if (!bIsValid || txtObjLength.Text == string.Empty)
                    {
                        bIsValidationSucceeded = false;
                        return false;
                    }

                    // TO show validation tooltip
                    if (Convert.ToInt32(txtObjLength.Text) < 1 || Convert.ToInt32(txtObjLength.Text) > 512)
                    {
                        CustomValidationRule.InValidateControl(txtObjLength, this.mResourceManager.GetString("TOOLTIP_INVALIDLENGTH"));
                        bIsValidationSucceeded = false;
                        return false;
                    }
                }
            }

            // Validation for parity field data.
            for (int i = 0; i < addEditCustomWiegandParityFieldList.Count; i++)
            {
                ListViewItem listViewItem = (ListViewItem)this.lstParityBit.ItemContainerGenerator.ContainerFromIndex(i);
                TextBox txtObjParityPos = FindByName("txtParityFiledBitPos", listViewItem) as TextBox;

                if (txtObjParityPos != null)
                {
                    bIsValid = numberPattern.IsMatch(txtObjParityPos.Text, 0);
                    if (!bIsValid || txtObjParityPos.Text == string.Empty || Convert.ToInt32(txtObjParityPos.Text) < 0 || Convert.ToInt32(txtObjParityPos.Text) > 512)
                    {
                        bIsValidationSucceeded = false;
                        return false;
                    }
                }
            }

            // Every failure above has already returned, so this point is reached only on success.
            if (bIsValidationSucceeded)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To add new field and select that added row in the list view
        /// </summary>
        private void AddUserField()
        {
            // This UserField is not used. The grid row is the AddEditCustomWiegandUserField below.
            UserField userFieldsObj = new UserField();
            AddEditCustomWiegandUserField lviUserFieldObj = new AddEditCustomWiegandUserField();
            addEditCustomWiegandUserFieldList.Add(lviUserFieldObj);
            // ItemsSource is assigned again because other methods may have replaced the
            // collection.
            this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            this.lstUserField.Refresh();
            this.lstUserField.SelectedIndex = addEditCustomWiegandUserFieldList.Count - 1;
            ListViewSelection();
        }

        /// <summary>
        /// To get the row from the list view, where event has been raised.
        /// </summary>
        /// <param name="textBoxObj"> Textbox for which event has raised </param>
        private void getUserFieldRow(TextBox textBoxObj)
        {
            // Same Tag-to-row lookup as getParityFieldRow, for user-field cells.
            AddEditCustomWiegandUserField customWiegandUserFieldObj = (AddEditCustomWiegandUserField)textBoxObj.Tag;
            this.lstUserField.SelectedItem = customWiegandUserFieldObj;
        }

        /// <summary>
        /// To check whether the user entered wiegand length is breaking the rule or not.
        /// </summary>
        /// <returns>returns true, Intended to change wiegand length. And returns false for no changes done</returns>
        private bool IsWiegandLengthChanged()
        {
            // m_ParityLength holds the Length last checked here. While it is 0, the first Apply
            // only records the value and never counts as a change.
            bool bLengthChanged = false;

            if (this.txtLength.Text != string.Empty)
            {
                // Determine whether wiegand length changed.
                if (Convert.ToUInt32(this.txtLength.Text) != m_ParityLength && m_ParityLength > 0)
                {
                    // Determine whether the length is not zero. (Before changing wiegand length, this should be zero)
                    if (this.txtWIDLength.Text != "0" || this.txtWIDStartPosition.Text != "0" || !string.IsNullOrEmpty(this.txtFailValue.Text) || addEditCustomWiegandParityFieldList.Count > 0 || addEditCustomWiegandUserFieldList.Count > 0)
                    {
                        MessageBoxResult mboxResult = MessageBox.Show(this.mResourceManager.GetString("WARNMSG_FORWIEGANDLENGTH"),
                                           this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (mboxResult == MessageBoxResult.Yes)
                        {
                            // Yes clears every part that depends on the old length. The new length
                            // then stays.
                            this.txtWIDLength.Text = "0";
                            this.txtWIDStartPosition.Text = "0";
                            this.txtFailValue.Text = null;
                            addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
                            addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
                            lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
                            this.lstParityBit.Refresh();
                            this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
                            this.lstUserField.Refresh();
                        }
                        else
                        {
                            // No restores the previous length. The check below then records the
                            // old value again.
                            this.txtLength.Text = m_ParityLength.ToString();
                        }
                    }
                    // Apply stops whenever the length changed, whether or not the user was asked
                    // or answered Yes.
                    bLengthChanged = true;
                }

                // Recording the lenght length that user changes.
                m_ParityLength = Convert.ToUInt32(this.txtLength.Text);
            }
            return bLengthChanged;
        }

        /// <summary>
        /// To apply the custom wiegand changes to the device
        /// </summary>
        /// <returns> true, the changes applied and the screen closed and
        ///         false, the user entered invalid values and validation failed</returns>
        private bool ApplyCustomWiegandChanges()
        {
            // If already is there for the same name, then overwrite that.
            if (GetCustomWiegandInfoFromUI())
            {
                // The converted and validated format is passed to AddCustomWiegandInfo, which
                // writes it to the selected slot.
                AddCustomWiegandInfo();
                return true;
            }
            return false;
        }

        /// <summary>
        /// To get the information in the UI into the object
        /// </summary>
        /// <returns>
        ///         true, results in success removal of wiegand and
        ///         false, results in exception and display the error message to the user
        /// </returns>
        private bool GetCustomWiegandInfoFromUI()
        {
            CustomWiegandID customWiegandIDObj = new CustomWiegandID();

            // The ID fail value defaults to a LargeInteger of 0 when the box is empty.
            LargeInteger objLargeInt = new LargeInteger(0);
            if (txtFailValue.Text != string.Empty)
            {
                // To validate fail value is positive number short and there can be match with 4bytes failvalues.
                try
                {
                    objLargeInt = LargeInteger.Parse(txtFailValue.Text);
                }
                catch
                {
                    // Display Tooltip with error message.
                    CustomValidationRule.InValidateControl(txtFailValue, this.mResourceManager.GetString("TOOLTIP_REQUIRED_NUMERIC"));
                    // An unparsable fail value stops the conversion before any field of
                    // m_CustomWiegandInfo is changed.
                    return false;
                }

                System.Windows.Controls.Validation.ClearInvalid(txtFailValue.GetBindingExpression(TextBox.TextProperty));
            }

            customWiegandIDObj.FailValue = objLargeInt.Data;
            customWiegandIDObj.StartPosition = Convert.ToUInt32(this.txtWIDStartPosition.Text);
            customWiegandIDObj.Length = Convert.ToUInt32(this.txtWIDLength.Text);

            // From here on m_CustomWiegandInfo is changed in place. A later validation failure
            // leaves it partly rebuilt.
            m_CustomWiegandInfo.WiegandID = customWiegandIDObj;

            // Wiegand User fields
            List<UserField> userFieldsList = new List<UserField>();

            // Add the Edit User fields entered into the wiegand property
            foreach (AddEditCustomWiegandUserField lviUserFiledObj in this.addEditCustomWiegandUserFieldList)
            {
                UserField userFieldObj = new UserField();
                userFieldObj.Name = lviUserFiledObj.Name;
                userFieldObj.Length = lviUserFiledObj.Length;
                userFieldObj.StartPosition = lviUserFiledObj.StartPosition;
                // For an empty success or fail value, the row text is set to "0" but userFieldObj
                // keeps its default value array. A non-empty value goes through
                // LargeInteger.Parse, which is not guarded here.
                if (lviUserFiledObj.SuccessValue != string.Empty)
                {
                    objLargeInt = LargeInteger.Parse(lviUserFiledObj.SuccessValue);
                    userFieldObj.SuccessValue = objLargeInt.Data;
                }
                else
                {
                    lviUserFiledObj.SuccessValue = "0";
                }

                if (lviUserFiledObj.FailValue != string.Empty)
                {
                    objLargeInt = LargeInteger.Parse(lviUserFiledObj.FailValue);
                    userFieldObj.FailedValue = objLargeInt.Data;
                }
                else
                {
                    lviUserFiledObj.FailValue = "0";
                }

                userFieldsList.Add(userFieldObj);
            }

            m_CustomWiegandInfo.UserFields = userFieldsList;

            // Wiegand parity fields
            List<ParityField> parityFieldsList = new List<ParityField>();

            // Add the Add/Edit parity fields entered into the wiegand property
            foreach (AddEditCustomWiegandParityField editwiegandParityFieldObj in this.addEditCustomWiegandParityFieldList)
            {
                ParityField wiegandParityFieldObj = new ParityField();
                wiegandParityFieldObj.BitPosition = editwiegandParityFieldObj.BitPosition;
                // The row stores the parity type as a uint. It is cast back through int to the
                // ParityType enum.
                wiegandParityFieldObj.ParityType = (ParityType)(int)editwiegandParityFieldObj.ParityType;
                // The mask array is shared with the row, not copied.
                wiegandParityFieldObj.ParityMask = editwiegandParityFieldObj.ParityMask;
                parityFieldsList.Add(wiegandParityFieldObj);
            }

            m_CustomWiegandInfo.ParityFields = parityFieldsList;

            // Validate the wiegand info entered
            try
            {
                // The validator reports problems by throwing WiegandException. The Reason selects
                // which control gets the tooltip.
                WiegandValidator.Validate(m_CustomWiegandInfo, true);
                return true;
            }
            catch (WiegandException wiegandExcep)
            {
                switch (wiegandExcep.Reason)
                {
                    case WiegandError.InvalidWiegandIDFailValue:
                        // errorType 3 marks a single named control on the window. 1 marks a
                        // user-field row and 2 marks a parity row, each found from the exception
                        // Detail.
                        ShowClientValidation(wiegandExcep, 3, "txtFailValue", this.mResourceManager.GetString("TOOLTIP_INVALIDWIEGANDID"));
                        break;

                    case WiegandError.DuplicateName:
                        // Focus is queued so the tooltip shows on the focused name box.
                        this.txtName.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Func<bool>(txtName.Focus));
                        CustomValidationRule.InValidateControl(txtName, wiegandExcep.Message);
                        break;

                    case WiegandError.UserFieldNameExceedLimit:
                        ShowClientValidation(wiegandExcep, 1, "txtuserFieldName", this.mResourceManager.GetString("TOOLTIP_USERFIELDNAME"));
                        break;

                    case WiegandError.InvalidUserFieldRange:
                        ShowClientValidation(wiegandExcep, 1, "txtuserFiledStartPos", this.mResourceManager.GetString("TOOLTIP_INVALIDUSERFIELDRANGE"));
                        break;

                    case WiegandError.InvalidUserFieldsStartPosition:
                        ShowClientValidation(wiegandExcep, 1, "txtuserFiledStartPos", this.mResourceManager.GetString("TOOLTIP_INVALIDSTARTPOSITION"));
                        break;

                    case WiegandError.UserFieldOverlapWithWiegandId:
                        ShowClientValidation(wiegandExcep, 1, "txtuserFiledStartPos", this.mResourceManager.GetString("TOOLTIP_USERFIELDSTARTPOS2"));
                        break;

                    case WiegandError.InvalidUserFieldLength:
                        ShowClientValidation(wiegandExcep, 1, "txtUserFiledLength", this.mResourceManager.GetString("TOOLTIP_INVALIDLENGTH"));
                        break;
                    case WiegandError.UserFieldsLengthExceedWiegandLength:
                        ShowClientValidation(wiegandExcep, 1, "txtUserFiledLength", this.mResourceManager.GetString("TOOLTIP_USERFIELDSLENGTHEXCEEDWIEGANDLENGTH"));
                        break;

                    case WiegandError.InvalidUserFieldFailureValue:
                        ShowClientValidation(wiegandExcep, 1, "txtUserFiledFailVal", this.mResourceManager.GetString("TOOLTIP_USERFIELDFAILVAL"));
                        break;

                    case WiegandError.InvalidUserFieldSucessValue:
                        ShowClientValidation(wiegandExcep, 1, "txtUserFiledSuccVal", this.mResourceManager.GetString("TOOLTIP_USERFIELDSUCCVAL"));
                        break;

                    case WiegandError.InvalidParityBitPosition:
                    case WiegandError.ParityFieldExceedWiegandLength:
                        ShowClientValidation(wiegandExcep, 2, "txtParityFiledBitPos", this.mResourceManager.GetString("TOOLTIP_PARITYFIELDBITPOS"));
                        break;

                    case WiegandError.ParityBitUsedInMasking:
                        ShowClientValidation(wiegandExcep, 2, "txtParityFiledBitPos", this.mResourceManager.GetString("TOOLTIP_PARITYBITUSEDINMASK"));
                        break;

                    case WiegandError.InvalidParityMaskValue:
                        ShowClientValidation(wiegandExcep, 2, "txtParityMask", this.mResourceManager.GetString("TOOLTIP_PARITYMASKVALUE"));
                        break;

                    case WiegandError.DuplicateParityPosition:
                        ShowClientValidation(wiegandExcep, 2, "txtParityFiledBitPos", this.mResourceManager.GetString("TOOLTIP_DUPLICATEPARITYPOSITION"));
                        break;
                    // These errors have no single control to mark, so a message box is shown
                    // instead.
                    case WiegandError.CustomWiegandParameterIsMissing:
                        MessageBox.Show(this.mResourceManager.GetString("ERRMSG_NULLCUSTWIEGINFO"), this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    case WiegandError.WiegandNameIsMissing:
                        ShowClientValidation(wiegandExcep, 3, "txtName", this.mResourceManager.GetString("TOOLTIP_WIEGANDNAMEISMISSING"));
                        break;
                    case WiegandError.WiegandNameLengthExceedLimit:
                        MessageBox.Show(this.mResourceManager.GetString("ERRMSG_WIEGANDNAMEEXCEEDLMT"), this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    case WiegandError.InvalidCustomWiegandLength:
                        ShowClientValidation(wiegandExcep, 3, "txtLength", this.mResourceManager.GetString("TOOLTIP_INVALIDCUSTOMWIEGANDLENGTH"));
                        break;
                    case WiegandError.InvalidIDStartPosition:
                        ShowClientValidation(wiegandExcep, 3, "txtWIDStartPosition", this.mResourceManager.GetString("TOOLTIP_INVALIDIDSTARTPOSITION"));
                        break;
                    case WiegandError.InvalidWiegandIdLength:
                        ShowClientValidation(wiegandExcep, 3, "txtWIDLength", this.mResourceManager.GetString("TOOLTIP_INVALIDCUSTWIEGANDIDLENGTH"));
                        break;
                    default:
                        MessageBox.Show(wiegandExcep.Message, this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                }
                // Every validation failure returns false, so Apply and Export stop.
                return false;
            }
        }

        /// <summary>
        /// To Add / Save the custom wiegand info
        /// </summary>
        private void AddCustomWiegandInfo()
        {
            //// Wiegand id like wiegand.custom_format_slot0, wiegand.custom_format_slot1.
            string WiegandID = "wiegand.custom_format_slot0";
            //// formated output string needed for the device, please refer "Wiegand_Format_Q6 0.3 Copies.doc" for more details

            // Wiegand slot number
            switch (mSelectedWiegandIOFormat.InputFormatType)
            {
                // Only the eight custom entries have a device slot. Any other format returns
                // without writing anything.
                case WiegandInputFormat.NONE:
                    return;
                case WiegandInputFormat.STANDARD_26:
                case WiegandInputFormat.APPOLO_44:
                case WiegandInputFormat.NORTHERN_34:
                case WiegandInputFormat.NORTHERN_NO_PARITY_34:
                case WiegandInputFormat.ADEMCO_34:
                case WiegandInputFormat.HID_CORPORATE_35:
                case WiegandInputFormat.HID_37:
                    return;
                case WiegandInputFormat.CUSTOM0:
                    // ID is the slot index 0..7. It is written as the first field of the device
                    // string.
                    m_CustomWiegandInfo.ID = 0;
                    WiegandID = "wiegand.custom_format_slot0";
                    break;
                case WiegandInputFormat.CUSTOM1:
                    m_CustomWiegandInfo.ID = 1;
                    WiegandID = "wiegand.custom_format_slot1";
                    break;
                case WiegandInputFormat.CUSTOM2:
                    m_CustomWiegandInfo.ID = 2;
                    WiegandID = "wiegand.custom_format_slot2";
                    break;
                case WiegandInputFormat.CUSTOM3:
                    m_CustomWiegandInfo.ID = 3;
                    WiegandID = "wiegand.custom_format_slot3";
                    break;
                case WiegandInputFormat.CUSTOM4:
                    m_CustomWiegandInfo.ID = 4;
                    WiegandID = "wiegand.custom_format_slot4";
                    break;
                case WiegandInputFormat.CUSTOM5:
                    m_CustomWiegandInfo.ID = 5;
                    WiegandID = "wiegand.custom_format_slot5";
                    break;
                case WiegandInputFormat.CUSTOM6:
                    m_CustomWiegandInfo.ID = 6;
                    WiegandID = "wiegand.custom_format_slot6";
                    break;
                case WiegandInputFormat.CUSTOM7:
                    m_CustomWiegandInfo.ID = 7;
                    WiegandID = "wiegand.custom_format_slot7";
                    break;
                default:
                    return;
            }

            // Custom wiages ID
            string SlotID = string.Empty;
            // Each numeric field below follows the same pattern. The hex text is split into
            // two-character pairs and their order is reversed. For example "1A2B3C4D" becomes
            // "4D3C2B1A", low byte first. The last two characters of the result are then dropped.
            // These are the first two characters of ToHexString's output.
            LargeInteger objLargeInt = new LargeInteger(m_CustomWiegandInfo.ID);
            string strHex = objLargeInt.ToHexString();
            char[] edit = strHex.ToArray();
            char[] convertedHex = new char[edit.Length];
            int i = edit.Length - 1; int j = 0;
            while (i >= 0)
            {
                // edit[i - 1] needs an even length. A ToHexString result with an odd number of
                // characters would reach edit[-1] and throw.
                convertedHex[j] = edit[i - 1]; convertedHex[j + 1] = edit[i];
                i -= 2; j += 2;
            }

            for (int itr = 0; itr < convertedHex.Length - 2; itr++)
            {
                SlotID += convertedHex[itr].ToString();
            }

            // Custom wiages Name
            string CustomName = string.Empty;
            // The name field is 32 characters wide. Each character adds two hex digits and every
            // missing character adds "00". For example a 10-character name gets 22 "00" pairs, for
            // 64 hex digits in total. The reader takes exactly 64 hex digits at offset 8.
            int CustomNameLength = m_CustomWiegandInfo.Name.ToCharArray().Count();
            int maxLen = 32;
            int NameLengthDiff = maxLen - CustomNameLength;
            foreach (var value in m_CustomWiegandInfo.Name.ToCharArray())
            {
                objLargeInt = new LargeInteger(value);
                // Each character's hex text is cut to its last digits with leading zeros trimmed.
                // The result is two hex digits per character only when the character code is in
                // the two-digit range.
                CustomName += objLargeInt.ToHexString().Substring(2).TrimStart('0');
            }

            for (int itr = 0; itr < NameLengthDiff; itr++)
            {
                CustomName += "00";
            }

            // Custom wiages Weigand Length
            string CustomLength = string.Empty;
            objLargeInt = new LargeInteger(m_CustomWiegandInfo.Length);
            strHex = objLargeInt.ToHexString();
            edit = strHex.ToArray();
            convertedHex = new char[edit.Length];
            i = edit.Length - 1;
            j = 0;
            while (i >= 0)
            {
                convertedHex[j] = edit[i - 1];
                convertedHex[j + 1] = edit[i];
                i -= 2;
                j += 2;
            }

            for (int itr = 0; itr < convertedHex.Length - 2; itr++)
            {
                CustomLength += convertedHex[itr].ToString();
            }

            // Custom wiages Weigand ID Start
            string CustomIDStart = string.Empty;
            objLargeInt = new LargeInteger(m_CustomWiegandInfo.WiegandID.StartPosition);
            strHex = objLargeInt.ToHexString();
            edit = strHex.ToArray();
            convertedHex = new char[edit.Length];
            i = edit.Length - 1;
            j = 0;
            while (i >= 0)
            {
                convertedHex[j] = edit[i - 1];
                convertedHex[j + 1] = edit[i];
                i -= 2;
                j += 2;
            }

            for (int itr = 0; itr < convertedHex.Length - 2; itr++)
            {
                CustomIDStart += convertedHex[itr].ToString();
            }

            // Custom wiages Weigand ID Length
            string CustomIDLength = string.Empty;
            objLargeInt = new LargeInteger(m_CustomWiegandInfo.WiegandID.Length);
            strHex = objLargeInt.ToHexString();
            edit = strHex.ToArray();
            convertedHex = new char[edit.Length];
            i = edit.Length - 1;
            j = 0;
            while (i >= 0)
            {
                convertedHex[j] = edit[i - 1];
                convertedHex[j + 1] = edit[i];
                i -= 2;
                j += 2;
            }

            for (int itr = 0; itr < convertedHex.Length - 2; itr++)
            {
                CustomIDLength += convertedHex[itr].ToString();
            }

            // Custom wiages Reserved
            string CustomReserved = string.Empty;
            // The reserved block holds the ID fail value in one dword per started 32 bits of ID
            // length, padded with leading zero dwords like a user field's fail value. For example
            // an ID length of 24 gives 1 dword and 40 gives 2. The reader skips the same number of
            // dwords.
            for (int itr = 0; itr < Math.Ceiling((float)m_CustomWiegandInfo.WiegandID.Length / 32) - m_CustomWiegandInfo.WiegandID.FailValue.Length; itr++)
            {
                CustomReserved += "00000000";
            }
            for (int itr = m_CustomWiegandInfo.WiegandID.FailValue.Length - 1; itr >= 0; itr--)
            {
                CustomReserved += GetStringValueFromWiegandString(new LargeInteger(m_CustomWiegandInfo.WiegandID.FailValue[itr]).ToHexString(), 2, 8);
            }

            // Custom wiages Reserved2
            string CustomReserved2 = "00000000";

            // Custom wiages Reserved3
            string CustomReserved3 = "00000000";

            // Custom wiages User Field Count
            string CustomUserFiledCount = string.Empty;
            objLargeInt = new LargeInteger(m_CustomWiegandInfo.UserFields.Count);
            strHex = objLargeInt.ToHexString();
            edit = strHex.ToArray();
            convertedHex = new char[edit.Length];
            i = edit.Length - 1;
            j = 0;
            while (i >= 0)
            {
                convertedHex[j] = edit[i - 1]; convertedHex[j + 1] = edit[i];
                i -= 2; j += 2;
            }

            for (int itr = 0; itr < convertedHex.Length - 2; itr++)
            {
                CustomUserFiledCount += convertedHex[itr].ToString();
            }

            // User field details
            string CustomUserFields = string.Empty;
            for (i = 0; i < m_CustomWiegandInfo.UserFields.Count; i++)
            {
                // User-field names are padded the same way to 16 characters, which is 32 hex
                // digits, matching the reader's 32-character slice.
                int UserFieldNameLength = m_CustomWiegandInfo.UserFields[i].Name.ToCharArray().Count();
                int userFieldMaxLen = 16;
                int UserFieldNameLengthDiff = userFieldMaxLen - UserFieldNameLength;
                foreach (var value in m_CustomWiegandInfo.UserFields[i].Name.ToCharArray())
                {
                    objLargeInt = new LargeInteger(value);
                    CustomUserFields += objLargeInt.ToHexString().Substring(2).TrimStart('0');
                }

                for (int itr = 0; itr < UserFieldNameLengthDiff; itr++)
                {
                    CustomUserFields += "00";
                }

                objLargeInt = new LargeInteger(m_CustomWiegandInfo.UserFields[i].StartPosition);
                strHex = objLargeInt.ToHexString();
                edit = strHex.ToArray();
                convertedHex = new char[edit.Length];
                int iterator = edit.Length - 1;
                int itr1 = 0;
                while (iterator >= 0)
                {
                    convertedHex[itr1] = edit[iterator - 1];
                    convertedHex[itr1 + 1] = edit[iterator];
                    iterator -= 2;
                    itr1 += 2;
                }

                for (iterator = 0; iterator < convertedHex.Length - 2; iterator++)
                {
                    CustomUserFields += convertedHex[iterator].ToString();
                }

                objLargeInt = new LargeInteger(m_CustomWiegandInfo.UserFields[i].Length);
                strHex = objLargeInt.ToHexString();
                edit = strHex.ToArray();
                convertedHex = new char[edit.Length];
                iterator = edit.Length - 1;
                itr1 = 0;
                while (iterator >= 0)
                {
                    convertedHex[itr1] = edit[iterator - 1];
                    convertedHex[itr1 + 1] = edit[iterator];
                    iterator -= 2;
                    itr1 += 2;
                }

                for (iterator = 0; iterator < convertedHex.Length - 2; iterator++)
                {
                    CustomUserFields += convertedHex[iterator].ToString();
                }

                // A user-field value takes ceil(field length / 32) dwords. For example a 40-bit
                // field uses 2. Missing high dwords are written first as zeros.
                int numberOfUserfieldDword = (int)Math.Ceiling((float)m_CustomWiegandInfo.UserFields[i].Length / 32);
                int successUserFieldCountDifference = numberOfUserfieldDword - m_CustomWiegandInfo.UserFields[i].SuccessValue.Length;
                for (int itr = 0; itr < successUserFieldCountDifference; itr++)
                {
                    CustomUserFields += "00000000";
                }

                // Value words are written from the highest index down, so the first dword read
                // back goes to the highest index.
                for (int itr = m_CustomWiegandInfo.UserFields[i].SuccessValue.Length - 1; itr >= 0; itr--)  // recorded like little endian
                {
                    objLargeInt = new LargeInteger(m_CustomWiegandInfo.UserFields[i].SuccessValue[itr]);
                    strHex = objLargeInt.ToHexString();
                    edit = strHex.ToArray();
                    convertedHex = new char[edit.Length];
                    iterator = edit.Length - 1;
                    itr1 = 0;
                    while (iterator >= 0)
                    {
                        convertedHex[itr1] = edit[iterator - 1];
                        convertedHex[itr1 + 1] = edit[iterator];
                        iterator -= 2;
                        itr1 += 2;
                    }

                    for (iterator = 0; iterator < convertedHex.Length - 2; iterator++)
                    {
                        CustomUserFields += convertedHex[iterator].ToString();
                    }
                }

                // Fail values use the same dword count and padding as success values.
                numberOfUserfieldDword = (int)Math.Ceiling((float)m_CustomWiegandInfo.UserFields[i].Length / 32);
                int failUserFieldCountDifference = numberOfUserfieldDword - m_CustomWiegandInfo.UserFields[i].FailedValue.Length;
                for (int itr = 0; itr < failUserFieldCountDifference; itr++)
                {
                    CustomUserFields += "00000000";
                }

                for (int itr = m_CustomWiegandInfo.UserFields[i].FailedValue.Length - 1; itr >= 0; itr--)
                {
                    objLargeInt = new LargeInteger(m_CustomWiegandInfo.UserFields[i].FailedValue[itr]);
                    strHex = objLargeInt.ToHexString();
                    edit = strHex.ToArray();
                    convertedHex = new char[edit.Length];
                    iterator = edit.Length - 1;
                    itr1 = 0;
                    while (iterator >= 0)
                    {
                        convertedHex[itr1] = edit[iterator - 1]; convertedHex[itr1 + 1] = edit[iterator];
                        iterator -= 2; itr1 += 2;
                    }

                    for (iterator = 0; iterator < convertedHex.Length - 2; iterator++)
                    {
                        CustomUserFields += convertedHex[iterator].ToString();
                    }
                }

                // Two zero dwords end each user field. The reader skips two dwords in the same
                // place.
                CustomUserFields += "00000000";
                CustomUserFields += "00000000";
            }

            // Custom wiages Parity Field Count
            string CustomParityFieldCount = string.Empty;
            objLargeInt = new LargeInteger(m_CustomWiegandInfo.ParityFields.Count);
            strHex = objLargeInt.ToHexString();
            edit = strHex.ToArray();
            convertedHex = new char[edit.Length];
            i = edit.Length - 1;
            j = 0;
            while (i >= 0)
            {
                convertedHex[j] = edit[i - 1];
                convertedHex[j + 1] = edit[i];
                i -= 2;
                j += 2;
            }

            for (int itr = 0; itr < convertedHex.Length - 2; itr++)
            {
                CustomParityFieldCount += convertedHex[itr].ToString();
            }

            // Parity field details
            string CustomParityFields = string.Empty;
            for (i = 0; i < m_CustomWiegandInfo.ParityFields.Count; i++)
            {
                objLargeInt = new LargeInteger(m_CustomWiegandInfo.ParityFields[i].BitPosition);
                strHex = objLargeInt.ToHexString();
                edit = strHex.ToArray();
                convertedHex = new char[edit.Length];
                j = edit.Length - 1;
                int itr1 = 0;
                while (j >= 0)
                {
                    convertedHex[itr1] = edit[j - 1];
                    convertedHex[itr1 + 1] = edit[j];
                    j -= 2;
                    itr1 += 2;
                }

                for (int iterator = 0; iterator < convertedHex.Length - 2; iterator++)
                {
                    CustomParityFields += convertedHex[iterator].ToString();
                }

                // Parity type is written as one dword: all zeros for odd, the other value for
                // anything else. The reader treats any non-zero word as even.
                if (m_CustomWiegandInfo.ParityFields[i].ParityType == ParityType.Odd)
                {
                    CustomParityFields += "00000000";
                }
                else
                {
                    CustomParityFields += "01000000";
                }

                // Each parity mask covers the whole format, so it takes ceil(format length / 32)
                // dwords. For example a 26-bit format uses 1 and a 37-bit format uses 2. Missing
                // high dwords are zero-padded.
                int numberOfParityFieldDword = (int)Math.Ceiling((float)m_CustomWiegandInfo.Length / 32);
                int ParityFieldCountDifference = numberOfParityFieldDword - m_CustomWiegandInfo.ParityFields[i].ParityMask.Length;
                for (int iterator = 0; iterator < ParityFieldCountDifference; iterator++)
                {
                    CustomParityFields += "00000000";
                }

                for (int iterator = m_CustomWiegandInfo.ParityFields[i].ParityMask.Length - 1; iterator >= 0; iterator--)
                {
                    objLargeInt = new LargeInteger(m_CustomWiegandInfo.ParityFields[i].ParityMask[iterator]);
                    strHex = objLargeInt.ToHexString();
                    edit = strHex.ToArray();
                    convertedHex = new char[edit.Length];
                    j = edit.Length - 1;
                    itr1 = 0;
                    while (j >= 0)
                    {
                        convertedHex[itr1] = edit[j - 1];
                        convertedHex[itr1 + 1] = edit[j];
                        j -= 2;
                        itr1 += 2;
                    }

                    for (int itr = 0; itr < convertedHex.Length - 2; itr++)
                    {
                        CustomParityFields += convertedHex[itr].ToString();
                    }
                }

                // One zero dword ends each parity field, matching the dword the reader skips.
                CustomParityFields += "00000000";
            }

            // The order of the parts is the device layout: slot ID, name, length, ID start, ID
            // length, reserved block, two reserved dwords, user-field count and fields, then
            // parity count and fields. ReadWiegandFromDeviceAndFile reads them back at these
            // offsets.
            string ConvertedWiegandInput = SlotID + CustomName + CustomLength + CustomIDStart + CustomIDLength +
                                          CustomReserved + CustomReserved2 + CustomReserved3 +
                                           CustomUserFiledCount + CustomUserFields +
                                          CustomParityFieldCount + CustomParityFields;

            // The whole format goes to the device as one hex string under the slot key.
            m_Device.SetConfig(WiegandID, ConvertedWiegandInput);
        }

        /// <summary>
        /// To convert the hex to ascii
        /// </summary>
        /// <param name="hexString">hex String which needs to be converted </param>
        /// <returns>converted ascii string</returns>
        private string ConvertHexToASCII(string hexString)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Takes two hex digits per character. The input length must be even, or Substring
            // throws on the last odd digit.
            for (int currentCount = 0; currentCount < hexString.Length; currentCount += 2)
            {
                string subString = hexString.Substring(currentCount, 2);
                stringBuilder.Append(Convert.ToChar(Convert.ToUInt32(subString, 16)));
            }

            string convertedString = stringBuilder.ToString();
            // Trailing and leading NUL characters come from the "00" padding and are removed here.
            // A NUL in the middle stays in the text.
            return convertedString.Trim('\0');
        }

        /// <summary>
        /// Show validation exception to user by providing tooltips.
        /// Difficult to write no of catch blocks if event raised in server,
        /// hence this function has been written to handle all the exceptions.
        /// </summary>
        /// <param name="e"> Exception object </param>
        /// <param name="errorType"> To hold whether the exception arises for user field or parity field</param>
        /// <param name="textBoxName"> Name of the textbox that validated </param>
        /// <param name="errorMsg"> Error messag to display</param>
        private void ShowClientValidation(WiegandException e, int errorType, string textBoxName, string errorMsg)
        {
            // Detail holds the failing UserField for errorType 1 and the failing ParityField for
            // errorType 2. Any other type in Detail makes the cast throw.
            object errorDetails = e.Detail;

            // To show the error message on text box that thrown Exception,
            // find that textbox, display error message
            if (errorType == 1)
            {
                // To show the error message for the User Fields
                UserField wiegandUserField = (UserField)errorDetails;

                for (int i = 0; i < addEditCustomWiegandUserFieldList.Count; i++)
                {
                    // The row is matched by start position, so every row with that start position
                    // is marked, not only the one that failed.
                    if (addEditCustomWiegandUserFieldList[i].StartPosition == wiegandUserField.StartPosition)
                    {
                        ListViewItem listViewItem = (ListViewItem)this.lstUserField.ItemContainerGenerator.ContainerFromIndex(i);
                        var txtObj = FindByName(textBoxName, listViewItem) as TextBox;
                        if (txtObj != null)
                        {
                            CustomValidationRule.InValidateControl(txtObj, errorMsg);
                        }
                    }
                }
            }
            else if (errorType == 2)
            {
                // To show the error message for the parity field.
                ParityField wiegandParityField = (ParityField)errorDetails;

                for (int i = 0; i < addEditCustomWiegandParityFieldList.Count; i++)
                {
                    // Parity rows are matched by bit position. Duplicate positions all get the
                    // tooltip.
                    if (addEditCustomWiegandParityFieldList[i].BitPosition == wiegandParityField.BitPosition)
                    {
                        ListViewItem listViewItem = (ListViewItem)this.lstParityBit.ItemContainerGenerator.ContainerFromIndex(i);
                        var txtObj = FindByName(textBoxName, listViewItem) as TextBox;

                        if (txtObj != null)
                        {
                            CustomValidationRule.InValidateControl(txtObj, errorMsg);
                        }
                    }
                }
            }
            else
            {
                // To show the error in other controls.
                TextBox textBox = (TextBox)this.FindName(textBoxName);
                if (textBox != null)
                {
                    textBox.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Func<bool>(textBox.Focus));
                    CustomValidationRule.InValidateControl(textBox, errorMsg);
                }
                else
                {
                    // This is coded for unknown validation issue condition..
                    MessageBox.Show(errorMsg, this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// To fill the wiegand combo box with the available wiegand formats
        /// </summary>
        private void FillWiegandIOFormatList()
        {
            try
            {
                List<WiegandInputFormatEntity> wiegandIOFormat = new List<WiegandInputFormatEntity>();

                // To get the wiegand format names from the enum and get the localized string from respective lang.
                foreach (string inputFormat in Enum.GetNames(typeof(WiegandInputFormat)))
                {
                    // CUSTOM slots are listed only when a device is present, because they are read
                    // from and written to the device.
                    if (m_Device != null || !inputFormat.StartsWith("CUSTOM"))
                    {
                        wiegandIOFormat.Add(new WiegandInputFormatEntity((WiegandInputFormat)Enum.Parse(typeof(WiegandInputFormat), inputFormat), mResourceManager.GetString(inputFormat)));
                    }
                }

                // removing auto detect...since we dont need this to show in controller config.
                wiegandIOFormat.Remove(wiegandIOFormat.Find(p => p.InputFormatType == WiegandInputFormat.AUTO_DETECT));
                // The TWIC and reserved formats of the shared enum have no template or slot here.
                wiegandIOFormat.RemoveAll(p => p.InputFormatType == WiegandInputFormat.TWIC_75 || p.InputFormatType == WiegandInputFormat.TWIC_200_BCD || p.InputFormatType == WiegandInputFormat.RESERVED_FOR_FUTURE);

                // If device is selected..
                if (m_Device != null)
                {
                    // Assigning appropriate UI names if they are not defined..
                    wiegandIOFormat.Remove(wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("NONE")));

                    // Each slot is read once here. An empty value renames its entry to the
                    // "undefined" text. These lookups assume each CUSTOM entry is present; a
                    // missing one gives null and the rename throws.
                    string deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot0");
                    WiegandInputFormatEntity custom0Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom0Entry.Description = mResourceManager.GetString("CUSTOM0_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot1");
                    WiegandInputFormatEntity custom1Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom1Entry.Description = mResourceManager.GetString("CUSTOM1_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot2");
                    WiegandInputFormatEntity custom2Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom2Entry.Description = mResourceManager.GetString("CUSTOM2_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot3");
                    WiegandInputFormatEntity custom3Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom3Entry.Description = mResourceManager.GetString("CUSTOM3_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot4");
                    WiegandInputFormatEntity custom4Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom4Entry.Description = mResourceManager.GetString("CUSTOM4_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot5");
                    WiegandInputFormatEntity custom5Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom5Entry.Description = mResourceManager.GetString("CUSTOM5_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot6");
                    WiegandInputFormatEntity custom6Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom6Entry.Description = mResourceManager.GetString("CUSTOM6_UNDEFINED");
                    }

                    deviceConfigValue = mControllerQuickConfigPlugin.GetDeviceKey(m_Device, "wiegand.custom_format_slot7");
                    WiegandInputFormatEntity custom7Entry = wiegandIOFormat.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
                    if (string.IsNullOrEmpty(deviceConfigValue))
                    {
                        custom7Entry.Description = mResourceManager.GetString("CUSTOM7_UNDEFINED");
                    }
                }

                WiegandIOFormatList = wiegandIOFormat;
            }
            catch (Exception exGetFormat)
            {
                // Rethrowing with "throw exGetFormat" resets the stack trace to this method.
                throw exGetFormat;
            }
        }

        private void ReadWiegandFromDeviceAndFile(bool IsCalledFromButton)
        {
            string WiegandID = "wiegand.custom_format_slot0";
            // The cast gives null when nothing is selected, and the switch below then throws.
            mSelectedWiegandIOFormat = cmb_InputFormat.SelectedItem as WiegandInputFormatEntity;
            ////formated output string needed for the device, please refer "Wiegand_Format_Q6 0.3 Copies.doc" for more details

            // Wiegand slot number
            switch (mSelectedWiegandIOFormat.InputFormatType)
            {
                case WiegandInputFormat.NONE:
                    // NONE has no slot or template, so the editor is only cleared.
                    this.ClearUI();
                    return;
                case WiegandInputFormat.STANDARD_26:
                case WiegandInputFormat.APPOLO_44:
                case WiegandInputFormat.NORTHERN_34:
                case WiegandInputFormat.NORTHERN_NO_PARITY_34:
                case WiegandInputFormat.ADEMCO_34:
                case WiegandInputFormat.HID_CORPORATE_35:
                case WiegandInputFormat.HID_37:
                    try
                    {
                        // Predefined formats load from template XML files. On any failure the UI
                        // is cleared and the selected index is shown in the message.
                        this.ReadPredefinedInputFormat(mSelectedWiegandIOFormat.InputFormatType);
                    }
                    catch (Exception)
                    {
                        ClearUI();
                        System.Windows.MessageBox.Show(string.Format(this.mResourceManager.GetString("ERRMSG_PREDEFINEDWIEGANDNOTFOUND"), this.cmb_InputFormat.SelectedIndex), this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    return;
                case WiegandInputFormat.CUSTOM0:
                    WiegandID = "wiegand.custom_format_slot0";
                    break;
                case WiegandInputFormat.CUSTOM1:
                    WiegandID = "wiegand.custom_format_slot1";
                    break;
                case WiegandInputFormat.CUSTOM2:
                    WiegandID = "wiegand.custom_format_slot2";
                    break;
                case WiegandInputFormat.CUSTOM3:
                    WiegandID = "wiegand.custom_format_slot3";
                    break;
                case WiegandInputFormat.CUSTOM4:
                    WiegandID = "wiegand.custom_format_slot4";
                    break;
                case WiegandInputFormat.CUSTOM5:
                    WiegandID = "wiegand.custom_format_slot5";
                    break;
                case WiegandInputFormat.CUSTOM6:
                    WiegandID = "wiegand.custom_format_slot6";
                    break;
                case WiegandInputFormat.CUSTOM7:
                    WiegandID = "wiegand.custom_format_slot7";
                    break;
            }

            // Without a device, every entry that reaches this point is a custom one, and CUSTOM
            // entries are listed only when a device exists.
            string retrievedString = m_Device.GetConfig(WiegandID);

            // An empty slot clears the UI. The message appears only for an explicit Read.
            if (string.IsNullOrEmpty(retrievedString))
            {
                ClearUI();
                if (IsCalledFromButton)
                {
                    System.Windows.MessageBox.Show(string.Format(this.mResourceManager.GetString("ERRMSG_WIEGANDSTRINNOTFOUNDONSLOT"), this.cmb_InputFormat.SelectedIndex), this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }

                return;
            }

            // Identifier
            string intermString = this.GetStringValueFromWiegandString(retrievedString, 0, 8);
            m_CustomWiegandInfo.ID = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

            // Custom wiages Name
            string CustomName = retrievedString.Substring(8, 64);
            m_CustomWiegandInfo.Name = ConvertHexToASCII(CustomName);

            // Custom wiages Weigand Length
            intermString = this.GetStringValueFromWiegandString(retrievedString, 72, 8);
            // The fixed header fields are at offsets 72 (length), 80 (ID start) and 88 (ID
            // length). The variable part starts at 96.
            m_CustomWiegandInfo.Length = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

            // Custom wiages Weigand ID Start
            intermString = this.GetStringValueFromWiegandString(retrievedString, 80, 8);
            m_CustomWiegandInfo.WiegandID.StartPosition = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

            // Custom wiages Weigand ID Length
            intermString = this.GetStringValueFromWiegandString(retrievedString, 88, 8);
            m_CustomWiegandInfo.WiegandID.Length = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

            // Reserved
            int numberOfReservedDword = (int)Math.Ceiling((float)m_CustomWiegandInfo.WiegandID.Length / 32);
            string CustomReserved = retrievedString.Substring(96, numberOfReservedDword * 8);
            int customReservedStarIndex = 96 + (numberOfReservedDword * 8);

            // Reserved2
            string CustomReserved2 = retrievedString.Substring(customReservedStarIndex, 8);
            customReservedStarIndex += 8;

            // Reserved3
            string CustomReserved3 = retrievedString.Substring(customReservedStarIndex, 8);
            customReservedStarIndex += 8;

            // User Field Count
            uint CustomUserFiledCount = 0;
            intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
            CustomUserFiledCount = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

            // User field details
            m_CustomWiegandInfo.UserFields = new List<UserField>();
            customReservedStarIndex += 8;
            for (int i = 0; i < CustomUserFiledCount; i++)
            {
                UserField userFieldObj = new UserField();

                // A user-field name is 32 hex digits (16 characters), followed by start and length
                // dwords.
                string CustomUserFields = retrievedString.Substring(customReservedStarIndex, 32);
                userFieldObj.Name = ConvertHexToASCII(CustomUserFields);

                customReservedStarIndex += 32;
                intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
                userFieldObj.StartPosition = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

                customReservedStarIndex += 8;
                intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
                userFieldObj.Length = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

                customReservedStarIndex += 8;
                // Value dword counts come from this field's own length. For example 40 bits gives
                // 2 dwords each for the success and fail values.
                int numberOfUserfieldDword = (int)Math.Ceiling((float)userFieldObj.Length / 32);
                userFieldObj.SuccessValue = new uint[numberOfUserfieldDword];
                // The first dword in the string goes to the highest array index, matching the
                // writer's high-to-low order.
                for (int iterator = numberOfUserfieldDword - 1; iterator >= 0; iterator--)
                {
                    intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
                    userFieldObj.SuccessValue[iterator] = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);
                    customReservedStarIndex += 8;
                }

                numberOfUserfieldDword = (int)Math.Ceiling((float)userFieldObj.Length / 32);
                userFieldObj.FailedValue = new uint[numberOfUserfieldDword];
                for (int iterator = numberOfUserfieldDword - 1; iterator >= 0; iterator--)
                {
                    intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
                    userFieldObj.FailedValue[iterator] = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);
                    customReservedStarIndex += 8;
                }

                // Two trailing dwords per user field are skipped; the Substring calls here only
                // check that the string is long enough.
                retrievedString.Substring(customReservedStarIndex, 8);
                customReservedStarIndex += 8;

                retrievedString.Substring(customReservedStarIndex, 8);
                customReservedStarIndex += 8;

                m_CustomWiegandInfo.UserFields.Add(userFieldObj);
            }

            // Parity Field Count
            uint CustomParityFieldCount = 0;
            intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
            CustomParityFieldCount = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

            // Parity field details
            m_CustomWiegandInfo.ParityFields = new List<ParityField>();
            customReservedStarIndex += 8;
            for (int i = 0; i < CustomParityFieldCount; i++)
            {
                ParityField parityObj = new ParityField();

                intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
                parityObj.BitPosition = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);

                customReservedStarIndex += 8;
                string CustomParityFields = retrievedString.Substring(customReservedStarIndex, 8);
                // Only an all-zero type word means odd. Any other value is read as even.
                if (CustomParityFields.Equals("00000000"))
                {
                    parityObj.ParityType = ParityType.Odd;
                }
                else
                {
                    parityObj.ParityType = ParityType.Even;
                }

                customReservedStarIndex += 8;
                // Parity masks are sized by the format length, not by any per-field length.
                int numberOfParityFieldDword = (int)Math.Ceiling((float)m_CustomWiegandInfo.Length / 32);
                parityObj.ParityMask = new uint[numberOfParityFieldDword];
                for (int iterator = numberOfParityFieldDword - 1; iterator >= 0; iterator--)
                {
                    intermString = this.GetStringValueFromWiegandString(retrievedString, customReservedStarIndex, 8);
                    parityObj.ParityMask[iterator] = uint.Parse(intermString, System.Globalization.NumberStyles.HexNumber);
                    customReservedStarIndex += 8;
                }

                // Skip the trailing dword of each parity field.
                retrievedString.Substring(customReservedStarIndex, 8);
                customReservedStarIndex += 8;
                m_CustomWiegandInfo.ParityFields.Add(parityObj);
            }

            // Substring throws if the string is shorter than these offsets imply, and uint.Parse
            // throws on non-hex text. The caller does not catch either.
            this.SetCustomWieganInfoToUI();
        }

        /// <summary>
        /// To decode the final string
        /// </summary>
        /// <param name="retrievedString">Parameter contains the custom wigand input</param>
        /// <param name="stringStartIndex">Parameter contains index</param>
        /// <param name="stringLength">Parameter holds the string length</param>
        /// <returns>Healthy string</returns>
        private string GetStringValueFromWiegandString(string retrievedString, int stringStartIndex, int stringLength)
        {
            // Reverses the byte order of a hex slice. For example "1A000000" becomes "0000001A",
            // which is parsed as 26. The slice length must be even.
            string intermString = retrievedString.Substring(stringStartIndex, stringLength);
            char[] edit = intermString.ToArray();
            char[] convertedHex = new char[edit.Length];
            int i = edit.Length - 1;
            int j = 0;
            while (i >= 0)
            {
                convertedHex[j] = edit[i - 1];
                convertedHex[j + 1] = edit[i];
                i -= 2;
                j += 2;
            }

            intermString = string.Empty;
            for (int itr = 0; itr < convertedHex.Length; itr++)
            {
                intermString += convertedHex[itr].ToString();
            }

            return intermString;
        }

        /// <summary>
        /// To read the predefined wiegand type from xml file
        /// </summary>
        /// <param name="wiegandFormat">contains the predefined wiegand type</param>
        private void ReadPredefinedInputFormat(WiegandInputFormat wiegandFormat)
        {
            // The templates folder comes from the app setting WiegandTemplatesFolder, relative to
            // the application base directory. Each file is named after the enum member, for
            // example STANDARD_26.xml.
            string xmlFilePath = AppDomain.CurrentDomain.BaseDirectory + System.Configuration.ConfigurationManager.AppSettings["WiegandTemplatesFolder"].ToString();
            m_CustomWiegandInfo = new CustomWiegandInfo();

            // This reader uses default XmlSerializer settings on the template file. Any I/O or
            // format error goes to the caller, which catches it.
            System.IO.TextReader reader = new System.IO.StreamReader(xmlFilePath + wiegandFormat.ToString() + ".xml");
            XmlSerializer deserializer = new XmlSerializer(typeof(CustomWiegandInfo));

            m_CustomWiegandInfo = (CustomWiegandInfo)deserializer.Deserialize(reader);
            reader.Close();

            SetCustomWieganInfoToUI();
        }

        /// <summary>
        /// To display the wiegand information on UI
        /// </summary>
        private void SetCustomWieganInfoToUI()
        {
            // Rebinding is needed whenever m_CustomWiegandInfo has been replaced.
            grpCustWiegand.DataContext = m_CustomWiegandInfo;

            // The ID fields are set directly as well as bound, because the WiegandID sub-object
            // may be null when the binding first resolves.
            txtWIDLength.Text = m_CustomWiegandInfo.WiegandID.Length.ToString();
            txtWIDStartPosition.Text = m_CustomWiegandInfo.WiegandID.StartPosition.ToString();
            txtName.Text = m_CustomWiegandInfo.Name;
            txtLength.Text = m_CustomWiegandInfo.Length.ToString();

            // User fields
            addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
            for (int itr1 = 0; itr1 < m_CustomWiegandInfo.UserFields.Count; itr1++)
            {
                AddEditCustomWiegandUserField customWiegandUserFieldObj = new AddEditCustomWiegandUserField();
                customWiegandUserFieldObj.Name = m_CustomWiegandInfo.UserFields[itr1].Name;
                customWiegandUserFieldObj.Length = m_CustomWiegandInfo.UserFields[itr1].Length;
                customWiegandUserFieldObj.StartPosition = m_CustomWiegandInfo.UserFields[itr1].StartPosition;

                LargeInteger objLargeInt = new LargeInteger();
                objLargeInt.Data = m_CustomWiegandInfo.UserFields[itr1].SuccessValue;
                // Value arrays are shown as LargeInteger text. Apply parses them back with
                // LargeInteger.Parse.
                customWiegandUserFieldObj.SuccessValue = objLargeInt.StringRep();

                LargeInteger objFailLargeInt = new LargeInteger();
                objFailLargeInt.Data = m_CustomWiegandInfo.UserFields[itr1].FailedValue;
                customWiegandUserFieldObj.FailValue = objFailLargeInt.StringRep();

                addEditCustomWiegandUserFieldList.Add(customWiegandUserFieldObj);
            }

            this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            this.lstUserField.Refresh();

            // Parity fields
            addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
            for (int itr1 = 0; itr1 < m_CustomWiegandInfo.ParityFields.Count; itr1++)
            {
                AddEditCustomWiegandParityField customWiegandParityFieldObj = new AddEditCustomWiegandParityField();
                customWiegandParityFieldObj.BitPosition = m_CustomWiegandInfo.ParityFields[itr1].BitPosition;
                // The row keeps the model's mask array without copying it. The parity dialog later
                // replaces the whole row rather than changing the array.
                customWiegandParityFieldObj.ParityMask = m_CustomWiegandInfo.ParityFields[itr1].ParityMask;
                // The enum is stored as a uint, matching the cast back in
                // GetCustomWiegandInfoFromUI.
                customWiegandParityFieldObj.ParityType = (uint)(int)m_CustomWiegandInfo.ParityFields[itr1].ParityType;

                LargeInteger objLargeInt = new LargeInteger();
                objLargeInt.Data = m_CustomWiegandInfo.ParityFields[itr1].ParityMask;
                customWiegandParityFieldObj.ParityMaskString = objLargeInt.ToHexString();
                addEditCustomWiegandParityFieldList.Add(customWiegandParityFieldObj);
            }

            lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
            this.lstParityBit.Refresh();
        }

        #endregion
    }
}
