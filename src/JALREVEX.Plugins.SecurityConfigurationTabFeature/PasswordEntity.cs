/*
 * Holds the list of password types and the one selected from it as a bindable entity. It also maps
 * the selected type's display text onto the device-level password identifier.
 */
using System.Collections.Generic;
using JALREVEX.Common.Infrastructure;
using Resources = JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;

namespace JALREVEX.Plugins.SecurityConfigurationTabFeature
{
    public class PasswordEntity : BaseEntity
    {
        private List<string> _passwordTypeList;
        private string _selectedPasswordType;

        /// <summary>
        /// The setter always raises a notification, even when the same list is assigned again.
        /// </summary>
        public List<string> PasswordTypeList
        {
            get { return _passwordTypeList; }
            set
            {
                _passwordTypeList = value;
                NotifyPropertyChange("PasswordTypeList");
            }
        }

        public string SelectedPasswordType
        {
            get { return _selectedPasswordType; }
            set
            {
                if (value != _selectedPasswordType)
                {
                    _selectedPasswordType = value;
                    NotifyPropertyChange("SelectedPasswordType");
                }
            }
        }

        /// <summary>
        /// SelectedPasswordType must be set before this is read, because Equals is called on it.
        /// Only the exact web server resource text maps to WEBSERVER; any other value maps to
        /// LOCAL_MENU.
        /// </summary>
        public Interfaces.PasswordId SelectedPasswordId
        {
            get
            {
                return SelectedPasswordType.Equals(Resources.SecurityConfigurationResource.WEBSERVER_PASSWORD_TYPE)
                           ? Interfaces.PasswordId.WEBSERVER
                           : Interfaces.PasswordId.LOCAL_MENU;
            }
        }
    }
}
