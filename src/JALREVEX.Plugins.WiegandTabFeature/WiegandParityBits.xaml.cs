using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using JALREVEX.Common;
namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// Interaction logic for WiegandParityBits.xaml
    /// </summary>
    public partial class WiegandParityBits : System.Windows.Window
    {
        /// <summary>
        /// Number of selectable bits; one toggle button, named Parity0 to Parity(n-1), is created
        /// per bit.
        /// </summary>
        uint m_ParityLength;
        /// <summary>
        /// Packed result, filled only by Apply; it stays null if the dialog is cancelled.
        /// </summary>
        uint[] m_buffer;
        const string PARITY_CONTROL_NAME = "Parity";
        
        public WiegandParityBits()
        {
            InitializeComponent();
        }

        //Constructor with Parity Bit Arrays for Edit operation.
        public WiegandParityBits(uint ParityLength, uint[] ParityBitArray, AddEditCustomWiegandParityField[] parityFields)
        {
            InitializeComponent();
            m_ParityLength = ParityLength;

            //Add Parity Bit Buttons based on ParityLength
            for (int i = 0; i < ParityLength; i++)
            {
                // Bits already used as a parity position are shown but disabled, so a mask cannot
                // include another parity bit.
                bool bitInUse = true;
                if (IsBitInUse(i, parityFields))
                {
                    bitInUse = false;
                }
                AddParityBitButton(i, bitInUse);
            }

            //if user wants to edit
            if (ParityBitArray != null)
            {
                GetParityBitValues(ParityBitArray);
            }

            //Reset Cursor
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        // Closes the window without applying changes.
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        //Click event for all Parity Bit toggle buttons
        private void btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Keeps the look (background, tooltip "1"/"0", weight) in step with the checked state.
            ToggleButton senderToogleButton = (ToggleButton)sender;
            bool currentToggleState = ((ToggleButton)sender).IsChecked == true;

            //Change Background
            senderToogleButton.Background = (currentToggleState ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.LightGray); 
            
            //Change Tooltip
            ((ToggleButton)sender).ToolTip = (currentToggleState ? "1" : "0");
  
            //Change Font weight
            ((ToggleButton)sender).FontWeight = (currentToggleState ? FontWeights.SemiBold : FontWeights.Regular);

            //Uncheck Clear All if Toggle button checked is on.
            if (((ToggleButton)sender).IsChecked == true)
            {
                // Checking any bit clears the Clear All box, since the mask is no longer empty.
                bool bitChecked = (bool)this.chkClearAll.IsChecked;
                if (bitChecked == true)
                    this.chkClearAll.IsChecked = false;
            }
        }

        //To reset all button state.
        private void chkClearAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // FindName relies on every button having been registered with RegisterName in
            // AddParityBitButton.
            for (int i = 0; i < m_ParityLength; i++)
            {
                string buttonname = PARITY_CONTROL_NAME + i.ToString();
                
                ((ToggleButton)this.wrpParityBits.FindName(buttonname)).IsChecked = false;
                ((ToggleButton)this.wrpParityBits.FindName(buttonname)).Background = System.Windows.Media.Brushes.LightGray;
                ((ToggleButton)this.wrpParityBits.FindName(buttonname)).ToolTip = "0";
                ((ToggleButton)this.wrpParityBits.FindName(buttonname)).FontWeight = FontWeights.Regular;
            }
        }
       
        //To apply changes and get Parity Bit Values.
        private void btnApply_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // One uint per 32 bits, rounded up; for example 40 bits gives 2 words.
            uint uintArraySize = (uint)(System.Math.Ceiling((decimal)m_ParityLength / (decimal)32));
            m_buffer = new uint[uintArraySize];

            // The loop walks buttons from the highest index down while value counts 0..31 and
            // bufferPosition counts up, so button n-1 lands in bit 0 of word 0. For 40 bits,
            // button 39 is word 0 bit 0 and button 0 is word 1 bit 7.
            int value = 0;
            int bufferPosition = 0;
            //Parity Algorithm : Parity bit positions are above than wiegand length,
            // so starting with highest Bit psition to zero. MSB will be parity bit.
            for (int i = (int)(m_ParityLength - 1); i >= 0; i--)
            {
                string buttonname = PARITY_CONTROL_NAME + i.ToString();
                bool set = (bool)((ToggleButton)this.wrpParityBits.FindName(buttonname)).IsChecked;

                //Convert to integer array
                int x = value;
                // Word index rises every 32 buttons processed, not by button number.
                int index = bufferPosition / 32;

                uint offset = (uint)x % 32;

                //If user set a bit as 1..
                if (set == true)
                {
                    //set mask value for this bit.
                    uint bitMask = (1u << ((int)offset));

                    // XOR with a combination of zeros (i.e. 1u bitmask) 1-> set this bit.
                    m_buffer[index] = m_buffer[index] ^ bitMask;
                }

                // value wraps at 32 and matches bufferPosition % 32, the bit offset within the
                // current word.
                value++;
                if (value == 32)
                    value = 0;

                bufferPosition++;
            }
            // DialogResult true is what tells the caller to read GetParityArray.
            this.DialogResult = true;
            this.Close();
        }

        //Get Parity Bit values.
        private void GetParityBitValues(uint[] ParityBitArray)
        {
            // The reverse of Apply: the highest word holds the first buttons, and MatchingBit
            // counts buttons from 0 upward as bits are read from high to low.
            uint uMaxBit = 31;
            uint wiegandLengthRemainder = 0;
            int reminderToCheck = 1;
            uint MatchingBit = 0;

            //Parity Algorithm : Parity bit positions are above than wiegand length,
            //So it starts with MSB bit.
            for (int nCount = ParityBitArray.Length - 1; nCount >= 0; --nCount)
            {
                // Words beyond the parity length are skipped so a longer incoming array does not
                // index buttons that do not exist.
                if ((nCount * 32) >= m_ParityLength)
                    continue;

                uint Bits = ParityBitArray[nCount];
                uMaxBit = 31;
                //This condition will exclude extra bits to be shown on UI by rounding off with 32 Bit.
                if (reminderToCheck == 1)
                {
                    if ((m_ParityLength % 32) != 0)
                    {
                        uMaxBit = (m_ParityLength % 32) - 1;
                    }
                    reminderToCheck = 0;     // Reset to Zero
                }
                //loop for all MaxBits.
                for (int nCurBit = (int)uMaxBit; nCurBit >= 0; --nCurBit)
                {
                    uint MaskValue = (uint)1 << nCurBit;    //left shift Mask value (i.e 1u bitmask)

                    // If this bit is set, set corresponding button as checked
                    if ((Bits & MaskValue) != 0)
                    {
                        string button = PARITY_CONTROL_NAME + MatchingBit.ToString();
                        //To dirctly set value in WiegandParityBits Window. 
                        ((ToggleButton)wrpParityBits.FindName(button)).IsChecked = true;
                        ((ToggleButton)wrpParityBits.FindName(button)).Background = System.Windows.Media.Brushes.DarkGray;
                        ((ToggleButton)wrpParityBits.FindName(button)).ToolTip = "1";
                        ((ToggleButton)wrpParityBits.FindName(button)).FontWeight = FontWeights.SemiBold;
                    }
                    // Advances for every bit, set or not, so the button index keeps pace with the
                    // bit position.
                    MatchingBit++;
                }//end of for
            }
        }

        /// <summary>
        /// If the bit is already in use by any parity field do not show it.
        /// </summary>
        private bool IsBitInUse(int bitPosition, AddEditCustomWiegandParityField[] parityFields)
        {
            // A null list means no bit is in use.
            bool isBitInUse = false ;
            if (parityFields != null)
            {
                foreach (AddEditCustomWiegandParityField field in parityFields)
                {
                    if (bitPosition == field.BitPosition)
                    {
                        isBitInUse = true;
                        break;
                    }
                }
            }

            return isBitInUse;
        }
        /// <summary>
        /// Add button to Wrap Panel
        /// </summary>
        private void AddParityBitButton(int bitPosition, bool enabled)
        {

            ToggleButton btnBitPosition = new ToggleButton();
            btnBitPosition.Width = 29;
            btnBitPosition.Height = 20;
            btnBitPosition.Content = bitPosition;
            btnBitPosition.Style = null;
            // The name must be unique per bit; RegisterName below throws on a duplicate.
            btnBitPosition.Name = PARITY_CONTROL_NAME + bitPosition.ToString();
            btnBitPosition.Background = System.Windows.Media.Brushes.LightGray;
            btnBitPosition.TabIndex = bitPosition;
            btnBitPosition.Click += new RoutedEventHandler(btn_Click);
            btnBitPosition.Margin = new Thickness(5, 0, 0, 10);

            //default all bits to 0(Zero)
            btnBitPosition.ToolTip = "0";
            btnBitPosition.FontWeight = FontWeights.Regular;
            btnBitPosition.IsEnabled = enabled;

            // Registering the name is what lets FindName find the button later.
            this.RegisterName(btnBitPosition.Name, btnBitPosition);
            this.wrpParityBits.Children.Add(btnBitPosition);
        }

        /// <summary>
        /// Null until Apply has been clicked.
        /// </summary>
        public uint[] GetParityArray()
        {
            return m_buffer;
        }
    }
}
