/*
 * Groups key lists for several contactless card families, USB script keys and AES128 keys into one
 * command parameter. Each of the six properties wraps its own list field. Every setter stores the
 * new list reference and then calls NotifyPropertyChange with that property's name. Only replacing
 * a whole list reaches that call; items added to or removed from a list obtained through the
 * getter do not.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class ContactlessKeyConfigurationParameter : CommandParameter
    {
        private List<Cls_key_iclass> _iclass_keys;
        private List<Cls_key_desfire> _desfire_keys;
        private List<Cls_key_mifare> _mifare_keys;
        private List<Cls_key_l1> _l1_keys;
        private List<USB_script_key> _usb_keys;
        /// <summary>
        /// This list is kept apart from _desfire_keys because AES128_key is a different element
        /// type from Cls_key_desfire, so these entries need their own list.
        /// </summary>
        private List<AES128_key> _desfire_AES_keys;
 
        public List<Cls_key_iclass> IClass_keys
        {
            get
            {
                return _iclass_keys;
            }
            set
            {
                // The field is written before the notification call, so anything that reads
                // IClass_keys in response already sees the new list.
                _iclass_keys = value;
                NotifyPropertyChange(nameof(IClass_keys));
            }
        }
    
        public List<Cls_key_desfire> DESFire_keys
        {
            get
            {
                return _desfire_keys;
            }
            set
            {
                _desfire_keys = value;
                base.NotifyPropertyChange(nameof(DESFire_keys));
            }
        }
    
        public List<Cls_key_mifare> MiFare_keys
        {
            get
            {
                return _mifare_keys;
            }
            set
            {
                _mifare_keys = value;
                base.NotifyPropertyChange(nameof(MiFare_keys));
            }
        }
    
        public List<Cls_key_l1> L1_keys
        {
            get
            {
                return _l1_keys;
            }
            set
            {
                _l1_keys = value;
                base.NotifyPropertyChange(nameof(L1_keys));
            }
        }

        public List<USB_script_key> USB_keys
        {
            get
            {
                return _usb_keys;
            }
            set
            {
                _usb_keys = value;
                base.NotifyPropertyChange(nameof(USB_keys));
            }
        }

        public List<AES128_key> DESFire_AES_keys
        {
            get
            {
                return _desfire_AES_keys;
            }
            set
            {
                _desfire_AES_keys = value;
                base.NotifyPropertyChange(nameof(DESFire_AES_keys));
            }
        }     
    }
}
