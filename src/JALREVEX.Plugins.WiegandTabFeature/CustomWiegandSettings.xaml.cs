/*
 * Backs a window for viewing and editing a Wiegand card format: its name, total bit length, ID
 * field, user fields and parity fields. Choosing an entry in cmb_InputFormat loads either a
 * predefined XML template or a hex-encoded custom slot from the device into m_CustomWiegandInfo.
 * SetCustomWieganInfoToUI then copies that object into the text boxes and into the two
 * ObservableCollections shown by lstUserField and lstParityBit. Apply runs the validations,
 * rebuilds m_CustomWiegandInfo from the form, encodes it as a string of byte-swapped hex words and
 * writes it to the selected device slot; Export and Import move the same object through XML files
 * with XmlSerializer. The parser in ReadWiegandFromDeviceAndFile and the encoder in
 * AddCustomWiegandInfo must keep the same field order and word widths, because the parser finds
 * every field by offset.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;

using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.Common.ErrorProvider;
using JALREVEX.Plugins.WiegandTabFeature.Utility;
using WiegandConfigResource = JALREVEX.Plugins.WiegandTabFeature.Resources.WiegandConfigResource;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// Interaction logic for CustomWiegandSettings.xaml
    /// </summary>
    public partial class CustomWiegandSettings : BaseWindow
    {
        /// <summary>
        /// Timeout for the digit-only regular expressions below; a match that runs longer than this
        /// throws RegexMatchTimeoutException rather than running on.
        /// </summary>
        private static readonly TimeSpan OneHundredMilliseconds = new TimeSpan(0, 0, 0, 0, 100);
        #region Private Members
        /// <summary>
        /// The format currently shown and edited. The template loader and the importer replace it,
        /// the device reader refills it, and GetCustomWiegandInfoFromUI rebuilds its ID, user and
        /// parity fields; whenever the reference changes, grpCustWiegand's DataContext is pointed
        /// at the new object.
        /// </summary>
        private CustomWiegandInfo m_CustomWiegandInfo;
        /// <summary>
        /// Row objects behind lstUserField. Several methods swap in a new collection, and each swap
        /// is followed by reassigning ItemsSource, otherwise the list would keep showing the old
        /// collection's rows.
        /// </summary>
        private ObservableCollection<AddEditCustomWiegandUserField> addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
        /// <summary>
        /// Row objects behind lstParityBit, kept in step with ItemsSource the same way as the user
        /// field rows; btnAddParityField_Click caps how many rows it may hold at the Wiegand
        /// length.
        /// </summary>
        private ObservableCollection<AddEditCustomWiegandParityField> addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
        /// <summary>
        /// Entry picked in cmb_InputFormat, captured by ReadWiegandFromDeviceAndFile;
        /// cmb_InputFormat_SelectionChanged and AddCustomWiegandInfo both switch on its
        /// InputFormatType, so it must be set before either runs.
        /// </summary>
        private WiegandInputFormatEntity mSelectedWiegandIOFormat;
        /// <summary>
        /// Wiegand length last accepted by IsWiegandLengthChanged, the only code that assigns it; 0
        /// means no length has been accepted yet, and in that state no warning is raised.
        /// </summary>
        private uint m_ParityLength;
        /// <summary>
        /// Device whose custom slots are read and written; when it is null, FillWiegandIOFormatList
        /// lists no CUSTOM entries, so the slot read and write paths are not offered.
        /// </summary>
        private IConfigDevice m_Device;
        /// <summary>
        /// Used only for GetDeviceKey, to decide whether each custom slot is defined on the device.
        /// </summary>
        private WiegandConfigurationPlugin mWiegandConfigurationPlugin;
        private List<WiegandInputFormatEntity> mWiegandIOFormatList;
        #endregion

        #region Public Properties

        /// <summary>
        /// Formats offered for selection, filled by FillWiegandIOFormatList during construction.
        /// </summary>
        public List<WiegandInputFormatEntity> WiegandIOFormatList
         {
             get
             {
                 return mWiegandIOFormatList;
             }
             set
             {
                 // A notification is raised only for a new list reference; adding to or removing
                 // from the same list raises nothing.
                 if (value != mWiegandIOFormatList)
                 {
                     mWiegandIOFormatList = value;
                     this.NotifyPropertyChange("WiegandIOFormatList");
                 }
             }
         }
       
        #endregion

        #region Constructors
        /// <summary>
        /// Builds only the XAML: no plugin, device or CustomWiegandInfo is set, so the handlers
        /// that use m_CustomWiegandInfo or mSelectedWiegandIOFormat expect the other constructor.
        /// </summary>
        public CustomWiegandSettings()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first because every later line touches named controls from the
        /// XAML.
        /// </summary>
        public CustomWiegandSettings(WiegandConfigurationPlugin wiegandConfigurationPlugin, IConfigDevice device)
        {
            InitializeComponent();
            mWiegandConfigurationPlugin = wiegandConfigurationPlugin;
            m_Device = device;
            m_CustomWiegandInfo = new CustomWiegandInfo();

            // The ID boxes start at "0", the values IsWiegandLengthChanged treats as an unset ID
            // when deciding whether a length change needs a warning.
            txtWIDLength.Text = "0";
            txtWIDStartPosition.Text = "0";
            

            // Owning the dialog by the application's main window keeps it in front of that window.
            this.Owner = System.Windows.Application.Current.MainWindow;
            // The window is its own DataContext so WiegandIOFormatList can be bound, while the
            // group box gets the format object for its per-field bindings.
            this.DataContext = this;
            this.grpCustWiegand.DataContext = m_CustomWiegandInfo;

            //Initialise User field and Parity field list.
            lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            lstUserField.Refresh();
            lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
            lstParityBit.Refresh();
            // The format list is filled before any selection; with no device, selecting index 0
            // raises SelectionChanged, which loads that predefined format at once, while with a
            // device this constructor makes no selection.
            FillWiegandIOFormatList();
            if (m_Device == null)
                this.cmb_InputFormat.SelectedIndex = 0;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// This method called when Failure value (WiegandID) field losing focus.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void txtFailValue_LostFocus(object sender, RoutedEventArgs e)
        {
            // Empty text is neither marked nor cleared; text that LargeInteger.Parse rejects is
            // marked as non-numeric and the early return skips the clearing below.
            if (this.txtFailValue.Text != string.Empty)
            {
                try
                {
                    LargeInteger.Parse(this.txtFailValue.Text);
                }
                catch
                {
                    CustomValidationRule.InValidateControl(this.txtFailValue, WiegandConfigResource.TOOLTIP_REQUIRED_NUMERIC);
                    return;

                }
                Validation.ClearInvalid(this.txtFailValue.GetBindingExpression(TextBox.TextProperty));
            }
        }

        /// <summary>
        /// This method called when User Field ListView key down.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void lstUserField_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down only refocus the name box of the row the ListView has already moved to;
            // Delete removes the selected row, and removing a null selection leaves the collection
            // unchanged.
            switch (e.Key)
            {
                case Key.Down:
                    ListViewSelection();
                    break;
                case Key.Up:
                    ListViewSelection();
                    break;
                case Key.Delete:
                    this.addEditCustomWiegandUserFieldList.Remove((AddEditCustomWiegandUserField)this.lstUserField.SelectedItem);
                    this.lstUserField.Refresh();
                    break;
            }
        }

        /// <summary>
        /// This method called when user left click using mouse button on User Field List view.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void lstUserField_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            ListViewSelection();
        }

        /// <summary>
        /// This method called when Parity field List view key down.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void lstParityField_KeyDown(object sender, KeyEventArgs e)
        {
            // Same handling as the user field list, but focus goes to the bit position box of the
            // selected parity row.
            switch (e.Key)
            {
                case Key.Down:
                    ParityListViewSelection();
                    break;
                case Key.Up:
                    ParityListViewSelection();
                    break;
                case Key.Delete:
                    this.addEditCustomWiegandParityFieldList.Remove((AddEditCustomWiegandParityField)this.lstParityBit.SelectedItem);
                    this.lstParityBit.Refresh();
                    break;
            }
        }

        /// <summary>
        /// This method called when key up below Parity bit list while selecting using arrow keys.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void getParityFieldRow_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys inside a row's text box move the selection by one, bounded by the first
            // and last rows; any other key just makes the row owning this box the selected one.
            if (e.Key == Key.Up)
            {
                if (this.lstParityBit.SelectedIndex > 0)
                {
                    this.lstParityBit.SelectedIndex -= 1;
                    ParityListViewSelection();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (this.lstParityBit.SelectedIndex < this.lstParityBit.Items.Count - 1)
                {
                    this.lstParityBit.SelectedIndex += 1;
                    ParityListViewSelection();
                }
            }
            else
            {
                getParityFieldRow((TextBox)sender);
            }
        }

        /// <summary>
        /// This method called when key down below Parity bit list that is used to control focus from within grid.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void getParityFieldRow_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab on the last parity row sends focus to btnAddUserField; on any other row it
            // selects the next row and focuses its bit position box.
            if (e.Key == Key.Tab)
            {
                if (this.lstParityBit.SelectedIndex == this.lstParityBit.Items.Count - 1)
                    this.btnAddUserField.Focus();
                else
                {
                    this.lstParityBit.SelectedIndex += 1;
                    ParityListViewSelection();
                }
            }
        }

        /// <summary>
        /// This method called when focusing into the row below Parity bit list.. focus method can be moved to here
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void lstParityField_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
            // Selecting the row that owns the focused box keeps SelectedIndex in step with the box
            // being edited, which the delete button and arrow-key handling rely on.
            getParityFieldRow((TextBox)sender);
        }

        /// <summary>
        /// This method called when user mouse down in the Parity list
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void lstParityField_MouseDown(object sender, MouseEventArgs e)
        {
            // The row is selected first; focus is queued on the dispatcher, so it is applied after
            // the current mouse event has been processed.
            getParityFieldRow((TextBox)sender);
            ((TextBox)sender).Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Func<bool>)((TextBox)sender).Focus);
        }

        /// <summary>
        /// This method called when user left mouse up in the Parity list
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void lstParityField_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            ParityListViewSelection();
        }

        /// <summary>
        /// This method called when user click "+" button for adding User Field.
        /// if user field length is not zero then this method called by allowing to user for adding User Field.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnAddUserField_Click(object sender, RoutedEventArgs e)
        {
            // A user field row is added only when txtLength holds a positive integer; for example
            // 0, empty or non-numeric text does nothing.
            int wiegandLength;
            if (int.TryParse(this.txtLength.Text, out wiegandLength) && wiegandLength > 0)
            {
                AddUserField();
            }
        }

        /// <summary>
        /// This method called when user click "-" button for deleting User Field.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnDelUserField_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor wraps the removal, and there is no early return between setting it
            // and restoring it.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (this.lstUserField.SelectedIndex >= 0)
            {
                int selectedIndex = this.lstUserField.SelectedIndex;
                this.addEditCustomWiegandUserFieldList.Remove((AddEditCustomWiegandUserField)this.lstUserField.SelectedItem);
                // After removal the selection moves to the row before the deleted one, or back to
                // index 0 when the first row was removed and rows remain; deleting index 2 of 3
                // rows selects index 1, deleting the only row selects nothing.
                if (selectedIndex == 0 && this.lstUserField.Items.Count > 0)
                {
                    this.lstUserField.SelectedIndex = 0;
                    ListViewSelection();
                }
                else if (selectedIndex > 0)
                {
                    this.lstUserField.SelectedIndex = selectedIndex - 1;
                    ListViewSelection();
                }
            }
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        /// <summary>
        /// This method called when user click "-" button for deleting Parity Field.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnDelParityField_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (this.lstParityBit.SelectedIndex >= 0)
            {
                int selectedIndex = this.lstParityBit.SelectedIndex;
                this.addEditCustomWiegandParityFieldList.Remove((AddEditCustomWiegandParityField)this.lstParityBit.SelectedItem);
                // Same reselection rule as for user fields: the previous row, or the new first row
                // when index 0 was removed.
                if (selectedIndex == 0 && this.lstParityBit.Items.Count > 0)
                {
                    this.lstParityBit.SelectedIndex = 0;
                    ParityListViewSelection();
                }
                else if (selectedIndex > 0)
                {
                    this.lstParityBit.SelectedIndex = selectedIndex - 1;
                    ParityListViewSelection();
                }
            }
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        /// <summary>
        /// This method called when user clicks "+" button for add Parity Field.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnAddParityField_Click(object sender, RoutedEventArgs e)
        {
            new ParityField();
            int wiegandLength;
            // Parity rows are capped at the Wiegand length in bits; with txtLength 26 a 27th row
            // is refused, and non-numeric length refuses every add.
            if (int.TryParse(this.txtLength.Text, out wiegandLength) && this.addEditCustomWiegandParityFieldList.Count < wiegandLength)
            {
                AddEditCustomWiegandParityField addEditCustomWiegandParityField = new AddEditCustomWiegandParityField();
                // New rows start as odd parity, which the encoder stores as a zero type word.
                addEditCustomWiegandParityField.ParityType = Convert.ToUInt32(ParityType.Odd);
                this.addEditCustomWiegandParityFieldList.Add(addEditCustomWiegandParityField);
                this.lstParityBit.ItemsSource = this.addEditCustomWiegandParityFieldList;
                this.lstParityBit.Refresh();
                // The new last row is selected and its bit position box focused for entry.
                this.lstParityBit.SelectedIndex = this.addEditCustomWiegandParityFieldList.Count - 1;
                ParityListViewSelection();
            }
        }

        /// <summary>
        /// This method called when key up below User Field List.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void getUserFieldRow_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys move the selection within bounds; Enter in the failure value box moves to
            // the next row, or on the last row adds a new one, so fields can be typed row after
            // row without the mouse.
            if (e.Key == Key.Up)
            {
                if (this.lstUserField.SelectedIndex > 0)
                {
                    this.lstUserField.SelectedIndex -= 1;
                    ListViewSelection();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (this.lstUserField.SelectedIndex < this.lstUserField.Items.Count - 1)
                {
                    this.lstUserField.SelectedIndex += 1;
                    ListViewSelection();
                }
            }
            else
            {
                // Any other key, or Enter in a different box, only selects the row owning this
                // box.
                if (((TextBox)sender).Name == "txtUserFiledFailVal" && e.Key == Key.Enter)
                {
                    if (this.lstUserField.SelectedIndex == this.lstUserField.Items.Count - 1)
                        AddUserField();
                    else
                    {
                        this.lstUserField.SelectedIndex += 1;
                        ListViewSelection();
                    }
                }
                else
                    getUserFieldRow((TextBox)sender);
            }
        }

        /// <summary>
        /// This method called when key down below User Field List that is used to control focus from within grid items.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void getUserFieldRow_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab from the last user field row goes to btnAddUserField; otherwise the next row is
            // selected and its name box focused.
            if (e.Key == Key.Tab)
            {
                if (this.lstUserField.SelectedIndex == this.lstUserField.Items.Count - 1)
                    this.btnAddUserField.Focus();
                else
                {
                    this.lstUserField.SelectedIndex += 1;
                    ListViewSelection();
                }
            }
        }

        /// <summary>
        /// This method called when focusing into the row below User Field List.
        /// To move focus method can be added here.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void lstUserField_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
            // Focusing a box selects its row so later arrow keys and deletes act on the row being
            // edited.
            getUserFieldRow((TextBox)sender);
        }

        /// <summary>
        /// This method called when user mouse down in the User Filed list.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void lstUserField_MouseDown(object sender, MouseEventArgs e)
        {
            // The row is selected before focus is queued, so the focused box and SelectedItem
            // agree once the click has been processed.
            getUserFieldRow((TextBox)sender);
            ((TextBox)sender).Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Func<bool>)((TextBox)sender).Focus);
        }

        /// <summary>
        /// This method called when user click "Apply" button.
        /// It will be activate when information is right and not vilate any rules.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order and any failure stops the apply: the window's ErrorProvider
            // rules, then the per-row text checks, then the length check, which returns true for a
            // changed length once one was accepted, so Apply must be clicked again after it.
            if (!DoValidation(this.CustomWiegand_Validation))
                return;
            if (!UserFieldParityFieldValidations())
                return;
            if (IsWiegandLengthChanged())
                return;
            // Only WiegandException is caught; the finally restores the normal cursor whether the
            // write succeeds, fails validation or throws.
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                // The window closes only when the rebuilt info passes WiegandValidator; a false
                // return leaves it open with the offending control marked. For non-custom formats
                // the device write is skipped but true is still returned.
                if (ApplyCustomWiegandChanges())
                    Close();
            }
            catch (WiegandException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// This method called when user click "Cancel" button for closing window.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This method called when user click Parity Button.
        /// Enable user to manuplate data for analize.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnParity_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            // The button's Tag carries the parity row it belongs to; a new object holding that
            // row's values is handed to the dialog, and the row itself changes only after an OK
            // result.
            AddEditCustomWiegandParityField fieldParity = ((AddEditCustomWiegandParityField)((Button)sender).Tag);
            AddEditCustomWiegandParityField[] filledParityMaskItemsList = { 
                new AddEditCustomWiegandParityField()
                {
                    BitPosition = fieldParity.BitPosition,
                    ParityMask = fieldParity.ParityMask,
                    ParityMaskString = fieldParity.ParityMaskString,
                    ParityType = fieldParity.ParityType
                }
            };

            uint wiegandLength;
            // The dialog needs the bit length; non-numeric txtLength restores the cursor and
            // abandons the edit before any dialog opens.
            if (!uint.TryParse(this.txtLength.Text, out wiegandLength))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                return;
            }
            WiegandParityBits wParity = new WiegandParityBits(wiegandLength, fieldParity.ParityMask, filledParityMaskItemsList);
            // The dialog is owned by the first window in the application's window list, and
            // ShowDialog blocks here until it closes.
            wParity.Owner = System.Windows.Application.Current.Windows[0];
            wParity.ShowDialog();
            GeneralMethods.CursorAnimation(CusorState.Normal);

            // Only an OK result changes the row; the new mask comes back as a word array and
            // LargeInteger turns it into the hex text shown.
            if (wParity.DialogResult == true)
            {
                uint[] convertedParityMaskValue = wParity.GetParityArray();
                LargeInteger li = new LargeInteger(convertedParityMaskValue);
                // The row's ListViewItem arrives as CommandParameter; marking it selected makes
                // lstParityBit.SelectedItem the clicked row, so IndexOf returns its position.
                if (((Button)sender).CommandParameter.GetType() != typeof(ListViewItem))
                    return;
                ((ListViewItem)((Button)sender).CommandParameter).IsSelected = true;
                int foundIndex = this.addEditCustomWiegandParityFieldList.IndexOf((AddEditCustomWiegandParityField)this.lstParityBit.SelectedItem);
                AddEditCustomWiegandParityField replcaceItem = new AddEditCustomWiegandParityField();
                replcaceItem.BitPosition = fieldParity.BitPosition;
                replcaceItem.ParityType = fieldParity.ParityType;
                replcaceItem.ParityMask = convertedParityMaskValue;
                replcaceItem.ParityMaskString = li.ToHexString();
                // The row is replaced by a new object rather than edited in place, so the
                // collection raises a replace notification and the bound row redraws; bit position
                // and parity type carry over from the original row.
                this.addEditCustomWiegandParityFieldList[foundIndex] = replcaceItem;
                this.lstParityBit.ItemsSource = this.addEditCustomWiegandParityFieldList;
                this.lstParityBit.Refresh();
                ((ListViewItem)((Button)sender).CommandParameter).IsSelected = false;
                this.btnAddParityBit.Focus();
            }
        }

        /// <summary>
        /// This method called when user click "Read" button for readling Wiegand config.
        /// Wiegand configuration will be display into the control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            // The button passes true so an empty slot is reported; the selection handler passes
            // false and stays silent.
            ReadWiegandFromDeviceAndFile(true);
        }

        /// <summary>
        /// This method called when user click "Export" button for exporting Wiegand config into file.
        /// User can share data.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnExportWeigand_Click(object sender, RoutedEventArgs e)
        {
            // Export uses the same form and row checks as Apply but not the length change check.
            if (!DoValidation(this.CustomWiegand_Validation))
                return;
            if (!UserFieldParityFieldValidations())
                return;
            try
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog;
                GeneralMethods.CursorAnimation(CusorState.Wait);
                // The same rebuild and WiegandValidator pass as Apply, so only a format that
                // validates is exported; nothing is sent to the device here.
                if (GetCustomWiegandInfoFromUI())
                {
                    if (this.m_CustomWiegandInfo != null)
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // The object is serialized into memory and loaded as an XmlDocument before
                        // asking for a path, so the save dialog only opens after serialization has
                        // succeeded.
                        XmlSerializer serializer = new XmlSerializer(this.m_CustomWiegandInfo.GetType());
                        using (MemoryStream strm = new MemoryStream())
                        {
                            serializer.Serialize(strm, m_CustomWiegandInfo);
                            strm.Position = 0;
                            xmldoc.Load(strm);

                            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                            saveFileDialog.Filter = "XML XML|*.xml";
                            saveFileDialog.ShowDialog();
                            // A cancelled dialog leaves FileName empty and nothing is written.
                            if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                            {
                                xmldoc.Save(saveFileDialog.FileName);
                            }
                        }
                    }
                }
            }
            catch (WiegandException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// This method called when user click "Import" button for importing Wiegand config from file.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnImportWeigand_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Filter = "XML XML|*.xml";
                openFileDialog.ShowDialog();
                // An empty FileName means the dialog was cancelled, and nothing is loaded.
                if (!string.IsNullOrEmpty(openFileDialog.FileName))
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);
                    m_CustomWiegandInfo = new CustomWiegandInfo();
                    TextReader textReader = new StreamReader(openFileDialog.FileName);
                    XmlSerializer deserializer = new XmlSerializer(typeof(CustomWiegandInfo));
                    // The imported object replaces m_CustomWiegandInfo entirely; XmlSerializer
                    // reports malformed or mismatched XML as InvalidOperationException, which is
                    // caught below and shown as an error.
                    this.m_CustomWiegandInfo = (CustomWiegandInfo)deserializer.Deserialize(textReader);
                    textReader.Close();
                    // Import changes only the form; the device is written only by a later Apply.
                    SetCustomWieganInfoToUI();
                }
            }
            catch (WiegandException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
            catch (InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Loading runs first because it sets mSelectedWiegandIOFormat, which the switch below
        /// reads; the buttons are then enabled by the kind of format selected.
        /// </summary>
        private void cmb_InputFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ReadWiegandFromDeviceAndFile(false);
            switch (mSelectedWiegandIOFormat.InputFormatType)
            {
                // Predefined formats can be read and exported but not applied or imported,
                // matching AddCustomWiegandInfo, which writes nothing for them.
                case WiegandInputFormat.STANDARD_26:
                case WiegandInputFormat.APPOLO_44:
                case WiegandInputFormat.NORTHERN_34:
                case WiegandInputFormat.NORTHERN_NO_PARITY_34:
                case WiegandInputFormat.ADEMCO_34:
                case WiegandInputFormat.HID_CORPORATE_35:
                case WiegandInputFormat.HID_37:
                case WiegandInputFormat.TWIC_75:
                case WiegandInputFormat.TWIC_200_BCD:
                    btnImport.IsEnabled = false;
                    btnApply.IsEnabled = false;
                    btnRead.IsEnabled = true;
                    btnExport.IsEnabled = true;
                    break;
                // Custom slots allow every action.
                case WiegandInputFormat.CUSTOM0:
                case WiegandInputFormat.CUSTOM1:
                case WiegandInputFormat.CUSTOM2:
                case WiegandInputFormat.CUSTOM3:
                case WiegandInputFormat.CUSTOM4:
                case WiegandInputFormat.CUSTOM5:
                case WiegandInputFormat.CUSTOM6:
                case WiegandInputFormat.CUSTOM7:
                    btnImport.IsEnabled = true;
                    btnApply.IsEnabled = true;
                    btnRead.IsEnabled = true;
                    btnExport.IsEnabled = true;
                    break;
                // NONE clears the form; only export stays available.
                case WiegandInputFormat.NONE:
                    btnImport.IsEnabled = false;
                    btnApply.IsEnabled = false;
                    btnRead.IsEnabled = false;
                    btnExport.IsEnabled = true;
                    break;
                // Any other format disables all four buttons.
                default:
                    btnExport.IsEnabled = false;
                    btnImport.IsEnabled = false;
                    btnRead.IsEnabled = false;
                    btnApply.IsEnabled = false;
                    break;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This method called when none predefined formate selected.
        /// All fields will be clear.
        /// </summary>
        private void ClearUI()
        {
            // A new CustomWiegandInfo supplies the default values shown; because the object
            // reference changes, grpCustWiegand's DataContext is pointed at it and both row
            // collections are replaced and rebound.
            m_CustomWiegandInfo = new CustomWiegandInfo();
            txtWIDLength.Text = m_CustomWiegandInfo.WiegandID.Length.ToString();
            txtWIDStartPosition.Text = m_CustomWiegandInfo.WiegandID.StartPosition.ToString();
            txtName.Text = m_CustomWiegandInfo.Name;
            txtLength.Text = m_CustomWiegandInfo.Length.ToString();
            this.grpCustWiegand.DataContext = this.m_CustomWiegandInfo;

            addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
            this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            this.lstUserField.Refresh();

            addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
            this.lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
            this.lstParityBit.Refresh();
        }

        /// <summary>
        /// This method called when click Apply button or move focus in text box.
        /// </summary>
        /// <param name="validator">ErrorProvider</param>
        /// <returns></returns>
        private bool DoValidation(ErrorProvider validator)
        {
            // Returns the ErrorProvider's overall result for all the rules it holds.
            if (!validator.Validate())
                return false;
            return true;
        }

        /// <summary>
        /// This method called when user use arrow key or single click from mouse after selection item.
        /// </summary>
        private void ListViewSelection()
        {
            // Focuses the name box inside the selected row's container; if no container exists for
            // the row, FindByName gets null and returns null, so nothing is focused.
            if (this.lstUserField.SelectedItem != null)
            {
                object row = this.lstUserField.SelectedItem;
                ListViewItem item = (ListViewItem)this.lstUserField.ItemContainerGenerator.ContainerFromItem(row);
                var fe = FindByName("txtuserFieldName", item) as TextBox;
                if (fe != null)
                {
                    // Focus is queued on the dispatcher, so it runs after the current input
                    // handling has finished.
                    fe.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Func<bool>)fe.Focus);
                }

            }
        }

        /// <summary>
        /// This method called when user search text box object for focusing.
        /// </summary>
        /// <param name="name">object texbox name</param>
        /// <param name="root">list view object</param>
        /// <returns></returns>
        private FrameworkElement FindByName(string name, FrameworkElement root)
        {
            // Depth-first search of the visual tree with an explicit stack; the first element
            // whose Name matches is returned, so names must be unique within a row. Children that
            // are not FrameworkElement are skipped together with everything below them.
            Stack<FrameworkElement> tree = new Stack<FrameworkElement>();
            tree.Push(root);

            while (tree.Count > 0)
            {
                FrameworkElement current = tree.Pop();
                // A null root, as from a row without a container, falls through to the null
                // return.
                if (current != null)
                {
                    if (current.Name == name)
                        return current;

                    int count = VisualTreeHelper.GetChildrenCount(current);
                    for (int i = 0; i < count; ++i)
                    {
                        DependencyObject child = VisualTreeHelper.GetChild(current, i);
                        if (child is FrameworkElement)
                            tree.Push((FrameworkElement)child);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method called when Parity list view item selected by arrow key or mouse.
        /// </summary>
        private void ParityListViewSelection()
        {
            // Same as ListViewSelection for the parity list, focusing the selected row's bit
            // position box.
            if (this.lstParityBit.SelectedItem != null)
            {
                object row = this.lstParityBit.SelectedItem;
                ListViewItem item = (ListViewItem)this.lstParityBit.ItemContainerGenerator.ContainerFromItem(row);
                var fe = FindByName("txtParityFiledBitPos", item) as TextBox;
                if (fe != null)
                {
                    fe.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Func<bool>)fe.Focus);
                }
            }
        }

        /// <summary>
        /// This method called when Parity list pointed to row and view data according to index.
        /// </summary>
        /// <param name="textBoxObj">object</param>
        private void getParityFieldRow(TextBox textBoxObj)
        {
            // Each text box's Tag carries its row object; assigning it as SelectedItem selects
            // that row.
            this.lstParityBit.SelectedItem = (AddEditCustomWiegandParityField)textBoxObj.Tag;
        }

        /// <summary>
        /// This method called when user key in from parity list that is numeric or not.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void chkIsNumeric(object sender, RoutedEventArgs e)
        {
            // Whitespace-only text is ignored; non-digit text marks only the success and failure
            // boxes, and nothing here clears a mark once set.
            if (((TextBox)sender).Text.Trim() != "")
            {
                if (!new System.Text.RegularExpressions.Regex("^\\d+$", System.Text.RegularExpressions.RegexOptions.Compiled, OneHundredMilliseconds).IsMatch(((TextBox)sender).Text))
                {
                    if (((TextBox)sender).Name == "txtUserFiledSuccVal")
                    {
                        CustomValidationRule.InValidateControl((TextBox)sender, WiegandConfigResource.TOOLTIP_USERFIELDSUCCVAL);
                    }
                    else if (((TextBox)sender).Name == "txtUserFiledFailVal")
                    {
                        CustomValidationRule.InValidateControl((TextBox)sender, WiegandConfigResource.TOOLTIP_USERFIELDFAILVAL);
                    }

                }

            }

        }
        #region Custom Validation
        /// <summary>
        /// This method called when user want to apply changes for validating Customized Field and Parity Field.
        /// </summary>
        /// <returns></returns>
        private bool UserFieldParityFieldValidations()
        {
            // Walks every row container and checks its text boxes in place, returning false at the
            // first bad value. Success and failure values may be empty but otherwise must be
            // digits; start and bit positions must be digits from 0 to 512; lengths must be digits
            // from 1 to 512.
            System.Text.RegularExpressions.Regex digitsOnly = new System.Text.RegularExpressions.Regex("^\\d+$", System.Text.RegularExpressions.RegexOptions.Compiled, OneHundredMilliseconds);
            bool result = true;

            // For checking Custom Field
            for (int index = 0; index < this.addEditCustomWiegandUserFieldList.Count; index++)
            {
                // A row without a container yields null boxes, and every check for it is skipped.
                ListViewItem item = (ListViewItem)this.lstUserField.ItemContainerGenerator.ContainerFromIndex(index);
                var successValueBox = FindByName("txtUserFiledSuccVal", item) as TextBox;
                var failValueBox = FindByName("txtUserFiledFailVal", item) as TextBox;
                var startPositionBox = FindByName("txtuserFiledStartPos", item) as TextBox;
                var lengthBox = FindByName("txtUserFiledLength", item) as TextBox;

                if (successValueBox != null)
                {
                    if (successValueBox.Text != "" && !digitsOnly.IsMatch(successValueBox.Text))
                    {
                        result = false;
                        return result;
                    }
                }
                if (failValueBox != null)
                {
                    if (failValueBox.Text != "" && !digitsOnly.IsMatch(failValueBox.Text))
                    {
                        result = false;
                        return result;
                    }
                }
                if (startPositionBox != null)
                {
                    // IsMatch is evaluated first so Convert.ToInt32 only runs on digit strings;
                    // for example 600 fails the upper bound and stops validation.
                    if (!digitsOnly.IsMatch(startPositionBox.Text) || startPositionBox.Text == "" || Convert.ToInt32(startPositionBox.Text) < 0 || Convert.ToInt32(startPositionBox.Text) > 512)
                    {
                        result = false;
                        return result;
                    }
                }
                if (lengthBox != null)
                {
                    if (!digitsOnly.IsMatch(lengthBox.Text) || lengthBox.Text == "")
                    {
                        result = false;
                        return result;
                    }

                    // Only the length check marks its box; the other failures in this method
                    // return false without marking a control.
                    if (Convert.ToInt32(lengthBox.Text) < 1 || Convert.ToInt32(lengthBox.Text) > 512)
                    {
                        CustomValidationRule.InValidateControl(lengthBox, WiegandConfigResource.TOOLTIP_INVALIDLENGTH);
                        result = false;
                        return result;
                    }
                }

            }

            // For checking Parity Field
            for (int index = 0; index < this.addEditCustomWiegandParityFieldList.Count; index++)
            {
                ListViewItem pitem = (ListViewItem)this.lstParityBit.ItemContainerGenerator.ContainerFromIndex(index);
                var bitPositionBox = FindByName("txtParityFiledBitPos", pitem) as TextBox;

                if (bitPositionBox != null)
                {
                    // Parity bit positions follow the same digit and 0 to 512 rule as user field
                    // start positions.
                    if (!digitsOnly.IsMatch(bitPositionBox.Text) || bitPositionBox.Text == "" || Convert.ToInt32(bitPositionBox.Text) < 0 || Convert.ToInt32(bitPositionBox.Text) > 512)
                    {
                        result = false;
                        return result;
                    }
                }

            }


            return result;
        }
        #endregion

        /// <summary>
        /// To add User Field for this List View.
        /// </summary>
        private void AddUserField()
        {
            // Appends a blank row, selects it and queues focus on its name box;
            // btnAddUserField_Click checks the Wiegand length before calling this, the Enter key
            // path does not.
            AddEditCustomWiegandUserField addEditCustomWiegandUserField = new AddEditCustomWiegandUserField();
            this.addEditCustomWiegandUserFieldList.Add(addEditCustomWiegandUserField);
            this.lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            this.lstUserField.Refresh();
            this.lstUserField.SelectedIndex = this.addEditCustomWiegandUserFieldList.Count - 1;
            ListViewSelection();
        }

        /// <summary>
        /// This method called when User Field list box content row selected.
        /// </summary>
        /// <param name="textBoxObj">Text box object</param>
        private void getUserFieldRow(TextBox textBoxObj)
        {
            this.lstUserField.SelectedItem = (AddEditCustomWiegandUserField)textBoxObj.Tag;
        }

        /// <summary>
        /// There is warning message when User Field or Parity Field available on list while attempting change a value o Wiegand Length.
        /// </summary>
        /// <returns></returns>
        private bool IsWiegandLengthChanged()
        {
            // Returns true to stop the current Apply when txtLength differs from an already
            // accepted length. With 26 accepted and 34 typed while an ID or rows exist, Yes resets
            // the ID boxes and clears both lists and No puts 26 back; with nothing set, true is
            // returned without a prompt.
            bool readyToProceed = false;
            if (this.txtLength.Text != string.Empty)
            {
                if (Convert.ToUInt32(this.txtLength.Text) != m_ParityLength)
                {
                    if (m_ParityLength > 0)
                    {
                        if (this.txtWIDLength.Text != "0" || this.txtWIDStartPosition.Text != "0" || !string.IsNullOrEmpty(this.txtFailValue.Text) || this.addEditCustomWiegandParityFieldList.Count > 0 || this.addEditCustomWiegandUserFieldList.Count > 0)
                        {
                            if (System.Windows.MessageBox.Show(WiegandConfigResource.WARNMSG_FORWIEGANDLENGTH, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                            {
                                this.txtWIDLength.Text = "0";
                                this.txtWIDStartPosition.Text = "0";
                                this.txtFailValue.Text = null;
                                this.addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
                                this.addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
                                this.lstParityBit.ItemsSource = this.addEditCustomWiegandParityFieldList;
                                this.lstParityBit.Refresh();
                                this.lstUserField.ItemsSource = this.addEditCustomWiegandUserFieldList;
                                this.lstUserField.Refresh();
                            }
                            else
                            {
                                this.txtLength.Text = m_ParityLength.ToString();
                            }
                        }
                        readyToProceed = true;
                    }
                }
                // The accepted length is updated on every non-empty check, including the first, so
                // a second Apply with the same text passes this check.
                m_ParityLength = Convert.ToUInt32(this.txtLength.Text);
            }
            return readyToProceed;
        }

        /// <summary>
        /// This method retreies information from UI and set them to the object
        /// </summary>
        /// <returns></returns>
        private bool ApplyCustomWiegandChanges()
        {
            // Writes to the device only after the form has been copied into m_CustomWiegandInfo
            // and validated; false means a control has already been marked or a message shown.
            if (GetCustomWiegandInfoFromUI())
            {
                AddCustomWiegandInfo();
                return true;
            }
            return false;

        }
        /// <summary>
        /// Get user-configured custom wiegand details from UI
        /// Validate the Unique Wiegand name 
        /// </summary>
        /// <returns></returns>
        private bool GetCustomWiegandInfoFromUI()
        {
            // Copies the ID, user fields and parity fields from the form into m_CustomWiegandInfo
            // and then runs WiegandValidator. Name and Length are not read from text boxes here;
            // they keep the values on the object that grpCustWiegand is bound to.
            CustomWiegandID customWiegandId = new CustomWiegandID();
            // Empty failure text leaves this zero value, whose Data becomes the ID failure value.
            LargeInteger customID = new LargeInteger(0);

            if (this.txtFailValue.Text != string.Empty)
            {
                try
                {
                    customID = LargeInteger.Parse(this.txtFailValue.Text);
                }
                catch
                {
                    CustomValidationRule.InValidateControl(this.txtFailValue, WiegandConfigResource.TOOLTIP_REQUIRED_NUMERIC);
                    return false;
                }
                Validation.ClearInvalid(this.txtFailValue.GetBindingExpression(TextBox.TextProperty));
            }
            customWiegandId.FailValue = customID.Data;

            // Start position and length come straight from their text boxes, which always hold the
            // values last loaded or typed.
            customWiegandId.StartPosition = Convert.ToUInt32(this.txtWIDStartPosition.Text);
            customWiegandId.Length = Convert.ToUInt32(this.txtWIDLength.Text);
            m_CustomWiegandInfo.WiegandID = customWiegandId;

            List<UserField> customWiegand_UserFieldsList = new List<UserField>();
            foreach (AddEditCustomWiegandUserField customWiegand_UserField in this.addEditCustomWiegandUserFieldList)
            {
                UserField userField = new UserField();
                userField.Name = customWiegand_UserField.Name;
                userField.Length = customWiegand_UserField.Length;
                userField.StartPosition = customWiegand_UserField.StartPosition;

                // Empty success text leaves the UserField's SuccessValue as constructed and writes
                // "0" back to the row object, not to the UserField; failure values follow the same
                // rule below.
                if (customWiegand_UserField.SuccessValue != "")
                {
                    customID = LargeInteger.Parse(customWiegand_UserField.SuccessValue);
                    userField.SuccessValue = customID.Data;
                }
                else
                    customWiegand_UserField.SuccessValue = "0";

                if (customWiegand_UserField.FailValue != "")
                {
                    customID = LargeInteger.Parse(customWiegand_UserField.FailValue);
                    userField.FailedValue = customID.Data;
                }
                else
                    customWiegand_UserField.FailValue = "0";


                customWiegand_UserFieldsList.Add(userField);
            }
            this.m_CustomWiegandInfo.UserFields = customWiegand_UserFieldsList;


            List<ParityField> customWiegand_ParityFieldsList = new List<ParityField>();
            foreach (AddEditCustomWiegandParityField customWiegand_ParityField in this.addEditCustomWiegandParityFieldList)
            {
                ParityField parityField = new ParityField();
                parityField.BitPosition = customWiegand_ParityField.BitPosition;
                // Rows store parity type as a number, cast back to ParityType here; the mask word
                // array is passed across unchanged.
                parityField.ParityType = (ParityType)customWiegand_ParityField.ParityType;
                parityField.ParityMask = customWiegand_ParityField.ParityMask;
                customWiegand_ParityFieldsList.Add(parityField);
            }
            m_CustomWiegandInfo.ParityFields = customWiegand_ParityFieldsList;
            try
            {
                // Validation runs on the rebuilt object; true lets the caller write or export it.
                WiegandValidator.Validate(m_CustomWiegandInfo, true);
                return true;
            }
            catch (WiegandException ex)
            {
                // Each reason selects what to mark: row errors go through ShowClientValidation
                // with the row kind and box name, whole-format errors name a window text box, two
                // reasons show a message box, and unlisted reasons show the exception text.
                switch (ex.Reason)
                {
                    case WiegandError.InvalidWiegandIDFailValue:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.WiegandID, "txtFailValue", WiegandConfigResource.TOOLTIP_INVALIDWIEGANDID);
                        break;
                    case WiegandError.DuplicateName:
                        // A duplicate name focuses txtName and shows the validator's own message
                        // rather than a resource tooltip.
                        txtName.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Func<bool>)txtName.Focus);
                        CustomValidationRule.InValidateControl(txtName, ex.Message);
                        break;
                    case WiegandError.UserFieldNameExceedLimit:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtuserFieldName", WiegandConfigResource.TOOLTIP_USERFIELDNAME);
                        break;
                    case WiegandError.InvalidUserFieldRange:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtuserFiledStartPos", WiegandConfigResource.TOOLTIP_INVALIDUSERFIELDRANGE);
                        break;
                    case WiegandError.InvalidUserFieldsStartPosition:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtuserFiledStartPos", WiegandConfigResource.TOOLTIP_INVALIDSTARTPOSITION);
                        break;
                    case WiegandError.UserFieldOverlapWithWiegandId:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtuserFiledStartPos", WiegandConfigResource.TOOLTIP_USERFIELDSTARTPOS2);
                        break;
                    case WiegandError.InvalidUserFieldLength:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtUserFiledLength", WiegandConfigResource.TOOLTIP_INVALIDLENGTH);
                        break;
                    case WiegandError.UserFieldsLengthExceedWiegandLength:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtUserFiledLength", WiegandConfigResource.TOOLTIP_USERFIELDSLENGTHEXCEEDWIEGANDLENGTH);
                        break;
                    case WiegandError.InvalidUserFieldFailureValue:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtUserFiledFailVal", WiegandConfigResource.TOOLTIP_USERFIELDFAILVAL);
                        break;
                    case WiegandError.InvalidUserFieldSucessValue:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.UserField, "txtUserFiledSuccVal", WiegandConfigResource.TOOLTIP_USERFIELDSUCCVAL);
                        break;
                    case WiegandError.InvalidParityBitPosition:
                    case WiegandError.ParityFieldExceedWiegandLength:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.ParityField, "txtParityFiledBitPos", WiegandConfigResource.TOOLTIP_PARITYFIELDBITPOS);
                        break;
                    case WiegandError.ParityBitUsedInMasking:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.ParityField, "txtParityFiledBitPos", WiegandConfigResource.TOOLTIP_PARITYBITUSEDINMASK);
                        break;
                    case WiegandError.InvalidParityMaskValue:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.ParityField, "txtParityMask", WiegandConfigResource.TOOLTIP_PARITYMASKVALUE);
                        break;
                    case WiegandError.DuplicateParityPosition:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.ParityField, "txtParityFiledBitPos", WiegandConfigResource.TOOLTIP_DUPLICATEPARITYPOSITION);
                        break;
                    case WiegandError.CustomWiegandParameterIsMissing:
                        System.Windows.MessageBox.Show(WiegandConfigResource.ERRMSG_NULLCUSTWIEGINFO, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    case WiegandError.WiegandNameIsMissing:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.WiegandNameField, "txtName", WiegandConfigResource.TOOLTIP_WIEGANDNAMEISMISSING);
                        break;
                    case WiegandError.WiegandNameLengthExceedLimit:
                        System.Windows.MessageBox.Show(WiegandConfigResource.ERRMSG_WIEGANDNAMEEXCEEDLMT, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    case WiegandError.InvalidCustomWiegandLength:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.WiegandLengthField, "txtLength", WiegandConfigResource.TOOLTIP_INVALIDCUSTOMWIEGANDLENGTH);
                        break;
                    case WiegandError.InvalidIDStartPosition:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.WiegandLengthField, "txtWIDStartPosition", WiegandConfigResource.TOOLTIP_INVALIDIDSTARTPOSITION);
                        break;
                    case WiegandError.InvalidWiegandIdLength:
                        ShowClientValidation(ex, (int)WiegandValidator.ErrorType.WiegandLengthField, "txtWIDLength", WiegandConfigResource.TOOLTIP_INVALIDCUSTWIEGANDIDLENGTH);
                        break;
                    default:
                        System.Windows.MessageBox.Show(ex.Message, WiegandConfigResource.MESSAGE_HEADER, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// This method encodes the custom Wiegand info and writes it to the selected device slot.
        /// </summary>
        private void AddCustomWiegandInfo()
        {
            // Builds the slot string in the order the parser expects: ID, 32-byte name, length, ID
            // start, ID length, ID failure words, two zero words, user field count and records,
            // parity field count and records. Predefined formats, NONE and unlisted values return
            // before anything is written.
            string customKey = "wiegand.custom_format_slot0";
            switch (mSelectedWiegandIOFormat.InputFormatType)
            {
                case WiegandInputFormat.NONE:
                case WiegandInputFormat.STANDARD_26:
                case WiegandInputFormat.APPOLO_44:
                case WiegandInputFormat.NORTHERN_34:
                case WiegandInputFormat.NORTHERN_NO_PARITY_34:
                case WiegandInputFormat.ADEMCO_34:
                case WiegandInputFormat.HID_CORPORATE_35:
                case WiegandInputFormat.HID_37:
                case WiegandInputFormat.TWIC_75:
                case WiegandInputFormat.TWIC_200_BCD:
                    return;
                case WiegandInputFormat.CUSTOM0:
                    // The slot number becomes the stored ID, so the ID in the string matches the
                    // key being written.
                    m_CustomWiegandInfo.ID = 0;
                    customKey = "wiegand.custom_format_slot0";
                    break;
                case WiegandInputFormat.CUSTOM1:
                    m_CustomWiegandInfo.ID = 1;
                    customKey = "wiegand.custom_format_slot1";
                    break;
                case WiegandInputFormat.CUSTOM2:
                    m_CustomWiegandInfo.ID = 2;
                    customKey = "wiegand.custom_format_slot2";
                    break;
                case WiegandInputFormat.CUSTOM3:
                    m_CustomWiegandInfo.ID = 3;
                    customKey = "wiegand.custom_format_slot3";
                    break;
                case WiegandInputFormat.CUSTOM4:
                    m_CustomWiegandInfo.ID = 4;
                    customKey = "wiegand.custom_format_slot4";
                    break;
                case WiegandInputFormat.CUSTOM5:
                    m_CustomWiegandInfo.ID = 5;
                    customKey = "wiegand.custom_format_slot5";
                    break;
                case WiegandInputFormat.CUSTOM6:
                    m_CustomWiegandInfo.ID = 6;
                    customKey = "wiegand.custom_format_slot6";
                    break;
                case WiegandInputFormat.CUSTOM7:
                    m_CustomWiegandInfo.ID = 7;
                    customKey = "wiegand.custom_format_slot7";
                    break;
                case WiegandInputFormat.RESERVED_FOR_FUTURE:
                    return;
                default:
                    return;
            }
            // Byte order of ID is reversed for the device
            string id = string.Empty;
            // Every number goes through the same steps: take LargeInteger's hex text, reverse the
            // order of its two-character pairs, and drop the last pair, which was the first two
            // characters of the hex text, the same prefix the name encoding strips with
            // Substring(2). For 0x00000003 the loop yields 030000000x and the trim leaves
            // 03000000.
            LargeInteger ID = new LargeInteger(m_CustomWiegandInfo.ID);
            char[] hexArrayID = ID.ToHexString().ToArray();
            char[] li_FormatID = new char[hexArrayID.Length];
            int index = hexArrayID.Length - 1;
            int loopIndex = 0;
            while (index >= 0)
            {
                // Pairs are read from the end, so the hex text must have an even length; otherwise
                // index - 1 would reach -1 on the last pass.
                li_FormatID[loopIndex] = hexArrayID[index - 1];
                li_FormatID[loopIndex + 1] = hexArrayID[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }
            // Stops two short of the array length to leave out the trailing pair.
            for (int i = 0; i < li_FormatID.Length - 2; i++)
            {
                id = id + li_FormatID[i];
            }

            string name = string.Empty;
            // The name area is 32 bytes: each character adds its hex digits with the prefix and
            // leading zeros removed, and each of the 32 - nLen missing characters adds "00". For
            // example "AB" gives 4142 then thirty 00 pairs, 64 hex characters, which the parser
            // reads from offset 8.
            int nLen = m_CustomWiegandInfo.Name.Count();
            int remainingNameLen = 32 - nLen;
            foreach (int ch in m_CustomWiegandInfo.Name.ToCharArray())
            {
                LargeInteger convertedName = new LargeInteger(ch);
                name = name + convertedName.ToHexString().Substring(2).TrimStart(new Char[] { '0' });
            }
            for (int i = 0; i < remainingNameLen; i++)
            {
                name += "00";
            }
            string len = string.Empty;
            // The format length uses the same pair reversal and trim as the ID, as do the ID
            // start, ID length, counts and every later number.
            LargeInteger length = new LargeInteger(m_CustomWiegandInfo.Length);

            // Byte order of Length is reversed for the device
            char[] hexArray = length.ToHexString().ToArray();
            char[] li_Format = new char[hexArray.Length];
            index = hexArray.Length - 1;
            loopIndex = 0;
            while (index >= 0)
            {
                li_Format[loopIndex] = hexArray[index - 1];
                li_Format[loopIndex + 1] = hexArray[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }

            for (int i = 0; i < li_Format.Length - 2; i++)
            {
                len = len + li_Format[i];
            }

            string startPos = string.Empty;
            LargeInteger wiegandIDStartPos = new LargeInteger(m_CustomWiegandInfo.WiegandID.StartPosition);

            // Byte order of StartPos is reversed for the device
            char[] hexArrayStartPos = wiegandIDStartPos.ToHexString().ToArray();
            char[] li_FormatStartPos = new char[hexArrayStartPos.Length];
            index = hexArrayStartPos.Length - 1;
            loopIndex = 0;
            while (index >= 0)
            {
                li_FormatStartPos[loopIndex] = hexArrayStartPos[index - 1];
                li_FormatStartPos[loopIndex + 1] = hexArrayStartPos[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }

            for (int i = 0; i < li_FormatStartPos.Length - 2; i++)
            {
                startPos = startPos + li_FormatStartPos[i];
            }
            string wiegandLen = string.Empty;
            LargeInteger wiegandIdLen = new LargeInteger(m_CustomWiegandInfo.WiegandID.Length);

            // Byte order of wiegandLen is reversed for the device
            char[] hexArrayWiegandLen = wiegandIdLen.ToHexString().ToArray();
            char[] li_FormatWiegandLen = new char[hexArrayWiegandLen.Length];
            index = hexArrayWiegandLen.Length - 1;
            loopIndex = 0;
            while (index >= 0)
            {
                li_FormatWiegandLen[loopIndex] = hexArrayWiegandLen[index - 1];
                li_FormatWiegandLen[loopIndex + 1] = hexArrayWiegandLen[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }

            for (int i = 0; i < li_FormatWiegandLen.Length - 2; i++)
            {
                wiegandLen = wiegandLen + li_FormatWiegandLen[i];
            }

            string wiegandIdFailValue = string.Empty;
            // The failure value is padded with leading zero words up to one word per started 32
            // bits of ID length, like a user field's value. This keeps its width equal to what
            // the reader skips at offset 96.
            int noOfDWords = Convert.ToInt32(Math.Ceiling(((float)m_CustomWiegandInfo.WiegandID.Length / 32)).ToString());
            // For ID length 40 noOfDWords is 2, so a one-word failure value gets one zero word in
            // front, 16 hex characters in all.
            for (int i = 0; i < noOfDWords - m_CustomWiegandInfo.WiegandID.FailValue.Length; i++)
            {
                wiegandIdFailValue = wiegandIdFailValue + "00000000";
            }
            // Byte order of each failure value word is reversed for the device
            for (int i = m_CustomWiegandInfo.WiegandID.FailValue.Length - 1; i >= 0; i--)
            {
                // GetStringValueFromWiegandString skips the two-character prefix and reverses the
                // pairs of the next eight characters; the last array element is written first, the
                // same order used for user field values and parity masks.
                wiegandIdFailValue = wiegandIdFailValue + GetStringValueFromWiegandString(new LargeInteger(m_CustomWiegandInfo.WiegandID.FailValue[i]).ToHexString(), 2, 8);
            }

            // These two zero words fill the two eight-character slots the parser skips after the
            // failure value; the real user field count comes first in userFieldData.
            string reserved = "00000000";
            string numOfUserFields = "00000000";
            string userFieldData = string.Empty;
            // The count is taken from the rebuilt list, so it always equals the number of records
            // written after it.
            LargeInteger userFieldCount = new LargeInteger(m_CustomWiegandInfo.UserFields.Count());

            // Byte order of user field count is reversed for the device
            char[] hexArrayUserFields = userFieldCount.ToHexString().ToArray();
            char[] li_FormatUserFieldsCount = new char[hexArrayUserFields.Length];
            index = hexArrayUserFields.Length - 1;
            loopIndex = 0;
            while (index >= 0)
            {
                li_FormatUserFieldsCount[loopIndex] = hexArrayUserFields[index - 1];
                li_FormatUserFieldsCount[loopIndex + 1] = hexArrayUserFields[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }

            for (int i = 0; i < li_FormatUserFieldsCount.Length - 2; i++)
            {
                userFieldData = userFieldData + li_FormatUserFieldsCount[i];
            }
            // Each user field record is a 16-byte name padded with 00 pairs, the start and length
            // words, ceil(Length/32) success words, the same number of failure words, and two zero
            // words; a 16-bit field takes 32+8+8+8+8+16 = 80 hex characters.
            for (int i = 0; i < m_CustomWiegandInfo.UserFields.Count(); i++)
            {
                int nUserName = m_CustomWiegandInfo.UserFields[i].Name.Count();
                int remainNmUser = 16 - nUserName;

                foreach (int ch in m_CustomWiegandInfo.UserFields[i].Name.ToCharArray())
                {
                    LargeInteger convertedName = new LargeInteger(ch);
                    userFieldData = userFieldData + convertedName.ToHexString().Substring(2).TrimStart(new Char[] { '0' });
                }
                for (int j = 0; j < remainNmUser; j++)
                {
                    userFieldData += "00";
                }

                LargeInteger userStartPos = new LargeInteger(m_CustomWiegandInfo.UserFields[i].StartPosition);

                // Byte order of user field start is reversed for the device
                char[] hexArrayUserFileStart = userStartPos.ToHexString().ToArray();
                char[] li_FormatUserFielsStartPos = new char[hexArrayUserFileStart.Length];
                index = hexArrayUserFileStart.Length - 1;
                loopIndex = 0;
                while (index >= 0)
                {
                    li_FormatUserFielsStartPos[loopIndex] = hexArrayUserFileStart[index - 1];
                    li_FormatUserFielsStartPos[loopIndex + 1] = hexArrayUserFileStart[index];
                    index = index - 2;
                    loopIndex = loopIndex + 2;
                }

                for (int j = 0; j < li_FormatUserFielsStartPos.Length - 2; j++)
                {
                    userFieldData = userFieldData + li_FormatUserFielsStartPos[j];
                }
                LargeInteger userLength = new LargeInteger(m_CustomWiegandInfo.UserFields[i].Length);
                // Byte order of user field length is reversed for the device

                char[] hexArrayUserFileLength = userLength.ToHexString().ToArray();
                char[] li_FormatUserFielsLength = new char[hexArrayUserFileLength.Length];
                index = hexArrayUserFileLength.Length - 1;
                loopIndex = 0;
                while (index >= 0)
                {
                    li_FormatUserFielsLength[loopIndex] = hexArrayUserFileLength[index - 1];
                    li_FormatUserFielsLength[loopIndex + 1] = hexArrayUserFileLength[index];
                    index = index - 2;
                    loopIndex = loopIndex + 2;
                }

                for (int j = 0; j < li_FormatUserFielsLength.Length - 2; j++)
                {
                    userFieldData = userFieldData + li_FormatUserFielsLength[j];
                }
                // A field of Length 40 needs two words, so a one-element SuccessValue gets one
                // zero word before it.
                int noOfDWordsUserField = Convert.ToInt32(Math.Ceiling(((double)m_CustomWiegandInfo.UserFields[i].Length / 32)).ToString());
                int remainingUserFwLength = noOfDWordsUserField - m_CustomWiegandInfo.UserFields[i].SuccessValue.Length;
                for (int j = 0; j < remainingUserFwLength; j++)
                {
                    userFieldData = userFieldData + "00000000";
                }
                // Words go out from the last array element down; the parser fills its array from
                // the top index down, so the element positions survive a round trip.
                for (int j = m_CustomWiegandInfo.UserFields[i].SuccessValue.Length - 1; j >= 0; j--)
                {
                    LargeInteger userSuccessValue = new LargeInteger(m_CustomWiegandInfo.UserFields[i].SuccessValue[j]);

                    // Byte order of user field success value is reversed for the device

                    char[] hexArrayUserResSuccess = userSuccessValue.ToHexString().ToArray();
                    char[] li_FormatUserResSuccess = new char[hexArrayUserResSuccess.Length];
                    index = hexArrayUserResSuccess.Length - 1;
                    loopIndex = 0;
                    while (index >= 0)
                    {
                        li_FormatUserResSuccess[loopIndex] = hexArrayUserResSuccess[index - 1];
                        li_FormatUserResSuccess[loopIndex + 1] = hexArrayUserResSuccess[index];
                        index = index - 2;
                        loopIndex = loopIndex + 2;
                    }

                    for (int k = 0; k < li_FormatUserResSuccess.Length - 2; k++)
                    {
                        userFieldData = userFieldData + li_FormatUserResSuccess[k];
                    }
                }
                // Failure words use the same count and padding rule as the success words above.
                int noOfDWordsUserField1 = Convert.ToInt32(Math.Ceiling(((double)m_CustomWiegandInfo.UserFields[i].Length / 32)).ToString());
                int remainingUserFwFailLength = noOfDWordsUserField1 - m_CustomWiegandInfo.UserFields[i].FailedValue.Length;
                for (int j = 0; j < remainingUserFwFailLength; j++)
                {
                    userFieldData = userFieldData + "00000000";
                }
                for (int j = m_CustomWiegandInfo.UserFields[i].FailedValue.Length - 1; j >= 0; j--)
                {
                    LargeInteger FailedValue = new LargeInteger(m_CustomWiegandInfo.UserFields[i].FailedValue[j]);

                    // Byte order of user field failed value is reversed for the device
                    char[] hexArrayUserResFailed = FailedValue.ToHexString().ToArray();
                    char[] li_FormatUserResFailed = new char[hexArrayUserResFailed.Length];
                    index = hexArrayUserResFailed.Length - 1;
                    loopIndex = 0;
                    while (index >= 0)
                    {
                        li_FormatUserResFailed[loopIndex] = hexArrayUserResFailed[index - 1];
                        li_FormatUserResFailed[loopIndex + 1] = hexArrayUserResFailed[index];
                        index = index - 2;
                        loopIndex = loopIndex + 2;
                    }

                    for (int k = 0; k < li_FormatUserResFailed.Length - 2; k++)
                    {
                        userFieldData = userFieldData + li_FormatUserResFailed[k];
                    }
                }
                // Two zero words close each record, matching the two words the parser skips after
                // the failure values.
                userFieldData += "00000000";
                userFieldData += "00000000";
            }
            string parityFieldCountHex = string.Empty;
            // The parity count word precedes the parity records, encoded like the user field
            // count.
            LargeInteger parityFieldCount = new LargeInteger(m_CustomWiegandInfo.ParityFields.Count());


            // Byte order of parity field count is reversed for the device
            char[] hexArrayParityFields = parityFieldCount.ToHexString().ToArray();
            char[] li_FormatParityFields = new char[hexArrayParityFields.Length];
            index = hexArrayParityFields.Length - 1;
            loopIndex = 0;
            while (index >= 0)
            {
                li_FormatParityFields[loopIndex] = hexArrayParityFields[index - 1];
                li_FormatParityFields[loopIndex + 1] = hexArrayParityFields[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }

            for (int i = 0; i < li_FormatParityFields.Length - 2; i++)
            {
                parityFieldCountHex = parityFieldCountHex + li_FormatParityFields[i];
            }
            string parityField = string.Empty;
            // Each parity record is the bit position word, a type word, the mask words and one
            // closing zero word.
            for (int i = 0; i < m_CustomWiegandInfo.ParityFields.Count; i++)
            {
                LargeInteger parityBitPos = new LargeInteger(m_CustomWiegandInfo.ParityFields[i].BitPosition);

                // Byte order of parity bit position is reversed for the device
                char[] hexArrayParityPos = parityBitPos.ToHexString().ToArray();
                char[] li_FormatParityPos = new char[hexArrayParityPos.Length];
                index = hexArrayParityPos.Length - 1;
                loopIndex = 0;
                while (index >= 0)
                {
                    li_FormatParityPos[loopIndex] = hexArrayParityPos[index - 1];
                    li_FormatParityPos[loopIndex + 1] = hexArrayParityPos[index];
                    index = index - 2;
                    loopIndex = loopIndex + 2;
                }

                for (int k = 0; k < li_FormatParityPos.Length - 2; k++)
                {
                    parityField = parityField + li_FormatParityPos[k];
                }

                // Odd is stored as a zero word and even as 01000000, which is 1 with its bytes
                // reversed; the parser reads any nonzero word as even.
                if (m_CustomWiegandInfo.ParityFields[i].ParityType == ParityType.Odd)
                    parityField = parityField + "00000000";
                else
                    parityField = parityField + "01000000";
                // Mask width follows the whole format length, not the ID length: Length 26 gives
                // one word, Length 75 gives three.
                int noOfWords = Convert.ToInt32(Math.Ceiling(((float)m_CustomWiegandInfo.Length / 32)).ToString());
                int remainingParityfieldLength = noOfWords - m_CustomWiegandInfo.ParityFields[i].ParityMask.Length;
                for (int j = 0; j < remainingParityfieldLength; j++)
                {
                    parityField = parityField + "00000000";
                }

                for (int j = m_CustomWiegandInfo.ParityFields[i].ParityMask.Length - 1; j >= 0; j--)
                {
                    LargeInteger parityMaskValue = new LargeInteger(m_CustomWiegandInfo.ParityFields[i].ParityMask[j]);

                    // Byte order of parity mask is reversed for the device
                    char[] hexArrayForParityMask = parityMaskValue.ToHexString().ToArray();
                    char[] li_FormatParityMask = new char[hexArrayForParityMask.Length];
                    index = hexArrayForParityMask.Length - 1;
                    loopIndex = 0;
                    while (index >= 0)
                    {
                        li_FormatParityMask[loopIndex] = hexArrayForParityMask[index - 1];
                        li_FormatParityMask[loopIndex + 1] = hexArrayForParityMask[index];
                        index = index - 2;
                        loopIndex = loopIndex + 2;
                    }

                    for (int k = 0; k < li_FormatParityMask.Length - 2; k++)
                    {
                        parityField = parityField + li_FormatParityMask[k];
                    }
                }
                parityField = parityField + "00000000";
            }
            // The concatenation order is the layout the parser reads by offset, so fields here
            // cannot be reordered without changing ReadWiegandFromDeviceAndFile to match.
            string retreivedString = id + name + len + startPos + wiegandLen +
                wiegandIdFailValue + reserved + numOfUserFields + userFieldData + parityFieldCountHex + parityField;
            // The whole format is written as one config value under the slot key chosen above.
            m_Device.SetConfig(customKey, retreivedString);
        }

        /// <summary>
        /// This method is used to convert Hex code to ASCII value.
        /// </summary>
        /// <param name="hexString">Hex code</param>
        /// <returns></returns>
        private string ConvertHexToASCII(string hexString)
        {
            // Turns each pair of hex digits into one character and trims NUL characters from both
            // ends, so the 00 padding of stored names disappears; for example 41420000 becomes AB.
            // An odd-length input makes Substring throw on the last pair.
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < hexString.Length; i += 2)
            {
                string hs = hexString.Substring(i, 2);
                sb.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
            }
            return sb.ToString().Trim(new char[] { '\0' });
        }

        /// <summary>
        /// This method called when client validation failed.
        /// </summary>
        /// <param name="e">Wiegand Exception</param>
        /// <param name="errorType">baed on user trying</param>
        /// <param name="textBoxName">TextBox details</param>
        /// <param name="errorMsg">Error msg to show user</param>
        private void ShowClientValidation(WiegandException e, int errorType, string textBoxName, string errorMsg)
        {
            // The exception's Detail identifies the offending object; for row errors it is cast to
            // UserField or ParityField, so the error kind passed in must match what the validator
            // attached.
            object detail = e.Detail;

            if (errorType == (int)WiegandValidator.ErrorType.UserField)
            {
                UserField userField = (UserField)detail;

                for (int index = 0; index < this.addEditCustomWiegandUserFieldList.Count; index++)
                {
                    // Rows are matched by start position, not by identity, so every row sharing
                    // that start position is marked.
                    if (addEditCustomWiegandUserFieldList[index].StartPosition == userField.StartPosition)
                    {
                        ListViewItem item = (ListViewItem)this.lstUserField.ItemContainerGenerator.ContainerFromIndex(index);
                        var fe = FindByName(textBoxName, item) as TextBox;
                        if (fe != null)
                        {
                            CustomValidationRule.InValidateControl(fe, errorMsg);
                        }
                    }

                }
            }
            else if (errorType == (int)WiegandValidator.ErrorType.ParityField)
            {
                ParityField parityField = (ParityField)detail;

                for (int index = 0; index < this.addEditCustomWiegandParityFieldList.Count; index++)
                {
                    // Parity rows are matched by bit position, so rows sharing a position are all
                    // marked, as for a duplicate position error.
                    if (addEditCustomWiegandParityFieldList[index].BitPosition == parityField.BitPosition)
                    {
                        ListViewItem item = (ListViewItem)this.lstParityBit.ItemContainerGenerator.ContainerFromIndex(index);
                        var fe = FindByName(textBoxName, item) as TextBox;
                        if (fe != null)
                        {
                            CustomValidationRule.InValidateControl(fe, errorMsg);
                        }
                    }

                }
            }
            else
            {
                // Other kinds look the box up by its XAML name; if no element has that name, the
                // message is shown in a box instead.
                TextBox txtBox = (TextBox)base.FindName(textBoxName);
                
                if (txtBox != null)
                {
                     txtBox.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Func<bool>)txtBox.Focus);

                     CustomValidationRule.InValidateControl(txtBox, errorMsg);
                }
                else
                {
                    System.Windows.MessageBox.Show(errorMsg, WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// This method is used to update custome slot names those are not defined based in device config
        /// For Example:
        /// If device config has Custom0, Custom1 only  then 
        /// Custom2, Custom3, ... gets Custom2 - Not defined
        /// Custom3 - Not defined and so on
        /// </summary>
        /// <param name="list"></param>
        /// <param name="configKey"></param>
        /// <param name="customSlot"></param>
        /// <param name="undefinedSlot"></param>
        private void UpdateWiegandInputFormatEntity(List<WiegandInputFormatEntity> list, string configKey, string customSlot, string undefinedSlot)
        {
            // An empty key value means the slot is not defined on the device, and the entry is
            // renamed in place. It is found by description, which FillWiegandIOFormatList takes
            // from the resource string named after the enum member.
            string configId = mWiegandConfigurationPlugin.GetDeviceKey(m_Device, configKey);
            WiegandInputFormatEntity wiegandInputFormatEntity = list.Find(x => x.Description == customSlot);
            if (string.IsNullOrEmpty(configId) && wiegandInputFormatEntity != null)
            {
                wiegandInputFormatEntity.Description = undefinedSlot;
            }
        }
        private void FillWiegandIOFormatList()
        {
            // One entry per WiegandInputFormat member, described by the resource string named
            // after it; CUSTOM members are skipped when there is no device.
            List<WiegandInputFormatEntity> list = new List<WiegandInputFormatEntity>();
            string[] wiegandIOFormatNames = Enum.GetNames(typeof(WiegandInputFormat));
            foreach (string modeName in wiegandIOFormatNames)
            {                
                // Custom slots are only listed when a device is given.
                if (m_Device != null || !modeName.StartsWith("CUSTOM"))
                list.Add(new WiegandInputFormatEntity((WiegandInputFormat)Enum.Parse(typeof(WiegandInputFormat), modeName), WiegandConfigResource.ResourceManager.GetString(modeName)));
            }

            // AUTO_DETECT and RESERVED_FOR_FUTURE are never offered; if Find returns null, Remove
            // leaves the list unchanged.
            list.Remove(list.Find(p => p.InputFormatType == WiegandInputFormat.AUTO_DETECT));
            list.Remove(list.Find(p => p.InputFormatType == WiegandInputFormat.RESERVED_FOR_FUTURE));
            if (m_Device != null)
            {
                // With a device, NONE is removed by its description, then each custom slot from 0
                // to 7 is checked on the device.
                list.Remove(list.Find(x => x.Description == WiegandConfigResource.NONE));

                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot0", WiegandConfigResource.CUSTOM0, WiegandConfigResource.CUSTOM0_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot1", WiegandConfigResource.CUSTOM1, WiegandConfigResource.CUSTOM1_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot2", WiegandConfigResource.CUSTOM2, WiegandConfigResource.CUSTOM2_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot3", WiegandConfigResource.CUSTOM3, WiegandConfigResource.CUSTOM3_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot4", WiegandConfigResource.CUSTOM4, WiegandConfigResource.CUSTOM4_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot5", WiegandConfigResource.CUSTOM5, WiegandConfigResource.CUSTOM5_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot6", WiegandConfigResource.CUSTOM6, WiegandConfigResource.CUSTOM6_UNDEFINED);
                UpdateWiegandInputFormatEntity(list, "wiegand.custom_format_slot7", WiegandConfigResource.CUSTOM7, WiegandConfigResource.CUSTOM7_UNDEFINED);
            }
            // Assigning through the property raises the change notification for
            // WiegandIOFormatList.
            WiegandIOFormatList = list;
        }
        /// <summary>
        /// This method is used to retrieve selected wiegand config from either device or from predefined configuraitons.
        /// </summary>
        /// <param name="IsCalledFromButton">If false then it is called while dropdown selction changed</param>
        private void ReadWiegandFromDeviceAndFile(bool IsCalledFromButton)
        {
            // The selection is captured first because the switch below and the later handlers use
            // mSelectedWiegandIOFormat. Predefined formats load from template files and return;
            // custom slots set customKey and continue to the device read.
            string customKey = "wiegand.custom_format_slot0";
            mSelectedWiegandIOFormat = this.cmb_InputFormat.SelectedItem as WiegandInputFormatEntity;
            switch (mSelectedWiegandIOFormat.InputFormatType)
            {
                case WiegandInputFormat.NONE:
                    ClearUI();
                    return;
                case WiegandInputFormat.STANDARD_26:
                case WiegandInputFormat.NORTHERN_34:
                case WiegandInputFormat.NORTHERN_NO_PARITY_34:
                case WiegandInputFormat.ADEMCO_34:
                case WiegandInputFormat.HID_CORPORATE_35:
                case WiegandInputFormat.APPOLO_44:
                case WiegandInputFormat.HID_37:
                case WiegandInputFormat.TWIC_75:
                case WiegandInputFormat.TWIC_200_BCD:
                    try
                    {
                        // Any failure loading the template, such as a missing file, clears the
                        // form and shows a message with the selected index.
                        ReadPredefinedInputFormat(mSelectedWiegandIOFormat.InputFormatType);
                    }
                    catch (Exception)
                    {
                        ClearUI();
                        System.Windows.MessageBox.Show(string.Format(WiegandConfigResource.ERRMSG_PREDEFINEDWIEGANDNOTFOUND, cmb_InputFormat.SelectedIndex ),  WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    return;
                case WiegandInputFormat.CUSTOM0:
                    customKey = "wiegand.custom_format_slot0";
                    break;
                case WiegandInputFormat.CUSTOM1:
                    customKey = "wiegand.custom_format_slot1";
                    break;
                case WiegandInputFormat.CUSTOM2:
                    customKey = "wiegand.custom_format_slot2";
                    break;
                case WiegandInputFormat.CUSTOM3:
                    customKey = "wiegand.custom_format_slot3";
                    break;
                case WiegandInputFormat.CUSTOM4:
                    customKey = "wiegand.custom_format_slot4";
                    break;
                case WiegandInputFormat.CUSTOM5:
                    customKey = "wiegand.custom_format_slot5";
                    break;
                case WiegandInputFormat.CUSTOM6:
                    customKey = "wiegand.custom_format_slot6";
                    break;
                case WiegandInputFormat.CUSTOM7:
                    customKey = "wiegand.custom_format_slot7";
                    break;
            }
            // Custom slots, which are listed only when a device exists, reach this read with
            // customKey set to their slot.
            string retreivedString = m_Device.GetConfig(customKey);
            // An empty slot clears the form; the message appears only for the Read button, so
            // switching to an empty slot stays silent.
            if (string.IsNullOrEmpty(retreivedString))
            {
                ClearUI();
                if(IsCalledFromButton)
                System.Windows.MessageBox.Show(string.Format(WiegandConfigResource.ERRMSG_WIEGANDSTRINNOTFOUNDONSLOT,cmb_InputFormat.SelectedIndex),  WiegandConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Fixed header: each eight-character word has its pairs reversed back before parsing,
            // so offset 0 is the ID, 8 to 72 the name, 72 the length, 80 the ID start and 88 the
            // ID length. For example a stored 1A000000 at offset 72 becomes 0000001A, length 26.
            string tempData1 = GetStringValueFromWiegandString(retreivedString, 0, 8);
            m_CustomWiegandInfo.ID = uint.Parse(tempData1, System.Globalization.NumberStyles.HexNumber);
            string tempUserName = retreivedString.Substring(8, 64);
            m_CustomWiegandInfo.Name = ConvertHexToASCII(tempUserName);
            string tempLength = GetStringValueFromWiegandString(retreivedString, 72, 8);
            m_CustomWiegandInfo.Length = uint.Parse(tempLength, System.Globalization.NumberStyles.HexNumber);
            string tempWiegandIdStart = GetStringValueFromWiegandString(retreivedString, 80, 8);
            m_CustomWiegandInfo.WiegandID.StartPosition = uint.Parse(tempWiegandIdStart, System.Globalization.NumberStyles.HexNumber);
            string tempWiegandLen = GetStringValueFromWiegandString(retreivedString, 88, 8);
            m_CustomWiegandInfo.WiegandID.Length = uint.Parse(tempWiegandLen, System.Globalization.NumberStyles.HexNumber);
            // The failure value area is ceil(IDLength/32) words; for ID length 26 that is 8
            // characters from 96, so the two skipped words sit at 104 and 112 and the user field
            // count at 120.
            int noOfWords = Convert.ToInt32(Math.Ceiling(((float)m_CustomWiegandInfo.WiegandID.Length / 32)).ToString());
            string tempWiegandIdFailValue = retreivedString.Substring(96, noOfWords * 8);
            int index = 96 + (noOfWords * 8);
            string tempReserved = retreivedString.Substring(index, 8);
            index = index + 8;
            string tempReserved1 = retreivedString.Substring(index, 8);
            index = index + 8;
            uint userFieldCount = 0;
            string tempNumOfUserFeilds = GetStringValueFromWiegandString(retreivedString, index, 8);
            userFieldCount = uint.Parse(tempNumOfUserFeilds, System.Globalization.NumberStyles.HexNumber);
            m_CustomWiegandInfo.UserFields = new List<UserField>();
            index = index + 8;
            // Each record is read in the order AddCustomWiegandInfo writes it, with value word
            // counts derived from the field length just read; a string shorter than those counts
            // imply makes Substring throw.
            for (int Userindex = 0; Userindex < userFieldCount; ++Userindex)
            {
                UserField userFields = new UserField();
                string tempUserFieldName = retreivedString.Substring(index, 32);
                userFields.Name = ConvertHexToASCII(tempUserFieldName);
                index = index + 32;
                string tempUserFieldStart = GetStringValueFromWiegandString(retreivedString, index, 8);
                userFields.StartPosition = uint.Parse(tempUserFieldStart, System.Globalization.NumberStyles.HexNumber);
                index = index + 8;
                string tempUserFieldLength = GetStringValueFromWiegandString(retreivedString, index, 8);
                userFields.Length = uint.Parse(tempUserFieldLength, System.Globalization.NumberStyles.HexNumber);
                index = index + 8;
                int sucessValueForloop = Convert.ToInt32(Math.Ceiling(((float)userFields.Length / 32)).ToString());
                userFields.SuccessValue = new uint[sucessValueForloop];
                // The first word read lands in the highest array index, undoing the writer's
                // last-to-first order.
                for (int i = sucessValueForloop - 1; i >= 0; --i)
                {
                    userFields.SuccessValue[i] = uint.Parse(GetStringValueFromWiegandString(retreivedString, index, 8), System.Globalization.NumberStyles.HexNumber);
                    index = index + 8;
                }
                int faliedValueForLoop = Convert.ToInt32(Math.Ceiling(((float)userFields.Length / 32)).ToString());
                userFields.FailedValue = new uint[faliedValueForLoop];
                for (int i = faliedValueForLoop - 1; i >= 0; --i)
                {
                    userFields.FailedValue[i] = uint.Parse(GetStringValueFromWiegandString(retreivedString, index, 8), System.Globalization.NumberStyles.HexNumber);
                    index = index + 8;
                }
                string tempResevrsed3 = retreivedString.Substring(index, 8);
                index = index + 8;
                string tempReserved4 = retreivedString.Substring(index, 8);
                index = index + 8;
                m_CustomWiegandInfo.UserFields.Add(userFields);
            }
            uint parityFieldCount = 0;
            string tempParityFieldCount = GetStringValueFromWiegandString(retreivedString, index, 8);
            parityFieldCount = uint.Parse(tempParityFieldCount, System.Globalization.NumberStyles.HexNumber);
            m_CustomWiegandInfo.ParityFields = new List<ParityField>();
            index = index + 8;
            for (int Parityindex = 0; Parityindex < parityFieldCount; ++Parityindex)
            {
                ParityField parityField = new ParityField();
                string tempBitPos = GetStringValueFromWiegandString(retreivedString, index, 8);
                parityField.BitPosition = uint.Parse(tempBitPos, System.Globalization.NumberStyles.HexNumber);
                index = index + 8;
                // Only an all-zero type word reads as odd; any other value reads as even.
                if (retreivedString.Substring(index, 8).Equals("00000000"))
                    parityField.ParityType = ParityType.Odd;
                else
                    parityField.ParityType = ParityType.Even;
                index = index + 8;
                // Mask width uses the whole format length read at offset 72, as the writer does.
                int parityMaskWords = Convert.ToInt32(Math.Ceiling(((float)m_CustomWiegandInfo.Length / 32)).ToString());
                parityField.ParityMask = new uint[parityMaskWords];
                for (int i = parityMaskWords - 1; i >= 0; i--)
                {
                    parityField.ParityMask[i] = uint.Parse(GetStringValueFromWiegandString(retreivedString, index, 8), System.Globalization.NumberStyles.HexNumber);
                    index = index + 8;
                }
                string tempReserved5 = retreivedString.Substring(index, 8);
                index = index + 8;
                m_CustomWiegandInfo.ParityFields.Add(parityField);
            }
            // Filling the form from the parsed object also replaces both row collections, dropping
            // any unsaved row edits.
            SetCustomWieganInfoToUI();
        }

        /// <summary>
        /// This method is used to convert string from Wiegand sting into proper order
        /// </summary>
        /// <param name="retreivedString"></param>
        /// <param name="stringStartIndex"></param>
        /// <param name="stringLength"></param>
        /// <returns></returns>
        private string GetStringValueFromWiegandString(string retreivedString, int stringStartIndex, int stringLength)
        {
            // Cuts stringLength characters at stringStartIndex and reverses the order of their
            // two-character pairs, turning a stored word back into hex digits for uint.Parse:
            // 1A000000 becomes 0000001A. Given 0x1234ABCD with start 2 it returns CDAB3412, the
            // direction the writer uses. Every call here passes 8; an odd length would throw.
            string tempData = retreivedString.Substring(stringStartIndex, stringLength);
            char[] hexArray = tempData.ToArray();
            char[] li_Format = new char[hexArray.Length];
            int index = hexArray.Length - 1;
            int loopIndex = 0;
            while (index >= 0)
            {
                li_Format[loopIndex] = hexArray[index - 1];
                li_Format[loopIndex + 1] = hexArray[index];
                index = index - 2;
                loopIndex = loopIndex + 2;
            }
            tempData = string.Empty;
            for (int i = 0; i < li_Format.Length; i++)
            {
                tempData = tempData + li_Format[i];
            }
            return tempData;
        }

        /// <summary>
        /// This method is used to load predefined Wiegand content from resource and display to UI
        /// </summary>
        /// <param name="wiegandFormat"></param>
        private void ReadPredefinedInputFormat(WiegandInputFormat wiegandFormat)
        {
            // Templates are XML files named after the enum member, such as STANDARD_26.xml, in the
            // folder named by the WiegandTemplatesFolder setting under the application base
            // directory; the parts are joined by plain concatenation, so the setting must end with
            // a path separator.
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory + System.Configuration.ConfigurationManager.AppSettings["WiegandTemplatesFolder"].ToString();
            m_CustomWiegandInfo = new CustomWiegandInfo();
            TextReader textReader = new System.IO.StreamReader(baseDirectory + wiegandFormat.ToString() + ".xml");
            XmlSerializer deserializer = new XmlSerializer(typeof(CustomWiegandInfo));
            this.m_CustomWiegandInfo = (CustomWiegandInfo)deserializer.Deserialize(textReader);
            textReader.Close();
            SetCustomWieganInfoToUI();
        }

        /// <summary>
        /// This method is used to fill UI controls based on m_CustomWiegandInfo object
        /// </summary>
        private void SetCustomWieganInfoToUI()
        {

            // Rebinds the group box to the current object, copies the header values into their
            // boxes, and rebuilds both row collections from the user and parity fields, dropping
            // anything typed into the old rows.
            this.grpCustWiegand.DataContext = this.m_CustomWiegandInfo;
            txtWIDLength.Text = m_CustomWiegandInfo.WiegandID.Length.ToString();
            txtWIDStartPosition.Text = m_CustomWiegandInfo.WiegandID.StartPosition.ToString();
            txtName.Text = m_CustomWiegandInfo.Name;
            txtLength.Text = m_CustomWiegandInfo.Length.ToString();
            addEditCustomWiegandUserFieldList = new ObservableCollection<AddEditCustomWiegandUserField>();
            for (int index = 0; index < m_CustomWiegandInfo.UserFields.Count; index++)
            {
                AddEditCustomWiegandUserField item = new AddEditCustomWiegandUserField();
                item.Name = m_CustomWiegandInfo.UserFields[index].Name;
                item.Length = m_CustomWiegandInfo.UserFields[index].Length;
                item.StartPosition = m_CustomWiegandInfo.UserFields[index].StartPosition;
                // Success and failure word arrays become display text through
                // LargeInteger.StringRep; GetCustomWiegandInfoFromUI reads that text back with
                // LargeInteger.Parse when applying.
                LargeInteger convertedValue = new LargeInteger(m_CustomWiegandInfo.UserFields[index].SuccessValue);
                item.SuccessValue = convertedValue.StringRep();

                convertedValue = new LargeInteger(m_CustomWiegandInfo.UserFields[index].FailedValue);
                item.FailValue = convertedValue.StringRep();
                addEditCustomWiegandUserFieldList.Add(item);
            }
            lstUserField.ItemsSource = addEditCustomWiegandUserFieldList;
            lstUserField.Refresh();

            addEditCustomWiegandParityFieldList = new ObservableCollection<AddEditCustomWiegandParityField>();
            for (int index = 0; index < m_CustomWiegandInfo.ParityFields.Count; index++)
            {
                AddEditCustomWiegandParityField item = new AddEditCustomWiegandParityField();
                item.BitPosition = m_CustomWiegandInfo.ParityFields[index].BitPosition;

                item.ParityMask = m_CustomWiegandInfo.ParityFields[index].ParityMask;

                item.ParityType = (uint)m_CustomWiegandInfo.ParityFields[index].ParityType;
                LargeInteger convertedValue = new LargeInteger(m_CustomWiegandInfo.ParityFields[index].ParityMask);
                // The mask's hex text is derived from its words, the same form btnParity_Click
                // stores after an edit.
                item.ParityMaskString = convertedValue.ToHexString();
                addEditCustomWiegandParityFieldList.Add(item);
            }
            lstParityBit.ItemsSource = addEditCustomWiegandParityFieldList;
            lstParityBit.Refresh();

        }
        #endregion

        
    }
}
