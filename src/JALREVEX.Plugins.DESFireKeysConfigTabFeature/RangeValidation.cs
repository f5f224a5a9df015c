/*
 * Rejects a bound value that is empty or shorter than MinimumLength, with localized messages from
 * the embedded string table. Anything else passes.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Controls;

namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    public class RangeValidation : ValidationRule
    {
        public int MaximumLength { get; set; }
        public int MinimumLength { get; set; }
        public string FieldName { get; set; }
       ResourceManager mResourceManager = new ResourceManager("JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources.DESFireKeysConfigResources", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Validate Function
        /// </summary>
        /// <param name="value"> value valid by rule </param>
        /// <param name="cultureInfo"> Parameter Not user </param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string strValue = value as string;
            // A value that is not a string counts as length 0 here. It therefore fails the length
            // check whenever MinimumLength is above zero, even if its text form is not empty.
            int strLength = strValue == null ? 0 : strValue.Length;
            if (string.IsNullOrEmpty(Convert.ToString(value)))
            {
                return new ValidationResult(false, mResourceManager.GetString("INFOMSG_ENTER_BASEKEY"));
            }
            if (strLength < MinimumLength)
            {
                // Example: with MinimumLength 32 and input "ABCD", length 4 is below 32, so the
                // message format receives 32 and FieldName as its two arguments.
                return new ValidationResult(false,
                    string.Format(mResourceManager.GetString("INFOMSG_LENGTH_VALIDATION"), MinimumLength,FieldName));
            }
            return new ValidationResult(true, null);
        }
    }
}
