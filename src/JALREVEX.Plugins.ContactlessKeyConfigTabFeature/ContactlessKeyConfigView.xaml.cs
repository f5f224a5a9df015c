/*
 * Backs a WPF form for contactless reader keys. The operator picks a key type; the keys come
 * either from the form's passphrase or typed values through CryptoManager, or from an XML file
 * through KeyManager. They are then written to an XML file, loaded to the crypto device, or both.
 * The control is its own DataContext, so the bound boolean properties decide which source and
 * target boxes are checked and enabled, and OnSecurityKeySelect resets them from the selected type
 * and the device support flags. The Generate button validates the input, dispatches on
 * SelectedKeyType to one routine per key type, and clears the inputs when that routine returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using JALREVEX.Interfaces;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources;
using JALREVEX.Common.Infrastructure;
using JALREVEX.PluginLoader;
using System.Resources;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using JALREVEX.Common;
using Microsoft.Win32;


namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    /// <summary>
    /// Interaction logic for ContactlessKeyConfigView.xaml
    /// </summary>
    public partial class ContactlessKeyConfigView : BaseUserControl
    {
        /// <summary>
        /// Supplies the crypto device, derives keys from passphrases or typed values, loads keys to
        /// the terminal and receives every log entry written here. It also gives access, through
        /// mContactlessKeyConfigPlugin, to the plugin host that KeyManager's file readers take.
        /// </summary>
        private readonly CryptoManager mCryptoManager;
        /// <summary>
        /// Form model reached through DataContext. It holds the passphrase, file name, validity
        /// start and duration, version, L1 key strings, the key type list and the selected type.
        /// </summary>
        private ContactlessKey mContactlessKey;
        /// <summary>
        /// Reads saved DESFire, SEOS, iClass, MIFARE and L1 keys from XML files when file input is
        /// chosen. The card data AES key is read by ReadAESKeysFromFile in this class instead.
        /// </summary>
        private readonly KeyManager mKeyManager;  
        #region DataBinding Properties

        /// <summary>
        /// Starts true, unlike the USB script flag further down. Neither this nor the device flags
        /// below are changed by the logic in this class; their values come from whatever assigns
        /// the public properties.
        /// </summary>
        private bool mIsConfigurationUSBScriptGroup = true;
        /// <summary>
        /// Holds the inverse of LoadKeyFromFile. That setter writes false here when file input is
        /// chosen and true when it is cleared, so as long as nothing else writes InputRequired,
        /// typed input is required exactly when keys are not loaded from a file.
        /// </summary>
        private bool mInputRequired = true;
        /// <summary>
        /// Per-type key file paths. Each is filled by its own browse handler and exposed through a
        /// FileName* property that raises change notification.
        /// </summary>
        private string _fileName_desfire_3des;
        private string _fileName_desfire_aes;
        private string _fileName_mifare_classic;
        private string _fileName_mifare_plus;
        private string _fileName_iclass;
        private string _fileName_L1_key;
        private string _fileName_USB_key;
        /// <summary>
        /// iClass device flags. IsMASigmaiClassDevice is the one that lets OnSecurityKeySelect
        /// enable device loading for HID iClass keys.
        /// </summary>
        private bool mIsMASigmaiClassDeviceConfigurationUSBScript;
        private bool mIsMASigmaiClassDevice = false;

        /// <summary>
        /// Device support flags start false. While they stay false, OnSecurityKeySelect treats
        /// every key type other than SEOS on a present device as unsupported and takes its
        /// file-only branch: LoadKeyToDevice off, LoadKeyToFile on, and all three boxes disabled.
        /// </summary>
        private bool mIsSupportedDESFireDevice = false;
        private bool mIsSupportedMiFareClassicDevice = false;
        private bool mIsSupportedMiFarePlusDevice = false;
        private bool mIsSupportedL1Key = false;
        private bool mIsSupportedCardDataKey = false;
        private bool mIsSupportedUSBKey = false;
        private bool mIsConfigurationUSBScript = false;
        /// <summary>
        /// Source and target switches for the general form, which the generate routines read.
        /// LoadKeyToDevice and the three *Enable flags start true, so before OnSecurityKeySelect
        /// first runs the form offers device loading with both file options available.
        /// </summary>
        private bool mLoadKeyFromFile = false;
        private bool mLoadKeyToFile = false;
        private bool mLoadKeyToDevice = true;
        private bool mLoadkeyToDeviceEnable = true;
        private bool mLoadKeyFromFileEnable = true;
        private bool mLoadKeyToFileEnable = true;
        /// <summary>
        /// Per-type versions of the same from-file, to-file and input-required trio, one set each
        /// for DES3DES, DESAES, MifireClassic, MifirePlus, IClass, L1key and USBkey. Their setters
        /// keep from-file and to-file mutually exclusive within one type but do not write the
        /// general flags that the generate routines read.
        /// </summary>
        private bool mLoadKeyFromFileDES3DES = false;
        private bool mLoadKeyToFileDES3DES = false;
        private bool mInputRequiredDES3DES = true;
        private bool mLoadKeyFromFileDESAES = false;
        private bool mLoadKeyToFileDESAES = false;
        private bool mInputRequiredDESAES = true;
        private bool mLoadKeyFromFileMifireClassic = false;
        private bool mLoadKeyToFileMifireClassic = false;
        private bool mInputRequiredMifireClassic = true;
        private bool mLoadKeyFromFileMifirePlus = false;
        private bool mLoadKeyToFileMifirePlus = false;
        private bool mInputRequiredMifirePlus = true;
        private bool mLoadKeyFromFileIClass = false;
        private bool mLoadKeyToFileIClass = false;
        private bool mInputRequiredIClass = true;
        private bool mLoadKeyFromFileL1key = false;
        private bool mLoadKeyToFileL1key = false;
        private bool mInputRequiredL1key = true;
        private bool mLoadKeyFromFileUSBkey = false;
        private bool mLoadKeyToFileUSBkey = false;
        private bool mInputRequiredUSBkey = true;
        /// <summary>
        /// ContactlessKey
        /// </summary>
        public ContactlessKey ContactlessKey
        {

            get
            {
                return mContactlessKey;
            }
            set
            {
                // Reference comparison: assigning the same instance raises nothing, while a
                // different instance notifies "ContactlessKey" so bindings move to the new model.
                // The constructor assigns it before InitializeComponent and DataContext, so the
                // model is not null when bindings first evaluate.
                if (value != mContactlessKey)
                {
                    mContactlessKey = value;
                    NotifyPropertyChange("ContactlessKey");
                }
            }
        }

        /// <summary>
        /// Used for Mifire DES Fire 3DES filename path
        /// </summary>
        public string FileNameDES3DES
        {
            get
            {
                return _fileName_desfire_3des;
            }

            set
            {
                // Strings compare by value here, so picking the same path again raises no
                // notification. A different path, or null after a path, notifies FileNameDES3DES.
                if (value != _fileName_desfire_3des)
                {
                    _fileName_desfire_3des = value;
                    NotifyPropertyChange("FileNameDES3DES");
                }
            }
        }
        /// <summary>
        /// Used for Mifire DES Fire AES filename path
        /// </summary>
        public string FileNameDESAES
        {
            get
            {
                return _fileName_desfire_aes;
            }

            set
            {
                // Same value-compare guard as FileNameDES3DES. This path is filled by
                // browsePasswordFile_Click_mifare_Aes.
                if (value != _fileName_desfire_aes)
                {
                    _fileName_desfire_aes = value;
                    NotifyPropertyChange("FileNameDESAES");
                }
            }
        }

        /// <summary>
        /// Used for Mifare Classic filename path
        /// </summary>
        public string FileNameMifareClassic
        {
            get
            {
                return _fileName_mifare_classic;
            }

            set
            {
                // Filled by browsePasswordFile_Click_desfire_classic, whatever that handler's name
                // suggests.
                if (value != _fileName_mifare_classic)
                {
                    _fileName_mifare_classic = value;
                    NotifyPropertyChange("FileNameMifareClassic");
                }
            }
        }

        /// <summary>
        /// Used for Mifare Plus filename path
        /// </summary>
        public string FileNameMifarePlus
        {
            get
            {
                return _fileName_mifare_plus;
            }

            set
            {
                // Filled by browsePasswordFile_Click_desfire_plus; as with the Classic path, the
                // handler name does not match the property it writes.
                if (value != _fileName_mifare_plus)
                {
                    _fileName_mifare_plus = value;
                    NotifyPropertyChange("FileNameMifarePlus");
                }
            }
        }

        /// <summary>
        /// Used for IClass filename path
        /// </summary>
        public string FileNameIClass
        {
            get
            {
                return _fileName_iclass;
            }

            set
            {
                // Filled by browsePasswordFile_Click_iclass; repeated identical paths are ignored
                // by the guard.
                if (value != _fileName_iclass)
                {
                    _fileName_iclass = value;
                    NotifyPropertyChange("FileNameIClass");
                }
            }
        }

        /// <summary>
        /// Used for L1 Key filename path
        /// </summary>
        public string FileNameL1Key
        {
            get
            {
                return _fileName_L1_key;
            }

            set
            {
                // Filled by browsePasswordFile_Click_L1_key. The L1 routine itself reads
                // ContactlessKey.FileName when it loads from a file.
                if (value != _fileName_L1_key)
                {
                    _fileName_L1_key = value;
                    NotifyPropertyChange("FileNameL1Key");
                }
            }
        }

        /// <summary>
        /// Used for USB Key filename path
        /// </summary>
        public string FileNameUSBKey
        {
            get
            {
                return _fileName_USB_key;
            }

            set
            {
                // Filled by browsePasswordFile_Click_USB_key. It uses the same value-compare guard
                // as the other path properties.
                if (value != _fileName_USB_key)
                {
                    _fileName_USB_key = value;
                    NotifyPropertyChange("FileNameUSBKey");
                }
            }
        }
        /// <summary>
        /// IsMASigmaiClassDeviceConfigurationUSBScript
        /// </summary>
        public bool IsMASigmaiClassDeviceConfigurationUSBScript
        {
            get
            {
                return mIsMASigmaiClassDeviceConfigurationUSBScript;
            }
            set
            {
                // This and the other device and enable flags below have no equality guard. Every
                // assignment raises a notification, even when the value is unchanged.
                mIsMASigmaiClassDeviceConfigurationUSBScript = value;
                NotifyPropertyChange("IsMASigmaiClassDeviceConfigurationUSBScript");
            }
        }
        /// <summary>
        /// IsMASigmaiClassDevice
        /// </summary>
        public bool IsMASigmaiClassDevice
        {
            get
            {
                return mIsMASigmaiClassDevice;
            }
            set
            {
                // OnSecurityKeySelect checks this as the support flag for HID iClass keys. No
                // separate IsSupported flag exists for that type.
                mIsMASigmaiClassDevice = value;
                NotifyPropertyChange("IsMASigmaiClassDevice");
            }
        }

        /// <summary>
        /// IsSupported_DESFire_Device
        /// </summary>
        public bool IsSupportedDESFireDevice
        {
            get
            {
                return mIsSupportedDESFireDevice;
            }
            set
            {
                // Gates both DESFire key types in OnSecurityKeySelect. The AES type also needs the
                // device to report isAESKeyConfigurable.
                mIsSupportedDESFireDevice = value;
                NotifyPropertyChange("IsSupportedDESFireDevice");
            }
        }

        /// <summary>
        /// IsSupported_Mifire_Classic_Device
        /// </summary>
        public bool IsSupportedMiFareClassicDevice
        {
            get
            {
                return mIsSupportedMiFareClassicDevice;
            }
            set
            {
                mIsSupportedMiFareClassicDevice = value;
                NotifyPropertyChange("IsSupportedMiFareClassicDevice");
            }
        }

        /// <summary>
        /// IsSupported_Mifire_Plus_Device
        /// </summary>
        public bool IsSupportedMiFarePlusDevice
        {
            get
            {
                return mIsSupportedMiFarePlusDevice;
            }
            set
            {
                mIsSupportedMiFarePlusDevice = value;
                NotifyPropertyChange("IsSupportedMiFarePlusDevice");
            }
        }

        /// <summary>
        /// IsSupportedL1Key
        /// </summary>
        public bool IsSupportedL1Key
        {
            get
            {
                return mIsSupportedL1Key;
            }
            set
            {
                mIsSupportedL1Key = value;
                NotifyPropertyChange("IsSupportedL1Key");
            }
        }

        /// <summary>
        /// IsSupportedCardDataKey
        /// </summary>
        public bool IsSupportedCardDataKey
        {
            get
            {
                return mIsSupportedCardDataKey;
            }
            set
            {
                mIsSupportedCardDataKey = value;
                NotifyPropertyChange("IsSupportedCardDataKey");
            }
        }

        /// <summary>
        /// IsSupportedUsbKey
        /// </summary>
        public bool IsSupportedUSBKey
        {
            get
            {
                return mIsSupportedUSBKey;
            }
            set
            {
                mIsSupportedUSBKey = value;
                NotifyPropertyChange("IsSupportedUSBKey");
            }
        }

        /// <summary>
        /// IsConfigurationUSBScript
        /// </summary>
        public bool IsConfigurationUSBScript
        {
            get
            {
                return mIsConfigurationUSBScript;
            }
            set
            {
                mIsConfigurationUSBScript = value;
                NotifyPropertyChange("IsConfigurationUSBScript");
            }
        }

        /// <summary>
        /// IsConfigurationUSBScriptGroup
        /// </summary>
        public bool IsConfigurationUSBScriptGroup
        {
            get
            {
                return mIsConfigurationUSBScriptGroup;
            }
            set
            {
                mIsConfigurationUSBScriptGroup = value;
                NotifyPropertyChange("IsConfigurationUSBScriptGroup");
            }
        }

        /// <summary>
        /// LoadKeyFromFile
        /// </summary>
        public bool LoadKeyFromFile
        {
            get
            {
                return mLoadKeyFromFile;
            }
            set
            {
                // The guard makes a repeated write of the current value silent. This matters
                // because OnSecurityKeySelect and the LoadKeyToFile setter both write this
                // property as part of their own cascades.
                if (value != mLoadKeyFromFile)
                {
                    mLoadKeyFromFile = value;
                    NotifyPropertyChange("LoadKeyFromFile");

                    // IsLocalValueAccessible has no setter of its own, so its change is announced
                    // here. InputRequired is announced now and again by its own setter in the
                    // branch below.
                    NotifyPropertyChange("IsLocalValueAccessible");
                    NotifyPropertyChange("InputRequired");

                    // Choosing file input turns the to-file target off and locks it. Trace:
                    // LoadKeyToFile is true and the user ticks load-from-file. LoadKeyToFileEnable
                    // becomes false, LoadKeyToFile becomes false (its setter reacts only to true,
                    // so nothing comes back here), and InputRequired becomes false. Unticking
                    // re-enables the to-file box and requires input again, but leaves
                    // LoadKeyToFile unchecked.
                    if (value == true)
                    {
                        LoadKeyToFileEnable = false;
                        LoadKeyToFile = false;
                        InputRequired = false;
                    }
                    else
                    {
                        LoadKeyToFileEnable = true;
                        InputRequired = true;
                    }
                }
            }
        }

        /// <summary>
        /// Bound flag for whether typed key input is needed. The LoadKeyFromFile setter writes it;
        /// it is stored, not derived when read.
        /// </summary>
        public bool InputRequired
        {
            get
            {
                return mInputRequired;
            }
            set
            {
                mInputRequired = value;
                NotifyPropertyChange("InputRequired");
            }
        }

        /// <summary>
        /// Computed from LoadKeyFromFile on every read, with no backing field. Its change
        /// notification comes from the LoadKeyFromFile setter.
        /// </summary>
        public bool IsLocalValueAccessible
        {
            get
            {
                return !LoadKeyFromFile;
            }
        }

        /// <summary>
        /// LoadKeyToDevice
        /// </summary>
        public bool LoadKeyToDevice
        {
            get
            {
                return mLoadKeyToDevice;
            }
            set
            {
                // Plain guarded flag with no cascade. The generate routines read it together with
                // LoadKeyToFile to choose device only, file only, or both.
                if (value != mLoadKeyToDevice)
                {
                    mLoadKeyToDevice = value;
                    NotifyPropertyChange("LoadKeyToDevice");
                }
            }
        }

        /// <summary>
        /// LoadKeyToFile
        /// </summary>
        public bool LoadKeyToFile
        {
            get
            {
                return mLoadKeyToFile;
            }
            set
            {
                if (value != mLoadKeyToFile)
                {
                    mLoadKeyToFile = value;
                    NotifyPropertyChange("LoadKeyToFile");

                    // Turning file output on clears file input. Trace: LoadKeyFromFile is true and
                    // the user ticks to-file. LoadKeyFromFile's setter runs with false and sets
                    // LoadKeyToFileEnable and InputRequired back to true. Turning file output off
                    // changes nothing else.
                    if (value == true)
                    {

                        LoadKeyFromFile = false;
                    }
                }
            }
        }

        /// <summary>
        /// LoadkeyToDeviceEnable
        /// </summary>
        public bool LoadkeyToDeviceEnable
        {
            get
            {
                return mLoadkeyToDeviceEnable;
            }
            set
            {
                mLoadkeyToDeviceEnable = value;
                NotifyPropertyChange("LoadkeyToDeviceEnable");
            }
        }

        /// <summary>
        /// LoadKeyFromFileEnable
        /// </summary>
        public bool LoadKeyFromFileEnable
        {
            get
            {
                return mLoadKeyFromFileEnable;
            }
            set
            {
                mLoadKeyFromFileEnable = value;
                NotifyPropertyChange("LoadKeyFromFileEnable");
            }
        }

        /// <summary>
        /// LoadKeyToFileEnable
        /// </summary>
        public bool LoadKeyToFileEnable
        {
            get
            {
                return mLoadKeyToFileEnable;
            }
            set
            {
                // Both OnSecurityKeySelect and the LoadKeyFromFile setter write this flag, so the
                // order of those writes decides its final value.
                mLoadKeyToFileEnable = value;
                NotifyPropertyChange("LoadKeyToFileEnable");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileDES3DES
        /// </summary>
        public bool LoadKeyFromFileDES3DES
        {
            get
            {
                return mLoadKeyFromFileDES3DES;
            }

            set
            {
                // Per-type version of the general exclusion. True clears LoadKeyToFileDES3DES and
                // InputRequiredDES3DES; false restores InputRequiredDES3DES but leaves
                // LoadKeyToFileDES3DES off. No per-type enable flag exists to lock.
                if (value != mLoadKeyFromFileDES3DES)
                {
                    mLoadKeyFromFileDES3DES = value;
                    NotifyPropertyChange("mLoadKeyFromFileDES3DES");

                    NotifyPropertyChange("InputRequired");

                    if (value == true)
                    {
                        LoadKeyToFileDES3DES = false;
                        InputRequiredDES3DES = false;

                    }
                    else
                    {
                        InputRequiredDES3DES = true;
                    }
                }
            }
        }

        /// <summary>
        /// InputRequiredDES3DES
        /// </summary>
        public bool InputRequiredDES3DES
        {
            get
            {
                return mInputRequiredDES3DES;
            }
            set
            {
                mInputRequiredDES3DES = value;
                NotifyPropertyChange("InputRequiredDES3DES");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyToFileDES3DES
        /// </summary>
        public bool LoadKeyToFileDES3DES
        {
            get
            {
                return mLoadKeyToFileDES3DES;
            }

            set
            {
                // Mirror of the from-file setter. True clears LoadKeyFromFileDES3DES, and that
                // setter's false branch then sets InputRequiredDES3DES back to true.
                if (value != mLoadKeyToFileDES3DES)
                {
                    mLoadKeyToFileDES3DES = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileDES3DES = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileDESAES
        /// </summary>
        public bool LoadKeyFromFileDESAES
        {
            get
            {
                return mLoadKeyFromFileDESAES;
            }
            set
            {
                // DESFire AES version of the per-type exclusion. It behaves like
                // LoadKeyFromFileDES3DES, using its own InputRequiredDESAES flag.
                if (value != mLoadKeyFromFileDESAES)
                {
                    mLoadKeyFromFileDESAES = value;
                    NotifyPropertyChange("mLoadKeyFromFileDESAES");

                    NotifyPropertyChange("InputRequired");

                    if (value == true)
                    {
                        LoadKeyToFileDESAES = false;
                        InputRequiredDESAES = false;
                    }
                    else
                    {
                        InputRequiredDESAES = true;
                    }
                }
            }
        }

        /// <summary>
        /// InputRequiredDESAES
        /// </summary>
        public bool InputRequiredDESAES
        {
            get
            {
                return mInputRequiredDESAES;
            }
            set
            {
                mInputRequiredDESAES = value;
                NotifyPropertyChange("InputRequiredDESAES");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyToFileDESAES
        /// </summary>
        public bool LoadKeyToFileDESAES
        {
            get
            {
                return mLoadKeyToFileDESAES;
            }

            set
            {
                if (value != mLoadKeyToFileDESAES)
                {
                    mLoadKeyToFileDESAES = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileDESAES = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileMifireClassic
        /// </summary>
        public bool LoadKeyFromFileMifireClassic
        {
            get
            {
                return mLoadKeyFromFileMifireClassic;
            }

            set
            {
                // MIFARE Classic version. Besides its own property it announces
                // InputRequiredMifireClassic, which the setter call below then announces again.
                if (value != mLoadKeyFromFileMifireClassic)
                {
                    mLoadKeyFromFileMifireClassic = value;
                    NotifyPropertyChange("mLoadKeyFromFileMifireClassic");

                    NotifyPropertyChange("InputRequiredMifireClassic");

                    if (value == true)
                    {
                        LoadKeyToFileMifireClassic = false;
                        InputRequiredMifireClassic = false;
                    }
                    else
                    {
                        InputRequiredMifireClassic = true;
                    }
                }
            }
        }

        /// <summary>
        /// InputRequiredMifireClassic
        /// </summary>
        public bool InputRequiredMifireClassic
        {
            get
            {
                return mInputRequiredMifireClassic;
            }
            set
            {
                mInputRequiredMifireClassic = value;
                NotifyPropertyChange("InputRequiredMifireClassic");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyToFileMifireClassic
        /// </summary>
        public bool LoadKeyToFileMifireClassic
        {
            get
            {
                return mLoadKeyToFileMifireClassic;
            }

            set
            {
                if (value != mLoadKeyToFileMifireClassic)
                {
                    mLoadKeyToFileMifireClassic = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileMifireClassic = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileMifirePlus
        /// </summary>
        public bool LoadKeyFromFileMifirePlus
        {
            get
            {
                return mLoadKeyFromFileMifirePlus;
            }

            set
            {
                // MIFARE Plus version of the same exclusion. True clears the Plus to-file flag and
                // InputRequiredMifirePlus; false restores only the input flag.
                if (value != mLoadKeyFromFileMifirePlus)
                {
                    mLoadKeyFromFileMifirePlus = value;
                    NotifyPropertyChange("mLoadKeyFromFileMifirePlus");

                    NotifyPropertyChange("InputRequired");

                    if (value == true)
                    {
                        LoadKeyToFileMifirePlus = false;
                        InputRequiredMifirePlus = false;
                    }
                    else
                    {
                        InputRequiredMifirePlus = true;
                    }
                }
            }
        }

        /// <summary>
        /// InputRequiredMifirePlus
        /// </summary>
        public bool InputRequiredMifirePlus
        {
            get
            {
                return mInputRequiredMifirePlus;
            }
            set
            {
                mInputRequiredMifirePlus = value;
                NotifyPropertyChange("InputRequiredMifirePlus");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyToFileMifirePlus
        /// </summary>
        public bool LoadKeyToFileMifirePlus
        {
            get
            {
                return mLoadKeyToFileMifirePlus;
            }

            set
            {
                if (value != mLoadKeyToFileMifirePlus)
                {
                    mLoadKeyToFileMifirePlus = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileMifirePlus = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileIClass
        /// </summary>
        public bool LoadKeyFromFileIClass
        {
            get
            {
                return mLoadKeyFromFileIClass;
            }

            set
            {
                // iClass version. The guard and the to-file setter's true-only reaction keep the
                // pair from bouncing between the two setters.
                if (value != mLoadKeyFromFileIClass)
                {
                    mLoadKeyFromFileIClass = value;
                    NotifyPropertyChange("mLoadKeyFromFileIClass");

                    NotifyPropertyChange("InputRequired");

                    if (value == true)
                    {
                        LoadKeyToFileIClass = false;
                        InputRequiredIClass = false;
                    }
                    else
                    {
                        InputRequiredIClass = true;
                    }
                }
            }
        }

        /// <summary>
        /// InputRequiredIClass
        /// </summary>
        public bool InputRequiredIClass
        {
            get
            {
                return mInputRequiredIClass;
            }
            set
            {
                mInputRequiredIClass = value;
                NotifyPropertyChange("InputRequiredIClass");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyToFileIClass
        /// </summary>
        public bool LoadKeyToFileIClass
        {
            get
            {
                return mLoadKeyToFileIClass;
            }

            set
            {
                if (value != mLoadKeyToFileIClass)
                {
                    mLoadKeyToFileIClass = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileIClass = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileL1key
        /// </summary>
        public bool LoadKeyFromFileL1key
        {
            get
            {
                return mLoadKeyFromFileL1key;
            }

            set
            {
                // L1 key version of the per-type exclusion, with InputRequiredL1key as its input
                // flag.
                if (value != mLoadKeyFromFileL1key)
                {
                    mLoadKeyFromFileL1key = value;
                    NotifyPropertyChange("mLoadKeyFromFileL1key");

                    NotifyPropertyChange("InputRequired");

                    if (value == true)
                    {
                        LoadKeyToFileL1key = false;
                        InputRequiredL1key = false;
                    }
                    else
                    {
                        InputRequiredL1key = true;
                    }
                }
            }
        }


        /// <summary>
        /// InputRequiredL1key
        /// </summary>
        public bool InputRequiredL1key
        {
            get
            {
                return mInputRequiredL1key;
            }
            set
            {
                mInputRequiredL1key = value;
                NotifyPropertyChange("InputRequiredL1key");
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyToFileL1key
        /// </summary>
        public bool LoadKeyToFileL1key
        {
            get
            {
                return mLoadKeyToFileL1key;
            }

            set
            {
                if (value != mLoadKeyToFileL1key)
                {
                    mLoadKeyToFileL1key = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileL1key = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LoadKeyFromFileUSBkey
        /// </summary>
        public bool LoadKeyFromFileUSBkey
        {
            get
            {
                return mLoadKeyFromFileUSBkey;
            }

            set
            {
                // USB key version of the per-type exclusion, with InputRequiredUSBkey as its input
                // flag.
                if (value != mLoadKeyFromFileUSBkey)
                {
                    mLoadKeyFromFileUSBkey = value;
                    NotifyPropertyChange("mLoadKeyFromFileUSBkey");

                    NotifyPropertyChange("InputRequired");

                    if (value == true)
                    {
                        LoadKeyToFileUSBkey = false;
                        InputRequiredUSBkey = false;
                    }
                    else
                    {
                        InputRequiredUSBkey = true;
                    }
                }
            }
        }

        /// <summary>
        /// InputRequiredUSBkey
        /// </summary>
        public bool InputRequiredUSBkey
        {
            get
            {
                return mInputRequiredUSBkey;
            }
            set
            {
                mInputRequiredUSBkey = value;
                NotifyPropertyChange("InputRequiredUSBkey");
            }
        }


        /// <summary>
        /// Gets or sets LoadKeyToFileUSBkey
        /// </summary>
        public bool LoadKeyToFileUSBkey
        {
            get
            {
                return mLoadKeyToFileUSBkey;
            }

            set
            {
                // As with the other per-type to-file setters, true clears LoadKeyFromFileUSBkey
                // and false changes nothing else.
                if (value != mLoadKeyToFileUSBkey)
                {
                    mLoadKeyToFileUSBkey = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    if (value == true)
                    {
                        LoadKeyFromFileUSBkey = false;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public ContactlessKeyConfigView(CryptoManager cryptoManager)
        {
            // Every device lookup, key derivation, terminal load and log call in this control goes
            // through this manager, so it has to be non-null.
            mCryptoManager = cryptoManager;
            // The model and KeyManager share the plugin's resource manager, the same one that
            // supplies the key type strings compared in button_GenerateKeys_Click.
            ContactlessKey = new ContactlessKey(ContactlessKeyConfigResource.ResourceManager);
            mKeyManager = new KeyManager(ContactlessKeyConfigResource.ResourceManager);

            InitializeComponent();

            // Defaults the form to a validity start of now and to DESFire 3DES. SelectedKeyType
            // holds one of the resource strings that button_GenerateKeys_Click compares against,
            // so any default has to be one of them.
            this.ContactlessKey.ValidityStartDate = DateTime.Now;
            this.ContactlessKey.SelectedKeyType = ContactlessKeyConfigResource.MIFARE_DESFIRE_3DES_KEYS;//Default Key Type
            // DataContext is set last, so the bindings first evaluate against the model with these
            // defaults already in place.
            DataContext = this;
        }

        private void HIDConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            // sender as Button gives null for any other sender, and a null Tag also throws on
            // ToString. This handler therefore has to be wired to buttons that carry a Tag.
            var btn = sender as Button;
            // The button's Tag string, with whitespace trimmed, picks the HID configuration:
            // "SPECIAL_CARD_HID_KEY_ROLLER" or "SPECIAL_CARD_HID_CONFIGURATION" in the XAML.
            mCryptoManager.SetHIDConfigurations(btn.Tag.ToString().Trim());
        }

        private void button_GenerateKeys_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is restored in the finally block, so the early validation returns
            // and any exception still put the normal cursor back.
            GeneralMethods.CursorAnimation(JALREVEX.Common.CusorState.Wait);
            try
            {
                // Old validation results and the red file-name style are cleared first, so a
                // failure from a previous click does not remain once the input has been fixed.
                base.ClearValidation();
                RemoveErrorTemplate();

                // In file mode only the file name is checked, by ValidateUI. Otherwise the base
                // Validate runs over this control and its typed fields.
                if (LoadKeyFromFile && !ValidateUI("LoadFromFile"))
                {
                    return;
                }

                if (!LoadKeyFromFile && !Validate(this))
                {
                    return;
                }

                // No target is selected. A message is shown whose text depends on the source mode,
                // and the method stops before any key is read or derived.
                if (!LoadKeyToDevice && !LoadKeyToFile)
                {
                    MessageBox.Show(LoadKeyFromFile ? ContactlessKeyConfigResource.
                        VALIDATION_FAILED_FROM_FILE : ContactlessKeyConfigResource.VALIDATION_FAILED,
                        ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                // Stays false when SelectedKeyType matches none of the branches, so an
                // unrecognised type returns without clearing the form.
                bool generateKeyStatus = false;

                // Exact string comparison against the same resource texts that fill KeyTypeList in
                // BaseUserControl_Loaded.
                if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.MIFARE_DESFIRE_3DES_KEYS)
                {
                    generateKeyStatus = Generate3DESKeys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.MIFARE_DESFIRE_AES_KEYS)
                {
                    generateKeyStatus = GenerateAESKeys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.SEOS_KEYS)
                {
                    // SEOS appears in the list only when the device reports SupportsSEOS.
                    // AddSEOSKeys only reads keys from a file and loads them to the device.
                    generateKeyStatus = AddSEOSKeys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.HID_ICLASS_KEYS)
                {
                    generateKeyStatus = GenerateIClassKeys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.MIFARE_CLASSIC_KEYS)
                {
                    generateKeyStatus = GenerateMifareClassicKeys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.MIFARE_PLUS_KEYS)
                {
                    generateKeyStatus = GenerateMifarePlusKeys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.L1_SITE_KEYS)
                {
                    generateKeyStatus = GenerateL1Keys();
                }
                else if (this.ContactlessKey.SelectedKeyType == ContactlessKeyConfigResource.CARD_DATA_KEY)
                {
                    // Passes AesKeyId.CARD_DATA_KEY. GenerateAES128Keys stamps this on a
                    // passphrase-derived entity and requires it before anything is loaded to the
                    // device.
                    generateKeyStatus = GenerateAES128Keys(AesKeyId.CARD_DATA_KEY);
                }

                // Inputs are cleared only after a routine reports full success, so on any failure
                // the operator can correct the input and retry without retyping.
                if (generateKeyStatus)
                {
                    ClearUI();
                }
            }
            finally
            {
                JALREVEX.Common.GeneralMethods.CursorAnimation(JALREVEX.Common.CusorState.Normal);
            }
        }

        /// <summary>
        /// Picks the general key file that each generate routine reads through
        /// ContactlessKey.FileName in file mode. CheckFileExists is off, so a path that does not
        /// exist is accepted here and is not checked until a routine reads it. Cancelling leaves
        /// the current file name unchanged.
        /// </summary>
        private void browsePasswordFile_Click(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                this.ContactlessKey.FileName = dlg.FileName;
            }
        }
        /// <summary>
        /// Same dialog settings as browsePasswordFile_Click, but the chosen path goes to
        /// FileNameDES3DES rather than ContactlessKey.FileName.
        /// </summary>
        private void browsePasswordFile_Click_mifare_3des(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameDES3DES = dlg.FileName;
            }
        }
        /// <summary>
        /// Same dialog; the chosen path goes to FileNameDESAES. Cancelling keeps the previous path.
        /// </summary>
        private void browsePasswordFile_Click_mifare_Aes(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameDESAES = dlg.FileName;
            }
        }
        /// <summary>
        /// Same dialog. Despite the handler's name, the path goes to FileNameMifareClassic.
        /// </summary>
        private void browsePasswordFile_Click_desfire_classic(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameMifareClassic = dlg.FileName;
            }
        }
        /// <summary>
        /// Same dialog. Despite the handler's name, the path goes to FileNameMifarePlus.
        /// </summary>
        private void browsePasswordFile_Click_desfire_plus(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameMifarePlus = dlg.FileName;
            }
        }

        /// <summary>
        /// Same dialog; the chosen path goes to FileNameIClass.
        /// </summary>
        private void browsePasswordFile_Click_iclass(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameIClass = dlg.FileName;
            }
        }
        /// <summary>
        /// Same dialog; the chosen path goes to FileNameL1Key.
        /// </summary>
        private void browsePasswordFile_Click_L1_key(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameL1Key = dlg.FileName;
            }
        }
        /// <summary>
        /// Same dialog; the chosen path goes to FileNameUSBKey.
        /// </summary>
        private void browsePasswordFile_Click_USB_key(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            dlg.CheckFileExists = false;

            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();

            // Get the selected file name and display in a TextBox
            if (result == true)
            {
                // Open document
                FileNameUSBKey = dlg.FileName;
            }
        }
        /// <summary>
        /// Recomputes up to six source and target flags for the selected key type. A type the
        /// present device supports gets device loading checked with all boxes enabled, and the file
        /// choices keep their current values. SEOS on a present device is forced to file input with
        /// device output. Every other case, including any type when no device is found, is forced
        /// to file output only.
        /// </summary>
        private void OnSecurityKeySelect(object sender, RoutedEventArgs e)
        {
            ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed is performed on the module,in case of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.
            if (crypto_device != null)
            {
                // Each key type is paired with its own support flag, and DESFire AES also needs
                // the device's isAESKeyConfigurable answer. SEOS is not in this test, so it cannot
                // take this early return.
                if ((mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.MIFARE_PLUS_KEYS) && IsSupportedMiFarePlusDevice)
                    || (mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.MIFARE_CLASSIC_KEYS) && IsSupportedMiFareClassicDevice)
                    || (mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.MIFARE_DESFIRE_3DES_KEYS) && IsSupportedDESFireDevice)
                    || (mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.MIFARE_DESFIRE_AES_KEYS) && IsSupportedDESFireDevice && crypto_device.isAESKeyConfigurable())
                    || (mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.HID_ICLASS_KEYS) && IsMASigmaiClassDevice)
                    || (mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.L1_SITE_KEYS) && IsSupportedL1Key
                    || mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.CARD_DATA_KEY) && IsSupportedCardDataKey))
                {
                    LoadkeyToDeviceEnable = true;
                    LoadKeyToDevice = true;
                    LoadKeyFromFileEnable = true;
                    LoadKeyToFileEnable = true;
                    return;
                }
            }

            // SEOS keys are only read from a file and sent to the device (see AddSEOSKeys), so
            // this branch locks the form into exactly that combination.
            if (crypto_device != null && mContactlessKey.SelectedKeyType.Equals(ContactlessKeyConfigResource.SEOS_KEYS))
            {
                LoadkeyToDeviceEnable = false;
                LoadKeyToDevice = true;
                LoadKeyFromFileEnable = false;
                // LoadKeyFromFile's setter already turns LoadKeyToFile, its enable flag and
                // InputRequired off. The next two lines write the same values again.
                LoadKeyFromFile = true;
                LoadKeyToFileEnable = false;
                LoadKeyToFile = false;
            }
            else
            {
                LoadkeyToDeviceEnable = false;
                LoadKeyToDevice = false;
                LoadKeyFromFileEnable = false;
                // Order matters. If file input was on, this write makes the LoadKeyFromFile setter
                // set LoadKeyToFileEnable back to true, and the next line disables it again.
                // Swapping the two lines would leave the to-file box enabled.
                LoadKeyFromFile = false;
                LoadKeyToFileEnable = false;
                // Forces file output. Its setter writes LoadKeyFromFile = false, which is already
                // false here, so the guard makes that write a no-op.
                LoadKeyToFile = true;
            }
        }

        /// <summary>
        /// Serialises one DESFire key entity to XML and writes it to the chosen path, replacing any
        /// existing file. A null entity returns false with no message. A serialisation or I/O
        /// exception is logged, shown and turned into false, so callers only need to check the
        /// bool.
        /// </summary>
        private bool SaveDESFire3DESKeysToFile(string fileFullName, DESFireKeyEntity entity)
        {
            try
            {
                if (entity == null)
                {
                    return false;
                }

                XmlDocument document = new XmlDocument();
                // The serializer writes into the document through a navigator writer with an empty
                // root attribute, so the element name comes from the type. The using block has to
                // end before InnerXml is read, because that writer commits its nodes to the
                // document when it is closed.
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(DESFireKeyEntity), new XmlRootAttribute());
                    xSer.Serialize(writer, entity);
                }
                // File.WriteAllText creates or overwrites the file in one call. A failure here,
                // such as a path that cannot be written, is handled by the catch below.
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets DESFire 3DES keys and delivers them as the mode flags say, returning true only when
        /// every requested step succeeded. The keys come from the model's file when a device is
        /// present and file input is on. In every other case, including file input with no device,
        /// they are derived from the passphrase and stamped with the form's duration, start date
        /// and version.
        /// </summary>
        private bool Generate3DESKeys()
        {
            try
            {
                ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in casae of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.

                DESFireKeyEntity DESFire3DESKeyEntity;
                string passphrase = this.ContactlessKey.Passphrase;

                Boolean status = false;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    string file_name = this.ContactlessKey.FileName;
                    // An entity read from a file keeps the start date, version and duration stored
                    // in that file. The form's validity fields are not applied on this path.
                    status = this.mKeyManager.ReadDESFire3DESKeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, file_name, out DESFire3DESKeyEntity);
                }
                else
                {
                    status = mCryptoManager.GetDESFire3DESKeys(passphrase, out DESFire3DESKeyEntity);
                    DESFire3DESKeyEntity.Duration = this.ContactlessKey.ValidityDuration;
                    DESFire3DESKeyEntity.SelectedStartDate = this.ContactlessKey.ValidityStartDate;
                    DESFire3DESKeyEntity.Version = this.ContactlessKey.Version;
                }

                // A false status skips all output and falls through to return false. This method
                // itself shows no message for that case.
                if (status)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";
                    // Both targets: the file is written first and the device is loaded second. A
                    // cancelled dialog is reported and returns before the device is touched. A
                    // device failure after a successful save leaves the file on disk and returns
                    // false.
                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        // The dialog's bool result is ignored; an empty FileName is what marks a
                        // cancelled dialog.
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveDESFire3DESKeysToFile(saveFileDiologue.FileName, DESFire3DESKeyEntity))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return false;
                        }

                        // The load arguments come from the entity, not the form, so keys read from
                        // a file go to the terminal with their stored validity and version.
                        if (!mCryptoManager.LoadDESFire3DESKeysToTerminal(DESFire3DESKeyEntity.SelectedStartDate, DESFire3DESKeyEntity.Version, DESFire3DESKeyEntity.Duration, crypto_device, DESFire3DESKeyEntity.PICC_MasterKey, DESFire3DESKeyEntity.APP_MasterKey, DESFire3DESKeyEntity.APP_ReadKey))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveDESFire3DESKeysToFile(saveFileDiologue.FileName, DESFire3DESKeyEntity))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        // Device-only path; the save dialog created above is not shown. A failed
                        // load returns false without a message from this method.
                        if (mCryptoManager.LoadDESFire3DESKeysToTerminal(DESFire3DESKeyEntity.SelectedStartDate, DESFire3DESKeyEntity.Version, DESFire3DESKeyEntity.Duration, crypto_device, DESFire3DESKeyEntity.PICC_MasterKey, DESFire3DESKeyEntity.APP_MasterKey, DESFire3DESKeyEntity.APP_ReadKey))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return false;
        }

        /// <summary>
        /// Same serialisation as SaveDESFire3DESKeysToFile for the AES entity, but the null check
        /// sits outside the try. A null entity still gives the same false with no message.
        /// </summary>
        private bool SaveDESFireAESKeysToFile(string fileFullName, DESFireKeyEntity entity)
        {
            if (entity == null)
            {
                return false;
            }

            try
            {
                XmlDocument document = new XmlDocument();
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(DESFireKeyEntity), new XmlRootAttribute());
                    xSer.Serialize(writer, entity);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// DESFire AES counterpart of Generate3DESKeys, with the same source choice, delivery order
        /// and failure handling; only the manager calls differ. OnSecurityKeySelect offers device
        /// loading for this type only when the device also reports AES as configurable.
        /// </summary>
        private bool GenerateAESKeys()
        {
            try
            {
                ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in casae of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.

                string passphrase = this.ContactlessKey.Passphrase;

                bool status;
                DESFireKeyEntity DESFireAESKeyEntity;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    string file_name = this.ContactlessKey.FileName;
                    status = this.mKeyManager.ReadDESFireAESKeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, file_name, out DESFireAESKeyEntity);
                }
                else
                {
                    // Passphrase path: the derived entity is stamped with the form's start date,
                    // version and duration before either output, so the file and the terminal
                    // receive the same values.
                    status = mCryptoManager.GetDESFireAESKeys(passphrase, out DESFireAESKeyEntity);
                    DESFireAESKeyEntity.SelectedStartDate = this.ContactlessKey.ValidityStartDate;
                    DESFireAESKeyEntity.Version = this.ContactlessKey.Version;
                    DESFireAESKeyEntity.Duration = this.ContactlessKey.ValidityDuration;
                }

                if (status)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";
                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveDESFireAESKeysToFile(saveFileDiologue.FileName, DESFireAESKeyEntity))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // Runs only after the file was written, so a refused load leaves a saved
                        // key file and no success message.
                        if (!mCryptoManager.LoadDESFireAESKeysToTerminal(DESFireAESKeyEntity.SelectedStartDate, DESFireAESKeyEntity.Version, DESFireAESKeyEntity.Duration, crypto_device, DESFireAESKeyEntity.PICC_MasterKey, DESFireAESKeyEntity.APP_MasterKey, DESFireAESKeyEntity.APP_ReadKey))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveDESFireAESKeysToFile(saveFileDiologue.FileName, DESFireAESKeyEntity))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        // Device-only load uses the entity's own validity fields, which came
                        // either from the form or from the file.
                        if (mCryptoManager.LoadDESFireAESKeysToTerminal(DESFireAESKeyEntity.SelectedStartDate, DESFireAESKeyEntity.Version, DESFireAESKeyEntity.Duration, crypto_device, DESFireAESKeyEntity.PICC_MasterKey, DESFireAESKeyEntity.APP_MasterKey, DESFireAESKeyEntity.APP_ReadKey))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            return false;
        }


        /// <summary>
        /// SEOS keys are not derived here. They are read from the model's file when a device is
        /// present and file input is on, and are only sent to the device. With no device, with file
        /// input off, or with LoadKeyToDevice off, the method returns false with no message, and
        /// LoadKeyToFile is not read.
        /// </summary>
        private bool AddSEOSKeys()
        {
            bool keysRead;
            try
            {
                // Starts null so it is definitely assigned. It is only dereferenced when keysRead
                // is true.
                SeosKeyEntity SEOSKey = null;
                var crypto_device = mCryptoManager.GetCryptoDevice();
                if (crypto_device != null && LoadKeyFromFile)
                {
                    string file_name = this.ContactlessKey.FileName;
                    keysRead = this.mKeyManager.ReadSEOSKeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, file_name, out SEOSKey);
                }
                else
                {
                    keysRead = false;
                }

                if (keysRead && LoadKeyToDevice)
                {

                    // Passes the stored start date and duration with the three SEOS keys. Unlike
                    // the DESFire loads, there is no version argument.
                    if (!mCryptoManager.LoadSEOSKeysToTerminal(SEOSKey.SelectedStartDate, SEOSKey.Duration, crypto_device, SEOSKey.ENC_SEOSKey, SEOSKey.MAC_SEOSKey, SEOSKey.AUTH_SEOSKey))
                    {
                        return false;
                    }

                    mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                    MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                    return true;
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return false;
        }

        /// <summary>
        /// Writes the whole iClass key list as one XML document whose root comes from the list
        /// type. Errors are logged and shown, and the method returns false.
        /// </summary>
        private bool SaveIClassKeysToFile(string fileFullName, List<IClassKey> key_list)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(List<IClassKey>), new XmlRootAttribute());
                    xSer.Serialize(writer, key_list);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// iClass keys are read from the model's file when a device is present and file input is
        /// on. Otherwise they are derived from the passphrase and the form's validity start date.
        /// No version or duration is stamped by this method.
        /// </summary>
        private bool GenerateIClassKeys()
        {
            try
            {
                List<IClassKey> Iclass_key_list;
                ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in casae of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.
                DateTime dtValidityStartDate = this.ContactlessKey.ValidityStartDate;
                
                string passphrase = this.ContactlessKey.Passphrase;
                bool ret;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    string file_name = this.ContactlessKey.FileName;
                    ret = this.mKeyManager.ReadIClassKeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, file_name, out Iclass_key_list);
                }
                else
                {
                    // The derivation also returns a crypto device through its out parameter. On
                    // this path that device replaces the one from GetCryptoDevice for the loads
                    // below.
                    ret = mCryptoManager.GetIClassKeys(passphrase, dtValidityStartDate, out crypto_device, out Iclass_key_list);
                }


                if (ret)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";
                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveIClassKeysToFile(saveFileDiologue.FileName, Iclass_key_list))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // Loads the list as a whole. The save-then-load order and the handling of
                        // a cancelled dialog match the DESFire routines.
                        if (!mCryptoManager.LoadIClassKeysToTerminal(crypto_device, Iclass_key_list))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveIClassKeysToFile(saveFileDiologue.FileName, Iclass_key_list))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        // Device-only path, using whichever device the source step left in
                        // crypto_device.
                        if (mCryptoManager.LoadIClassKeysToTerminal(crypto_device, Iclass_key_list))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return false;
        }

        /// <summary>
        /// Same as the iClass saver but for a MIFARE key list. SaveMifarePlusKeysToFile further
        /// down does the same for the Plus list.
        /// </summary>
        private bool SaveMifareClassicKeysToFile(string fileFullName, List<MifareKey> key_list)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(List<MifareKey>), new XmlRootAttribute());
                    xSer.Serialize(writer, key_list);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// MIFARE Classic keys are read with the model's file name or derived from the passphrase
        /// and validity start date, then delivered in the usual three ways. Unlike the iClass
        /// routine, the device used for loading comes from GetCryptoDevice on both paths.
        /// </summary>
        private bool GenerateMifareClassicKeys()
        {
            try
            {
                List<MifareKey> Mifare_key_list;
                ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in casae of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.
                DateTime dtValidityStartDate = this.ContactlessKey.ValidityStartDate;

                string passphrase = this.ContactlessKey.Passphrase;
                bool ret;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    ret = this.mKeyManager.ReadMifareClassicKeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, this.ContactlessKey.FileName, out Mifare_key_list);
                }
                else
                {
                    // Only the passphrase and start date go into the derivation; the form's
                    // version and duration are not used for this key type.
                    ret = mCryptoManager.GetMifareClassicKeys(passphrase, dtValidityStartDate, out Mifare_key_list);
                }


                if (ret)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";
                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveMifareClassicKeysToFile(saveFileDiologue.FileName, Mifare_key_list))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        if (!mCryptoManager.LoadMifareClassicKeysToTerminal(crypto_device, Mifare_key_list))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveMifareClassicKeysToFile(saveFileDiologue.FileName, Mifare_key_list))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        // Device-only load of the whole key list. A false result returns false
                        // without a message from here.
                        if (mCryptoManager.LoadMifareClassicKeysToTerminal(crypto_device, Mifare_key_list))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            return false;
        }

        /// <summary>
        /// MIFARE Plus routine, shaped like the Classic one. It uses the Plus reader, derivation,
        /// saver and terminal load.
        /// </summary>
        private bool GenerateMifarePlusKeys()
        {
            try
            {
                List<MifareKey> Mifare_key_list;
                ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in casae of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.
                DateTime dtValidityStartDate = this.ContactlessKey.ValidityStartDate;
                
                string passphrase = this.ContactlessKey.Passphrase;
                bool ret;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    ret = this.mKeyManager.ReadMifarePlusKeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, this.ContactlessKey.FileName, out Mifare_key_list);
                }
                else
                {
                    // Like the Classic derivation, this takes the passphrase and validity start
                    // date and returns a key list.
                    ret = mCryptoManager.GetMifarePlusKeys(passphrase, dtValidityStartDate, out Mifare_key_list);
                }


                if (ret)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";
                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveMifarePlusKeysToFile(saveFileDiologue.FileName, Mifare_key_list))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        if (!mCryptoManager.LoadMifarePlusKeysToTerminal(crypto_device, Mifare_key_list))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveMifarePlusKeysToFile(saveFileDiologue.FileName, Mifare_key_list))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        if (mCryptoManager.LoadMifarePlusKeysToTerminal(crypto_device, Mifare_key_list))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            return false;
        }

        /// <summary>
        /// Identical in format to SaveMifareClassicKeysToFile. A Plus file and a Classic file
        /// therefore share the same XML shape.
        /// </summary>
        private bool SaveMifarePlusKeysToFile(string fileFullName, List<MifareKey> key_list)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(List<MifareKey>), new XmlRootAttribute());
                    xSer.Serialize(writer, key_list);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// L1 site keys are a primary and a secondary byte array. On the file path KeyManager fills
        /// both. Otherwise the two strings typed in the form go to GetL1Keys, which turns them into
        /// the arrays; no passphrase, date or version is involved.
        /// </summary>
        private bool GenerateL1Keys()
        {
            try
            {
                byte[] primaryKey;
                byte[] secondaryKey;
                ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in case of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.

                // The values come from the primary and secondary key boxes.
                string primaryL1Key = this.ContactlessKey.PrimaryL1Key;
                string secondaryL1Key = this.ContactlessKey.SecondaryL1Key;
                bool ret;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    // Reads the file named in the model, not FileNameL1Key.
                    ret = this.mKeyManager.ReadL1KeysFromFile(mCryptoManager.mContactlessKeyConfigPlugin.PluginHost, this.ContactlessKey.FileName, out primaryKey, out secondaryKey);
                }
                else
                {
                    ret = mCryptoManager.GetL1Keys(primaryL1Key, secondaryL1Key, out primaryKey, out secondaryKey);
                }

                if (ret)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";

                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveL1KeysToFile(saveFileDiologue.FileName, primaryKey, secondaryKey))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // Both arrays go to the terminal in primary, secondary order, the same
                        // order the saver writes them.
                        if (!mCryptoManager.LoadL1ContactlessKeysToTerminal(crypto_device, primaryKey, secondaryKey))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveL1KeysToFile(saveFileDiologue.FileName, primaryKey, secondaryKey))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        if (mCryptoManager.LoadL1ContactlessKeysToTerminal(crypto_device, primaryKey, secondaryKey))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return false;
        }

        /// <summary>
        /// Wraps the two arrays in a list, primary at index 0 and secondary at index 1, and
        /// serialises it. XmlSerializer writes each byte array as base64 text. A reader has to keep
        /// that index order to tell the two keys apart.
        /// </summary>
        private bool SaveL1KeysToFile(string fileFullName, byte[] primaryKey, byte[] secondaryKey)
        {
            try
            {

                List<byte[]> key_list = new List<byte[]> { primaryKey, secondaryKey };
                XmlDocument document = new XmlDocument();
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(List<byte[]>), new XmlRootAttribute());
                    xSer.Serialize(writer, key_list);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serialises one AESKeyEntity. A null entity returns false with no message, and
        /// serialisation or I/O errors are logged and shown.
        /// </summary>
        private bool SaveAESKeysToFile(string fileFullName, AESKeyEntity entity)
        {
            if (entity == null)
            {
                return false;
            }

            try
            {
                XmlDocument document = new XmlDocument();
                using (XmlWriter writer = document.CreateNavigator().AppendChild())
                {
                    XmlSerializer xSer = new XmlSerializer(typeof(AESKeyEntity), new XmlRootAttribute());
                    xSer.Serialize(writer, entity);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception exception)
            {
                String errorMsg = ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, errorMsg, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Local reader for the card data AES key, used instead of KeyManager. It returns true only
        /// when the manager reports AES as configurable, the file exists and is not empty, and it
        /// deserialises to an entity whose key is exactly 16 bytes. The configurability and
        /// missing-file failures show no message; the missing file is only logged.
        /// </summary>
        private bool ReadAESKeysFromFile(string fileFullName, out AESKeyEntity entity)
        {
            // entity gets a fresh object up front so the out parameter is assigned on the early
            // returns. Only the exception path sets it to null, so callers have to check the bool
            // rather than the entity.
            entity = new AESKeyEntity();
            if (!this.mCryptoManager.IsAESKeysConfigurable())
            {
                return false;
            }
            FileInfo keyRepoInfo = new FileInfo(fileFullName);
            // An empty name or a path with no file ends here with a log entry only.
            if (String.IsNullOrEmpty(fileFullName) || !keyRepoInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_FILE_NOT_FOUND, null);
                return false;
            }

            StreamReader sr = null;
            try
            {
                XmlSerializer deseralize = new XmlSerializer(typeof(AESKeyEntity));
                sr = new StreamReader(fileFullName);
                // A zero-length file is caught here rather than letting Deserialize throw on the
                // empty stream. It gets the key-not-loaded message instead of the file-read one.
                if (!sr.EndOfStream)
                {
                    entity = (AESKeyEntity)deseralize.Deserialize(sr);
                }
                else
                {
                    MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                    mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_COUNT_NOT_CORRECT, null);
                    return false;
                }

                // Covers XML that parses but carries no key bytes.
                if (entity == null || entity.AESKey == null)
                {
                    MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                    mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_COUNT_NOT_CORRECT, null);
                    return false;
                }

                // 16 bytes is a 128-bit AES key. For example, a 32-byte key in the file is refused
                // here even though it deserialised correctly.
                if (entity.AESKey.Length != 16)
                {
                    MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                    mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_COUNT_NOT_CORRECT, new Exception(ContactlessKeyConfigResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE));
                    return false;
                }
            }
            catch (Exception exception)
            {
                // The out entity is nulled only on this path. Parse errors and I/O errors both end
                // up with the file-read message.
                entity = null;
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_FILE_COULD_NOT_BE_READ, exception);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_COULD_NOT_BE_READ, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            finally
            {
                // dispose of the stream reader resource
                if (sr != null)
                {
                    // The finally block closes the reader on every path, including the returns
                    // inside the try.
                    sr.Close();
                    sr.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Gets a single AES-128 key entity, either from this class's own file reader or from the
        /// passphrase via GetAESKey, and delivers it. The id parameter defaults to UNDEFINED; the
        /// Generate button passes CARD_DATA_KEY. On the passphrase path the entity is stamped with
        /// that id and the form's start date, version and duration; on the file path these come
        /// from the file.
        /// </summary>
        private bool GenerateAES128Keys(AesKeyId id = AesKeyId.UNDEFINED)
        {
            try
            {
                JALREVEX.Interfaces.ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();//The CryptoDevice will be available only after operation is performed on the module,in casae of Plugin the device will be available only after all its dependency Module are initialized and plugin is Initialized.

                string passphrase = this.ContactlessKey.Passphrase;

                bool status;
                AESKeyEntity aesKeyEntity;
                if (crypto_device != null && LoadKeyFromFile)
                {
                    // ReadAESKeysFromFile shows its own messages for most failures, so a false
                    // status here just falls through to return false.
                    status = this.ReadAESKeysFromFile(this.ContactlessKey.FileName, out aesKeyEntity);
                }
                else
                {
                    status = mCryptoManager.GetAESKey(passphrase, id, out aesKeyEntity);
                    aesKeyEntity.Identifier = id;
                    aesKeyEntity.SelectedStartDate = this.ContactlessKey.ValidityStartDate;
                    aesKeyEntity.Version = this.ContactlessKey.Version;
                    aesKeyEntity.Duration = this.ContactlessKey.ValidityDuration;
                }

                if (status)
                {
                    SaveFileDialog saveFileDiologue = new SaveFileDialog();
                    saveFileDiologue.Filter = "XML XML|*.xml";
                    // Capacity-one map keyed by the interface's AESKeyId, a separate enum from the
                    // AesKeyId stored on the entity. Each device branch adds the CARD_DATA_KEY
                    // entry explicitly.
                    var CardDataKey = new Dictionary<JALREVEX.Interfaces.AESKeyId, byte[]>(1);
                    if (LoadKeyToDevice && LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (!SaveAESKeysToFile(saveFileDiologue.FileName, aesKeyEntity))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // The identifier is read from the entity, so a file saved with another
                        // identifier is refused here after it has been written.
                        // Only CARD_DATA_KEY entities are sent to the terminal. Any other
                        // identifier returns false after the file has already been written.
                        if (aesKeyEntity.Identifier == AesKeyId.CARD_DATA_KEY)
                        {
                            CardDataKey.Add(JALREVEX.Interfaces.AESKeyId.CARD_DATA_KEY, aesKeyEntity.AESKey);
                        }
                        else
                        {
                            return false;
                        }

                        // Start date, version and duration come from the entity. The map carries
                        // the key bytes under the card data identifier.
                        if (!mCryptoManager.LoadAESKeysToTerminal(aesKeyEntity.SelectedStartDate, aesKeyEntity.Version, aesKeyEntity.Duration, crypto_device, CardDataKey))
                        {
                            return false;
                        }
                        mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, null);
                        MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else if (LoadKeyToFile)
                    {
                        saveFileDiologue.ShowDialog();
                        if (!String.IsNullOrEmpty(saveFileDiologue.FileName))
                        {
                            if (SaveAESKeysToFile(saveFileDiologue.FileName, aesKeyEntity))
                            {
                                mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.SUCCESS_KEYLOADED_TO_FILE, null);
                                MessageBox.Show(ContactlessKeyConfigResource.FILE_WRITE_SUCCESSFUL, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_FILE_WRITE_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }
                    else if (LoadKeyToDevice)
                    {
                        // The device-only path checks the identifier before anything is sent.
                        // Trace: a file entity with Identifier UNDEFINED and only LoadKeyToDevice
                        // checked returns false with no message and leaves the form filled.
                        if (aesKeyEntity.Identifier == AesKeyId.CARD_DATA_KEY)
                        {
                            CardDataKey.Add(JALREVEX.Interfaces.AESKeyId.CARD_DATA_KEY, aesKeyEntity.AESKey);
                        }
                        else
                        {
                            return false;
                        }

                        if (mCryptoManager.LoadAESKeysToTerminal(aesKeyEntity.SelectedStartDate, aesKeyEntity.Version, aesKeyEntity.Duration, crypto_device, CardDataKey))
                        {
                            mCryptoManager.LogMessage(EnumLogLevel.INFO, ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                            MessageBox.Show(ContactlessKeyConfigResource.KEY_LOAD_SUCCESSFUL_DEVICE, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, e);
                MessageBox.Show(ContactlessKeyConfigResource.ERRMSG_KEY_GENERATION_FAILED, ContactlessKeyConfigResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            return false;
        }

        #region Validation
        /// <summary>
        /// The only check handles "LoadFromFile". It fails on a null or empty model file name and
        /// applies the application-level ErrorTextBoxStyle to the file name box. Any other evnt
        /// value, or a non-empty name, resets the box and returns true.
        /// </summary>
        private bool ValidateUI(string evnt)
        {
            bool isValid = true;

            if (evnt == "LoadFromFile" && String.IsNullOrEmpty(this.ContactlessKey.FileName))
            {
                this.FileNameTextBox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                isValid = false;
            }
            else
            {
                // TryFindResource with the TextBox type as key looks up the implicit TextBox
                // style. If there is none it returns null, which clears the local Style so the
                // default look comes back.
                this.FileNameTextBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }
            return isValid;
        }

        /// <summary>
        /// Same reset as the success branch of ValidateUI. It runs before each validation, so the
        /// error style from an earlier click is removed even when the new check takes the
        /// Validate(this) path.
        /// </summary>
        private void RemoveErrorTemplate()
        {
            this.FileNameTextBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        /// <summary>
        /// Called only after a successful generate. It resets the text boxes, with version and
        /// duration set back to "0". The key type, the source and target check boxes and the
        /// validity start date keep their values, so the next run uses the same mode.
        /// </summary>
        private void ClearUI()
        {
            this.txt_L1_PrimaryKey.Text = "";
            this.txt_L1_SecondaryKey.Text = "";
            this.versionTextBox.Text = "0";
            this.passphraseTextBox.Text = "";
            this.FileNameTextBox.Text = "";
            this.durationTextBox.Text = "0";
        }
        #endregion


        /// <summary>
        /// Rebuilds the key type list each time the control loads. WPF can raise Loaded more than
        /// once, and because a new list replaces the old one, SEOS is not added twice.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ICryptoDevice crypto_device = mCryptoManager.GetCryptoDevice();
            // List order sets the order shown to the operator. Each entry is a resource string
            // that button_GenerateKeys_Click compares against.
            ContactlessKey.KeyTypeList = new List<string>
                {
                    ContactlessKeyConfigResource.MIFARE_DESFIRE_3DES_KEYS,
                    ContactlessKeyConfigResource.MIFARE_DESFIRE_AES_KEYS,
                    ContactlessKeyConfigResource.MIFARE_CLASSIC_KEYS,
                    ContactlessKeyConfigResource.HID_ICLASS_KEYS,
                    ContactlessKeyConfigResource.L1_SITE_KEYS,
                    ContactlessKeyConfigResource.MIFARE_PLUS_KEYS,
                    ContactlessKeyConfigResource.CARD_DATA_KEY
                };
            // SEOS is appended last, and only when a device is present and reports SupportsSEOS. A
            // null device makes the null-conditional yield null, which is not true.
            if (crypto_device?.SupportsSEOS == true)
            {
                ContactlessKey.KeyTypeList.Add(ContactlessKeyConfigResource.SEOS_KEYS);
            }
        }

    }
}
