/*
 * WPF validation rule for a text field. It rejects empty input with the enter-base-key message and
 * input shorter than MinimumLength with a formatted length message; anything else is valid.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.Resources;
using System.Reflection;

namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    public class RangeValidation :ValidationRule
    {
        private ResourceManager mResourceManager = new ResourceManager("JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources.DESFireKeysConfigResources", Assembly.GetExecutingAssembly());
        public override ValidationResult Validate(object value,
            System.Globalization.CultureInfo cultureInfo)
        {
            // Verify that the user's string is not empty
            // and has at least the minimum length
            string strLength = value as string;
            // A value that is not a string counts as length 0.
            int nLength = strLength == null ? 0 : strLength.Length;
            // Convert.ToString turns null into an empty string, so null and "" both get the
            // enter-base-key message.
            if (string.IsNullOrEmpty(Convert.ToString(value)))
            {
                return new ValidationResult(false,
                    mResourceManager.GetString("INFOMSG_ENTER_BASEKEY"));
            }
            // The length message is formatted with MinimumLength as {0} and FieldName as {1}. For
            // example, with MinimumLength 16, a 10-character entry is rejected.
            if (nLength < MinimumLength)
                return new ValidationResult( false, 
                    string.Format(mResourceManager.GetString("INFOMSG_LENGTH_VALIDATION"), MinimumLength,FieldName));

            return new
               ValidationResult(true, null);

        }

        #region Public Properties
        public int MaximumLength { get; set; }

        public int MinimumLength { get; set; }

        public string FieldName { get; set; }

        #endregion
    }
}
