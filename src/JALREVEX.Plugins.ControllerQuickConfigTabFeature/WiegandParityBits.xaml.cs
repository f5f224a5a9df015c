using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

using JALREVEX.Common;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    /// <summary>
    /// Interaction logic for WiegandParityBits.xaml
    /// </summary>
    public partial class WiegandParityBits : Window
    {
        /// <summary>
        /// Buttons are named this prefix plus their bit index, so FindName can look them up by
        /// index when loading, clearing and applying.
        /// </summary>
        private const string PARITY_CONTROL_NAME = "Parity";        
        private uint m_ParityLength;        
        
        /// <summary>
        /// Stays null until Apply is pressed, so GetParityArray returns null after Cancel or the
        /// close button.
        /// </summary>
        private uint[] m_buffer;

        /// <summary>
        /// Constructor 
        /// </summary>
        public WiegandParityBits()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// Constructor 
        /// </summary>
        public WiegandParityBits(uint ParityLength, uint[] ParityBitArray, AddEditCustomWiegandParityField[] parityFields)
        {
            InitializeComponent();

            m_ParityLength = ParityLength;
            
            // One button per bit, indices 0 to ParityLength - 1. A bit already used as a parity
            // field position gets a disabled button, but it can still be set by loaded values and
            // is still written on Apply.
            for (int i = 0; i < ParityLength; i++)
            {
                bool enabled = true;
                if (IsBitInUse(i, parityFields) == true)
                {
                    enabled = false;
                }
                AddParityBitButton(i, enabled);
            }

            // A null array leaves every button cleared.
            if (ParityBitArray != null)
            {
                GetParityBitValues(ParityBitArray);
            }
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }
        
        /// <summary>
        /// Event handler for Cancel button
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event handler for toggle buttons
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            
            // Change the button background when the button is toggled
            ((ToggleButton)sender).Background = ((ToggleButton)sender).IsChecked.GetValueOrDefault() && ((ToggleButton)sender).IsChecked.HasValue
                ? Brushes.DarkGray : Brushes.LightGray;

            // Change the tooltip when the button is toggled
            ((ToggleButton)sender).ToolTip = ((ToggleButton)sender).IsChecked.GetValueOrDefault() && ((ToggleButton)sender).IsChecked.HasValue ? "1" : "0";

            ((ToggleButton)sender).FontWeight = ((ToggleButton)sender).IsChecked.GetValueOrDefault() && ((ToggleButton)sender).IsChecked.HasValue 
                ? FontWeights.SemiBold : FontWeights.Regular;

            // Clear the "Clear All" checkbox
            if (((ToggleButton)sender).IsChecked.GetValueOrDefault() && ((ToggleButton)sender).IsChecked.HasValue)
            {
                // Only setting a bit unchecks Clear All. Clearing a bit leaves the checkbox as it
                // is.
                if (chkClearAll.IsChecked.Value == true)
                {
                    chkClearAll.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Event handler for the Clear All checkbox
        /// </summary>
        private void chkClearAll_Click(object sender, RoutedEventArgs e)
        {          
            // This runs on every click, whether the checkbox is being checked or unchecked, and it
            // also clears disabled buttons.
            for (int i = 0; i < m_ParityLength; i++)
            {
                string name = PARITY_CONTROL_NAME + i;
                var button = (ToggleButton)wrpParityBits.FindName(name);
                button.IsChecked = false;
                button.Background = Brushes.LightGray;
                button.ToolTip = "0";
                button.FontWeight = FontWeights.Regular;
            }
        }

        /// <summary>
        /// Build the array of values that need to be written to the controller; pass it back to 
        /// the calling window via the passed reference
        /// </summary>
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {           
            // Create the array of the right size            
            int arraySize = (int)(System.Math.Ceiling(m_ParityLength / 32.0));
            
            // A fresh zeroed buffer is built on each Apply. For example, a length of 87 gives
            // Ceiling(87 / 32.0) = 3 words.
            m_buffer = new uint[arraySize];

            // Little endian             
            int count = 0;
            // Walking from the highest index down puts button ParityLength - 1 in bit 0 of word 0.
            // With 87 bits, buttons 86..55 go to word 0, 54..23 to word 1, and 22..0 to bits 22..0
            // of word 2. This is the same mapping GetParityBitValues reads back.
            int position = 0;
            // Checking bits from right to left, which is the way they are displayed in the window            
            for (int i = (int)m_ParityLength - 1; i >= 0; i--)
            {
                string name = PARITY_CONTROL_NAME + i;
                var button = (ToggleButton)wrpParityBits.FindName(name);
                // Toggle buttons here are two-state, so IsChecked always has a value.
                bool value = button.IsChecked.Value;

                uint wordIndex = (uint)(position / 32);                
                uint bitPosition = (uint)count % 32;
                uint bit;

                // Toggle Button is pressed
                if (value == true)
                {
                    bit = (uint)(1 << (int)bitPosition);                    
                    // Each bit is visited once in a zeroed word, so the XOR only ever sets the
                    // bit.
                    m_buffer[wordIndex] = m_buffer[wordIndex] ^ bit;
                }

                count++;
                if (count == 32)
                {
                    count = 0;                    
                }
                position++;
            }

            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Takes the parity bit array read from the Wiegand module on the controller and loads
        /// the values into the control's toggle buttons
        /// </summary>
        private void GetParityBitValues(uint[] ParityBitArray)
        {
            // Parity Bit Array is little endian; read it this way
            uint endBit = 0; // The ending bit of each grouping of 32 bits -- ie, 87-55, 54-22, 21-0
            // Counts buttons from index 0 upward while the words are read from the last one back
            // to the first.
            uint controlButtonPosition = 0; // The position of the bit so that it aligns with the name of the control button
            int firstPass = 1; // Indicator if this is the first time through the loop
            // Words whose start bit lies at or beyond ParityLength are skipped entirely.
            for (int i = ParityBitArray.Length - 1; i >= 0; i--)
            {
                // Don't bother if there isn't an actual bit position assigned
                if (i * 32 < m_ParityLength)
                {
                    uint contents = ParityBitArray[i];

                    // Examine the entire 32 bit integer
                    endBit = 31;

                    // Only the first word read (the highest index) holds the leftover bits. For 87
                    // bits, endBit = 87 % 32 - 1 = 22, so bits 22..0 of word 2 map to buttons
                    // 0..22.
                    if (firstPass == 1)
                    {
                        // If the parity length isn't neatly divisible by 32, handle it correctly
                        // IE in SP1 mode, the parity length is 87 bits, which breaks down to 32 + 32 + 23
                        if (m_ParityLength % 32 != 0)
                        {
                            endBit = (m_ParityLength % 32) - 1;
                        }
                        firstPass = 0;                            
                    }

                    for (int currentBit = (int)endBit; currentBit >= 0; currentBit--)
                    {
                        // Shifting 1 by 31 gives the top bit, which is valid once cast to uint.
                        uint compareInteger = (uint)(1 << currentBit);

                        // Is the bit set?
                        if ((contents & compareInteger) != 0)
                        {
                            // Get the button whose position matches this bit position
                            string name = PARITY_CONTROL_NAME + controlButtonPosition;
                            // Resolves because AddParityBitButton registered every name in the
                            // window's name scope.
                            var button = (ToggleButton)wrpParityBits.FindName(name);
                            button.IsChecked = true;
                            button.Background = Brushes.DarkGray;
                            button.ToolTip = "1";
                            button.FontWeight = FontWeights.SemiBold;
                        }
                        // Advances for every bit examined, set or not, so button indices stay
                        // aligned with bit positions.
                        controlButtonPosition++;
                    }
                }
            } // End for
        }

        /// <summary>
        /// Constructs a toggle button and adds it to the WrapPanel
        /// </summary>
        private void AddParityBitButton(int bitPosition, bool enabled)
        {
            // Create a Toggle Button
            ToggleButton btn = new ToggleButton();
            btn.Width = 29;
            btn.Height = 20;
            btn.Content = bitPosition;
            // Clearing the style lets the plain Background brushes used for the on and off states
            // show.
            btn.Style = null;
            btn.Name = PARITY_CONTROL_NAME + bitPosition;            
            btn.Background = Brushes.LightGray;
            // Tab order follows bit index, not the right-to-left visual order of the panel.
            btn.TabIndex = bitPosition;
            btn.Click += new RoutedEventHandler(btn_Click);
            btn.Margin = new Thickness(5, 0, 0, 10);
            btn.ToolTip = "0";
            btn.FontWeight = FontWeights.Regular;
            btn.IsEnabled = enabled;

            // Register it in scope so it can be found later
            this.RegisterName(btn.Name, btn);
            
            // Add to the wrap panel
            wrpParityBits.Children.Add(btn);           
        }

        /// <summary>
        /// Loops through the existing parity fields configured in the device and determines if 
        /// the bit position parameter is in use
        /// </summary>
        private bool IsBitInUse(int bitPosition, AddEditCustomWiegandParityField[] parityFields)
        {
            bool result = false;

            if (parityFields != null)
            {
                foreach (var field in parityFields)
                {
                    // A match on any field's BitPosition marks the bit as in use. Fields are
                    // compared only by that position.
                    if (bitPosition == field.BitPosition)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Exposes the parity array
        /// </summary>
        /// <returns>Array of 32-bit unsigned integers</returns>
        public uint[] GetParityArray()
        {
            return m_buffer;
        }
    }
}
