/*
 * A WPF TextBox that limits entry to digits, control characters and one configurable separator
 * character. Typed text and pasted text both go through TextBoxTextAllowed, while the space key is
 * stopped at key-down. Focusing selects all text. Leaving the box empty refills it from
 * DefaultValue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JALREVEX.Common.Infrastructure {
    public class NumericTextBox : TextBox {

        public NumericTextBox() {
            this.PreviewKeyDown += new KeyEventHandler(NumericTextBox_PreviewKeyDown);
            this.PreviewTextInput += new TextCompositionEventHandler(NumericTextBox_PreviewTextInput);
            this.GotFocus += new RoutedEventHandler(NumericTextBox_GotFocus);
            this.LostFocus += new RoutedEventHandler(NumericTextBox_LostFocus);

            // Paste does not go through PreviewTextInput, so clipboard text needs its own check
            // here.
            DataObject.AddPastingHandler(this, textBoxValue_Pasting);
        }

        public static readonly DependencyProperty DefaultValueProperty =
                  DependencyProperty.Register("DefaultValue", typeof(Int32?), typeof(NumericTextBox), new UIPropertyMetadata());

        public Int32? DefaultValue {
            get { return (Int32?)GetValue(DefaultValueProperty); }
            set {
                SetValue(DefaultValueProperty, value);
            }
        }

        /// <summary>
        /// Defaults to '\0', which Char.IsControl already admits, so an unset separator allows no
        /// extra visible character.
        /// </summary>
        private char _Seprator;

        public char Seprator {
            get { return _Seprator; }
            set { _Seprator = value; }
        }

        private void NumericTextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            // Space is blocked here rather than by the character filter.
            if (e.Key == Key.Space) e.Handled = true;
        }

        private void NumericTextBox_LostFocus(object sender, RoutedEventArgs e) {
            // When DefaultValue is null, its ToString gives an empty string, so the box stays
            // empty.
            if (string.IsNullOrEmpty(this.Text))
                this.Text = DefaultValue.ToString();
        }

        private void NumericTextBox_GotFocus(object sender, RoutedEventArgs e) {
            this.SelectAll();
        }

        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !TextBoxTextAllowed(e.Text);
        }

        private void textBoxValue_Pasting(object sender, DataObjectPastingEventArgs e) {

            if (e.DataObject.GetDataPresent(typeof(string))) {
                string text = (string)e.DataObject.GetData(typeof(string));

                // The whole pasted string is rejected if any one character fails, e.g. "12a" is
                // cancelled because of the 'a'.
                if (!TextBoxTextAllowed(text)) e.CancelCommand();
            } else {
                // Non-text clipboard content is never pasted.
                e.CancelCommand();
            }
        }

        private bool TextBoxTextAllowed(string inputText) {
            // An empty input yields true, because TrueForAll over an empty array succeeds.
            return Array.TrueForAll(inputText.ToCharArray(),
              delegate(char c) { return Char.IsDigit(c) || Char.IsControl(c) || c == Seprator; });
        }
    }

}
