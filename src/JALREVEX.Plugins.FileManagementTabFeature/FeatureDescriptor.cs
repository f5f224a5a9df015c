/*
 * Provides the file-management plugin: a group header that supplies a localized caption and icon,
 * and a plugin class that the host registers, which builds one tab view and wires it to
 * device-selection changes. The plugin's file operations wrap calls on an IConfigFilesDevice,
 * turning exceptions into a false result, and most of them also log through the host. It also
 * builds a diagnostic XML fragment that lists each file of each file type on a device, together
 * with its data size. Logging goes through the stored host, so a host must be set, either by
 * Register or by the export call, before any logging path runs.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Controls;
using System.IO;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System.Xml;

namespace JALREVEX.Plugins.FileManagementTabFeature
{
    /// <summary>
    /// Supplies the caption and icon for the plugin's group button; both properties fall back to
    /// fixed defaults when the resource lookup gives nothing usable.
    /// </summary>
    public class FileManagementGroupHeader : IGroupHeader
    {
        public FileManagementGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.FileManagementTabFeature.Resources.FileManagementResource", Assembly.GetExecutingAssembly());
        }

        private ResourceManager mResourceManager = null;

        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    // GetString returns null for a missing key, so a missing entry and an empty
                    // entry both end in the English default below.
                    string headerName = mResourceManager.GetString("GROUP_BUTTON");
                    if (!string.IsNullOrEmpty(headerName))
                        return headerName;
                    else
                        return "File Management";
                }
                else
                {
                    return "File Management";
                }
            }
        }

        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is absent, which sends control to the
                    // fallback logo; a resource of another type gives null through the as cast
                    // instead.
                    return Application.Current.FindResource("FileManagement") as System.Windows.Media.DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                }
            }
        }
    }
    public class FileManagementPlugin : IPlugin, IExportable
    {
        #region Private members
        private IPluginHost mPluginHost = null;
        private string _name = null;
        /// <summary>
        /// Read once at construction from the PrintStackTrace app setting; it decides whether
        /// Result logs an error as message-plus-stack-trace text or passes the exception object to
        /// the host.
        /// </summary>
        private bool isStackTraceLogged = false;
        private ResourceManager mResourceManager = null;
        #endregion

        #region Feature lists
        private List<ITabItemFeature> mTabItemFeatures = null;
        private List<IButtonFeature> mButtonItemFeatures = null;
        #endregion

        #region Constructor

        public FileManagementPlugin()
        {
            mPluginHost = null;
            mResourceManager = new ResourceManager("JALREVEX.Plugins.FileManagementTabFeature.Resources.FileManagementResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIG_FILES_FEATURE_NAME");

            // The setting must exist and parse as a boolean, such as "true" or "False"; otherwise
            // construction throws.
            isStackTraceLogged = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["PrintStackTrace"].ToString());

            mTabItemFeatures = new List<ITabItemFeature>();
            mButtonItemFeatures = new List<IButtonFeature>();
        }

        #endregion

        #region Plugin Host
        /// <summary>
        /// Interface access for plugin required host implementation of IPluginHost interface.
        /// </summary>
        public IPluginHost PluginHost
        {
            get
            {
                return mPluginHost;
            }
            set
            {
                mPluginHost = value;
            }
        }
        #endregion

        #region IPlugin Members

        /// <summary>
        /// Assigns a name for the plugin.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<IButtonFeature> ButtonFeatureList
        {
            get
            {
                return mButtonItemFeatures;
            }
        }

        public List<ITabItemFeature> TabItemFeatureList
        {
            get
            {
                return mTabItemFeatures;
            }
        }

        /// <summary>
        /// The host is stored before the tab is built, because IntializeForms registers the view
        /// through PluginHost.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            //Interface access for plugin required host implementation of IPluginHost interface.
            mPluginHost = pluginHost;
            
            IntializeForms();           
        }

        private void IntializeForms()
        {
            try
            {
                FileManagementView fileManagementTab = new FileManagementView(this, mResourceManager);
                TabItemFeatureList.Add(fileManagementTab);

                //Register method with host to publish features it supports.
                PluginHost.AddFeature(fileManagementTab);
                // The host notifies the tab of later selection changes; the direct call after this
                // line syncs the tab with whichever device is selected now.
                PluginHost.AttachSelectedDeviceChangedObserver(fileManagementTab.SelectedDeviceChanged);
                fileManagementTab.SelectedDeviceChanged();   
            }
            catch (Exception exp)
            {
                // Any failure while building or registering the tab is logged with empty text
                // rather than passed on to the host.
                Result(EnumLogLevel.ERROR, String.Empty, exp);
            }
        }

        #endregion

        /// <summary>
        /// Returns true unless the device call throws, in which case the exception is logged
        /// through Result and false is returned; FileSend and FileErase below follow the same
        /// pattern.
        /// </summary>
        public bool FileRetrieve(IConfigFilesDevice device, ref JALREVEXFile file)
        {
            try
            {
                device.GetFile(ref file);
                return true;
            }
            catch (Exception exp)
            {
                Result(EnumLogLevel.ERROR, String.Empty, exp);
                return false;
            }
        }

        public bool FileSend(IConfigFilesDevice device, JALREVEXFile file)
        {
            try
            {
                device.LoadFile(file);
                return true;
            }
            catch (Exception exp)
            {
                Result(EnumLogLevel.ERROR, String.Empty, exp);
                return false;
            }
        }

        public bool FileErase(IConfigFilesDevice device, JALREVEXFile file)
        {
            try
            {
                device.EraseFile(file);
                return true;
            }
            catch (Exception exp)
            {
                Result(EnumLogLevel.ERROR, String.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// For an ERROR with an exception, this first logs the exception, as text with its stack
        /// trace when isStackTraceLogged is set or else as the exception object, and then in every
        /// case logs level and data with no exception, so an error yields two host entries.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, String.Empty, ex);
                }
            }

            mPluginHost.Log(level, data, null);
        }

        /// <summary>
        /// Unlike the other wrappers this logs nothing: a failure only sets files to null and
        /// returns false.
        /// </summary>
        public bool FileGetList(IConfigFilesDevice device, FileType type, out List<JALREVEXFile> files)
        {
            try
            {
                device.GetFileList(type, out files);
                return true;
            }
            catch (Exception)
            {
                files = null;
                return false;
            }
        }

        #region Diagnostic Export

        /// <summary>
        /// Builds a detached XmlDocument whose Diagnostics root holds one element named after the
        /// export header; it returns that root, or null when the host is null or the device holds
        /// no configuration files.
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object pdevice, object pluginHost, bool isAllSelected)
        {
            XmlDocument owner = new XmlDocument();
            XmlNode parentNode = owner.AppendChild(owner.CreateElement("Diagnostics"));

            // Spaces become underscores because XML element names cannot contain them, so a header
            // "A B" gives element A_B; a missing header resource makes this line throw before the
            // host check runs.
            XmlNode exportNode = parentNode.AppendChild(owner.CreateElement(mResourceManager.GetString("FILESETTING_EXPORT_XML_HEADER").Replace(' ', '_')));
            // The host passed in replaces the stored one, so later logging from this plugin also
            // goes to it.
            mPluginHost = (IPluginHost)pluginHost;
            if (mPluginHost == null)
                return null;
            IConfigFilesDevice device = pdevice as IConfigFilesDevice;

            if (device != null)
            {
                List<ExportXMLCommonEntity> listData = new List<ExportXMLCommonEntity>();
                List<JALREVEXFile> files = new List<JALREVEXFile>();

                // This cast yields null for devices of any other class; their stolen card list is
                // then listed like any other file.
                RalsalioDevice ralsalioDevice = device as RalsalioDevice;
                foreach (FileType type in Enum.GetValues(typeof(FileType)))
                {
                    if (type != FileType.NO_TYPE)
                    {
                        // The stolen card list is left out for this device class when changing the
                        // ucc.check_stolen_card_list setting is not allowed and the device
                        // supports smart or proximity cards.
                        if (type == FileType.BLACK_LIST && ralsalioDevice != null && (!ralsalioDevice.IsConfigurationChangeAllowed("ucc.check_stolen_card_list") && (ralsalioDevice.IsSmartCardSupported() || ralsalioDevice.IsProxCardSupported())))
                            continue;

                        // A type whose listing fails or comes back empty adds nothing.
                        if (FileGetList(device, type, out files) && (files != null && files.Count > 0))
                        {
                            foreach (JALREVEXFile file in files)
                            {
                                try
                                {
                                    ExportXMLCommonEntity entiry = new ExportXMLCommonEntity();
                                    // The enum names serve as resource keys, so a file of type T
                                    // and subtype S gets the key "<T text> <S text>" and its name
                                    // as the value.
                                    entiry.Key = this.mResourceManager.GetString(file.Type.ToString()) + " " + this.mResourceManager.GetString(file.SubType.ToString());
                                    entiry.Value = file.Name;
                                    listData.Add(entiry);

                                    JALREVEXFile sFile = file;
                                    // Fetches the file's contents so the next entry can report the
                                    // length of Data; a failure here is swallowed by the catch,
                                    // which leaves the name entry without a size entry.
                                    device.GetFile(ref sFile);

                                    entiry = new ExportXMLCommonEntity();
                                    // The size key adds the localized size label to the same type
                                    // and subtype text.
                                    entiry.Key = this.mResourceManager.GetString(sFile.Type.ToString()) + " " + this.mResourceManager.GetString(file.SubType.ToString()) + " " + this.mResourceManager.GetString("FILESETTING_EXPORT_LABEL_SIZE");
                                    entiry.Value = sFile.Data.Length.ToString();
                                    listData.Add(entiry);
                                }
                                catch { }
                            }
                        }
                    }
                }

                List<object> dataEntities = new List<object>();
                // The whole list goes in as a single entity, and serialization is skipped when no
                // file entry was collected, which leaves the export element empty.
                if (listData != null && listData.Count > 0)
                    dataEntities.Add(listData);

                if (dataEntities.Count > 0)
                    GeneralMethods.SerializeAppend(exportNode, dataEntities.ToArray());

                // The Diagnostics root is returned, not the export element itself.
                return parentNode;
            }

            return null;
        }
        #endregion


        #region IExportable Members

        public string ExportableName
        {
            // The header text is returned with its spaces, unlike the element name built from the
            // same resource.
            get { return this.mResourceManager.GetString("FILESETTING_EXPORT_XML_HEADER"); }
        }

        /// <summary>
        /// Export is offered for devices that hold configuration files.
        /// </summary>
        public bool CanExportFrom(object device)
        {
            return device is IConfigFilesDevice;
        }

        #endregion
}
}
