/*
 * Registers a file-management tab with the plugin host and wraps a device's file operations so
 * each one logs failures instead of throwing. The constructor loads the localized name and the
 * stack-trace logging switch. Register must run first: it stores the host, builds the view, adds
 * it to the tab list and the host, subscribes it to device-selection changes and refreshes it
 * once. The diagnostic export walks the file types, lists each type's files on the device and
 * fetches each file to record its size. It then serializes the entries under a Diagnostics XML
 * root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Resources;
using JALREVEX.PluginLoader;
using System.Xml;
using System.Configuration;
using JALREVEX.Common;
using JALREVEX.Interfaces;
using JALREVEX.Device;

namespace JALREVEX.Plugins.FileManagmentTabFeature
{
    /// <summary>
    /// File Managment Plugin
    /// </summary>
    public class FileManagmentPlugin : IPlugin, IExportable
    {
        /// <summary>
        /// The reference of IPluginHost
        /// </summary>
        IPluginHost mPluginHost;
        /// <summary>
        /// The name of IPlugin
        /// </summary>
        private string _name;
        /// <summary>
        /// Set from the PrintStackTrace app setting; it chooses whether Result logs the message and
        /// trace as text or passes the exception object to the host.
        /// </summary>
        bool isStackTraceLogged = false;

        /// <summary>
        /// ResourceManager to resolve localized strings
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// TabItemFeature list
        /// </summary>
        List<ITabItemFeature> mTabItemFeatures;

        /// <summary>
        /// ButtonFeature List
        /// </summary>
        List<IButtonFeature> mButtonItemFeatures;

        /// <summary>
        /// Initializes a new instance of the FileManagmentPlugin class.
        /// </summary>
        public FileManagmentPlugin()
        {
            mPluginHost = null;
            mResourceManager = new ResourceManager("JALREVEX.Plugins.FileManagmentTabFeature.Resources.FileManagmentResource", Assembly.GetExecutingAssembly());
            this._name = mResourceManager.GetString("CONFIG_FILES_FEATURE_NAME");

            // The PrintStackTrace setting must exist and parse with bool.Parse ("True" or "false"
            // in any case); otherwise construction throws.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString()); ;
            mTabItemFeatures = new List<ITabItemFeature>();
            mButtonItemFeatures = new List<IButtonFeature>();

        }

        /// <summary>
        /// For an error with an exception, the exception is logged first in one of two forms; data
        /// is then logged as its own entry at the given level, even when it is empty.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, System.Exception ex = null)
        {
            if (level == EnumLogLevel.eError && ex != null)
            {
                if (this.isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.eError, ex.Message + "\n" + ex.StackTrace);
                else
                    PluginHost.Log(EnumLogLevel.eError, string.Empty, ex);
            }
            // Needs a host already set through Register, PluginHost or the export call.
            mPluginHost.Log(level, data);
        }
        /// <summary>
        /// Gets or sets the IPluginHost .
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
        /// <summary>
        /// Gets or sets the name of IPlugin.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<IButtonFeature> ButtonFeatureList
        {
            get { return mButtonItemFeatures; }
        }

        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return mTabItemFeatures; }
        }

        /// <summary>
        /// Registers the IPluginHost.
        /// </summary>
        /// <param name="pluginHost">The reference of IPluginHost.</param>
        public void Register(IPluginHost pluginHost)
        {
            // The host must be stored before the view is built, because registration of the view
            // and observer goes through PluginHost.
            mPluginHost = pluginHost;
            IntializeForms();
        }

        private void IntializeForms()
        {
            try
            {
                FileManagmentView fileManagment = new FileManagmentView(this, mResourceManager);
                TabItemFeatureList.Add(fileManagment);
                PluginHost.AddFeature(fileManagment);
                // The host calls the view back on each later change of the selected device.
                PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(fileManagment.SelectedDeviceChanged));

                // Called once directly so the view reflects the device already selected at
                // registration.
                fileManagment.SelectedDeviceChanged();
            }
            catch (Exception ex)
            {
                // A failure here is logged and not rethrown, so Register returns normally; steps
                // done before the failure stay done, such as the view added to the list but not to
                // the host.
                Result(EnumLogLevel.eError, "", ex);
            }
        }
        /// <summary>
        /// The device fills the file through the reference; returns true on success, false after
        /// logging the exception.
        /// </summary>
        public bool FileRetrieve(IConfigFilesDevice device, ref JALREVEXFile file)
        {
            try
            {
                device.getFile(ref file);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.eError, String.Empty, ex);
                return false;
            }
        }

        public bool FileSend(IConfigFilesDevice device, JALREVEXFile file)
        {
            try
            {
                device.loadFile(file);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.eError, String.Empty, ex);
                return false;
            }
        }

        public bool FileErase(IConfigFilesDevice device, JALREVEXFile file)
        {
            try
            {
                device.eraseFile(file);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.eError, String.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// On failure files is set to null so the out parameter is assigned on every path; callers
        /// must check the return value before using the list.
        /// </summary>
        public bool FileGetList(IConfigFilesDevice device, FileType type, out List<JALREVEXFile> files)
        {
            try
            {
                device.getFilesList(type, out files);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.eError, this.mResourceManager.GetString("FILES_NOT_RETRIEVED"), ex);
                files = null;
                return false;
            }
        }

        /// <summary>
        /// Returns null when the host or device argument is unusable. Otherwise it returns a
        /// Diagnostics root whose child is named after the localized header with spaces turned to
        /// underscores, e.g. "File Settings" becomes File_Settings.
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object pdevice, object pluginHost)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode diagnostics = doc.AppendChild(doc.CreateElement("Diagnostics"));
            XmlNode FileSettings = diagnostics.AppendChild(doc.CreateElement(this.mResourceManager.GetString("FILESETTING_EXPORT_XML_HEADER").Replace(' ', '_')));
            // Replaces the stored host with the one passed in, so later Result calls log there; a
            // non-null object that is not an IPluginHost throws on the cast.
            mPluginHost = (IPluginHost)pluginHost;
            if (mPluginHost == null)
                return null;
            IConfigFilesDevice device = pdevice as IConfigFilesDevice;
            if (device == null) return null;

            List<ExportXMLCommonEntity> fileSettingsInformation = new List<ExportXMLCommonEntity>();
            List<JALREVEXFile> Files = new List<JALREVEXFile>();

            // A device that is an IConfigFilesDevice but not a RalsalioDevice makes morphodevice
            // null; the two model checks below then skip nothing.
            RalsalioDevice morphodevice = device as RalsalioDevice;
            // Each enum name is parsed back to its value, so every FileType except NONE is checked
            // against the skip rules below.
            foreach (string fileType in Enum.GetNames(typeof(FileType)))
            {
                FileType type = (FileType)Enum.Parse(typeof(FileType), fileType);
                if (type == FileType.NONE)
                    continue;

                // On MALite-series devices the screensaver GIF, background and no-entry images are
                // skipped; TANAndWaveUX is skipped only when the device is also IsMALite.
                if (morphodevice != null && morphodevice.IsMALiteSeries && ((type == FileType.TANAndWaveUX && morphodevice.IsMALite) ||
                    type == FileType.ScreenSaverGif || type == FileType.BackGroundImage || type == FileType.NoEntryImage))
                    continue;

                if (type == FileType.StolenCardIdList)
                {
                    // The stolen card list is skipped when ucc.check_stolen_card_list cannot be
                    // changed and the device supports smart or proximity cards.
                    if (morphodevice != null && !morphodevice.IsConfigurationChangeAllowed("ucc.check_stolen_card_list") && (morphodevice.IsSmartCardSupported() || morphodevice.IsProxCardSupported()))
                        continue;
                }
                
                
                //	Export Files information to reports

                if ((FileGetList(device, (FileType)Enum.Parse(typeof(FileType), fileType), out Files))
                        && (Files != null && Files.Count > 0))
                {
                    // Each file yields two entries: "type subtype" mapped to the file name, and
                    // the same label plus the localized size word mapped to the byte length of the
                    // fetched data.
                    foreach (JALREVEXFile file in Files)
                    {

                        try
                        {
                            string name = this.mResourceManager.GetString(file.Type.ToString()) + " " + this.mResourceManager.GetString(file.SubType.ToString());
                            ExportXMLCommonEntity fileTypeSubTypeSize = new ExportXMLCommonEntity();
                            fileTypeSubTypeSize.Key = name;
                            fileTypeSubTypeSize.Value = file.Name;
                            fileSettingsInformation.Add(fileTypeSubTypeSize);

                            JALREVEXFile tempFile = file;
                            // The device may replace the reference, so the size comes from the
                            // retrieved file; the subtype label still comes from the listed file.
                            device.getFile(ref tempFile);

                            fileTypeSubTypeSize = new ExportXMLCommonEntity();
                            fileTypeSubTypeSize.Key = this.mResourceManager.GetString(tempFile.Type.ToString()) + " " + this.mResourceManager.GetString(file.SubType.ToString()) + " " + this.mResourceManager.GetString("FILESETTING_EXPORT_LABEL_SIZE");
                            fileTypeSubTypeSize.Value = (tempFile.Data.Length).ToString();
                            fileSettingsInformation.Add(fileTypeSubTypeSize);
                        }
                        catch
                        {
                            // A failure on one file skips only that file; a name entry added
                            // before the failure stays, without its size entry.
                            continue;
                        }
                    }
                }
            }

            List<object> tempList = new List<object>();
            // With no entries the header element stays empty, but the Diagnostics root is still
            // returned.
            if (fileSettingsInformation != null && fileSettingsInformation.Count > 0)
                tempList.Add(fileSettingsInformation);

            if (tempList.Count > 0)
                GeneralMethods.SerializeAppend(FileSettings, tempList.ToArray());
            return diagnostics;
        }
        /// <summary>
        /// Gets the IExportable Name.
        /// </summary>
        public string ExportableName
        {
            // Uses the same resource as the export element name, with its spaces kept.
            get { return this.mResourceManager.GetString("FILESETTING_EXPORT_XML_HEADER"); }
        }
    }
}
