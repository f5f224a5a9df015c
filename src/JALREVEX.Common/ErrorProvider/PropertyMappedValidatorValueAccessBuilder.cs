/*
 * Provides Enterprise Library validation with value access for properties only. Each property is
 * mapped to a PropertyMappedValidatorValueAccess built from the property's name. Field and method
 * requests throw NotSupportedException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation;




namespace JALREVEX.Common.ErrorProvider {
    internal class PropertyMappedValidatorValueAccessBuilder : MemberValueAccessBuilder {

        protected override ValueAccess DoGetFieldValueAccess(FieldInfo fieldInfo) {
            throw new NotSupportedException();
        }

        protected override ValueAccess DoGetMethodValueAccess(MethodInfo methodInfo) {
            throw new NotSupportedException();
        }

        protected override ValueAccess DoGetPropertyValueAccess(PropertyInfo propertyInfo) {
            // Only the property name is handed over; the PropertyInfo itself is not kept.
            return new PropertyMappedValidatorValueAccess(propertyInfo.Name);
        }
    }
}
