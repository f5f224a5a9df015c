/*
 * Keeps four digit-only text boxes and the IPAddress dependency property in step, in both
 * directions. An edit in any box rebuilds the dotted text, and a new property value is split on
 * dots back into the boxes. The mUpdating flag stops each direction from firing the other again.
 * Typing a dot, or filling a box to three digits, moves focus to the next box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JALREVEX.Common.Infrastructure {
    /// <summary>
    /// IPv4 address entry: four boxes of up to three digits. IPAddress holds the dotted text
    /// ("a.b.c.d"), or an empty string while all four boxes are empty; it binds two-way.
    /// </summary>
    public class IPBox : UserControl {
        /// <summary>
        /// BindsTwoWayByDefault makes a binding with no Mode write edits back to its source; the
        /// default value is an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty IPAddressProperty =
            DependencyProperty.Register("IPAddress", typeof(string), typeof(IPBox),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIPAddressChanged));

        private readonly TextBox[] mParts = new TextBox[4];
        /// <summary>
        /// True while one side is writing into the other, so that OnIPAddressChanged and
        /// Part_TextChanged skip the change events their own writes raise.
        /// </summary>
        private bool mUpdating;

        public IPBox() {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            for (int i = 0; i < mParts.Length; i++) {
                if (i > 0)
                    panel.Children.Add(new TextBlock { Text = ".", VerticalAlignment = VerticalAlignment.Bottom });
                TextBox part = new TextBox { MaxLength = 3, Width = 30, BorderThickness = new Thickness(0), HorizontalContentAlignment = HorizontalAlignment.Center };
                part.PreviewTextInput += Part_PreviewTextInput;
                part.TextChanged += Part_TextChanged;
                DataObject.AddPastingHandler(part, Part_Pasting);
                mParts[i] = part;
                panel.Children.Add(part);
            }
            Content = panel;
        }

        /// <summary>
        /// The address as dotted text.
        /// </summary>
        public string IPAddress {
            get { return (string)GetValue(IPAddressProperty); }
            set { SetValue(IPAddressProperty, value); }
        }

        /// <summary>
        /// Empties the four boxes and the address.
        /// </summary>
        public void ClearIPBox() {
            foreach (TextBox part in mParts)
                part.Clear();
            IPAddress = string.Empty;
        }

        private static void OnIPAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            IPBox box = (IPBox)d;
            if (box.mUpdating)
                return;
            // Null becomes an empty string, which splits into one empty part and empties every
            // box. "10.0.1" fills three boxes and empties the fourth; "1.2.3.4.5" fills four and
            // drops the "5".
            string[] values = ((string)e.NewValue ?? string.Empty).Split('.');
            box.mUpdating = true;
            for (int i = 0; i < box.mParts.Length; i++)
                box.mParts[i].Text = i < values.Length ? values[i] : string.Empty;
            box.mUpdating = false;
        }

        private void Part_TextChanged(object sender, TextChangedEventArgs e) {
            if (mUpdating)
                return;
            mUpdating = true;
            // Boxes "192", "168", "" and "1" give "192.168..1". Only when all four boxes are empty
            // is the result string.Empty instead of "...".
            IPAddress = mParts.All(p => p.Text.Length == 0) ? string.Empty : string.Join(".", mParts.Select(p => p.Text));
            mUpdating = false;
            // A full octet moves on to the next box.
            TextBox part = (TextBox)sender;
            int index = Array.IndexOf(mParts, part);
            // Focus moves only for a box the user is typing in, and never past the last box.
            if (part.IsKeyboardFocused && part.Text.Length == part.MaxLength && index < mParts.Length - 1)
                mParts[index + 1].Focus();
        }

        private void Part_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            // A typed dot moves on to the next box; anything but digits is refused.
            if (e.Text == ".") {
                int index = Array.IndexOf(mParts, (TextBox)sender);
                if (index < mParts.Length - 1)
                    mParts[index + 1].Focus();
                e.Handled = true;
                return;
            }
            // Only digits get through, so "a" is refused; MaxLength caps each box at three
            // characters, but nothing here limits a value to 255.
            e.Handled = !e.Text.All(char.IsDigit);
        }

        private void Part_Pasting(object sender, DataObjectPastingEventArgs e) {
            string text = e.DataObject.GetDataPresent(typeof(string)) ? (string)e.DataObject.GetData(typeof(string)) : null;
            // The paste is cancelled unless the clipboard holds text made only of digits.
            if (text == null || !text.All(char.IsDigit))
                e.CancelCommand();
        }
    }
}
