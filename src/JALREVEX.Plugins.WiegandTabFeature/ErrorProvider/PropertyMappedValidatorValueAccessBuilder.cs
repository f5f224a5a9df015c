/*
 * Creates value accesses for Enterprise Library validation, but only for property members. Each
 * property becomes a PropertyMappedValidatorValueAccess keyed by the property's name, so its value
 * comes from the matching rule. Field and method members throw NotSupportedException.
 */
using System;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace JALREVEX.Plugins.WiegandTabFeature.ErrorProvider
{
    internal class PropertyMappedValidatorValueAccessBuilder : MemberValueAccessBuilder
    {
        protected override ValueAccess DoGetFieldValueAccess(FieldInfo fieldInfo)
        {
            throw new NotSupportedException();
        }

        protected override ValueAccess DoGetMethodValueAccess(MethodInfo methodInfo)
        {
            throw new NotSupportedException();
        }

        protected override ValueAccess DoGetPropertyValueAccess(PropertyInfo propertyInfo)
        {
            return new PropertyMappedValidatorValueAccess(propertyInfo.Name);
        }
    }
}
