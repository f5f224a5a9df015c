/*
 * Gives Enterprise Library validators a value from an EnterpriseValidationRule instead of reading
 * a real property. Each instance is keyed by a property name, and GetValue passes the request to
 * the rule only when the rule's PropertyName equals that key. Otherwise it returns false with a
 * localized message naming the unmapped property.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace JALREVEX.Plugins.WiegandTabFeature.ErrorProvider
{
    internal class PropertyMappedValidatorValueAccess : ValueAccess
    {
        private string propertyName;

        public PropertyMappedValidatorValueAccess(String propertyName)
        {
            this.propertyName = propertyName;
        }

        public override bool GetValue(object source, out object value, out string valueAccessFailureMessage)
        {
            value = null;
            valueAccessFailureMessage = null;

            EnterpriseValidationRule rule = source as EnterpriseValidationRule;

            // The comparison is ordinal and case-sensitive, so "Name" does not match "name".
            if (propertyName.Equals(rule.PropertyName))
            {
                return rule.GetValue(out value, out valueAccessFailureMessage);
            }

            try
            {
                // If formatting the resource text throws, the catch falls back to the unformatted
                // text.
                valueAccessFailureMessage = string.Format(CultureInfo.CurrentUICulture,
                    Resources.WiegandConfigResource.ERRMSG_NONMAPPEDPROPERTY, propertyName);
            }
            catch (Exception)
            {
                valueAccessFailureMessage = Resources.WiegandConfigResource.ERRMSG_NONMAPPEDPROPERTY;
            }

            return false;
        }

        public override string Key
        {
            get { return propertyName; }
        }
    }
}
