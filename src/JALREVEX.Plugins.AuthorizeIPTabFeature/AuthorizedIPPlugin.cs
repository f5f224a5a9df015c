/*
 * Adds authorized-IP settings to a host application. On Register it creates a tab view, hands it
 * to the host, subscribes it to selected-device changes and runs that handler once for the current
 * device. The wrapper methods add, delete and read single addresses and address ranges on the
 * device; any exception becomes a logged error and a false result, with null outputs for reads.
 * For diagnostic export it reads the IPv4 and IPv6 addresses and ranges, turns them into numbered
 * key/value entries and appends them under an XML element named from a resource string. Result
 * logs through PluginHost, which the constructor leaves null, so Register or
 * GenerateDiagnosticExportNode must set it before a wrapped call fails.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System.Xml;

/// <summary>
/// Name Space to hold Authorized IP settings plugin
/// </summary>
namespace JALREVEX.Plugins.AuthorizeIPTabFeature
{
    /// <summary>
    /// Class to implement the Authorized IP settings as a plug-in
    /// </summary>
    public class AuthorizedIPPlugin : IPlugin, IExportable
    {
        /// <summary>
        /// Shared source for the plugin name, version labels, export keys and the export header.
        /// </summary>
        ResourceManager mResourceManager;

        #region Properties

        /// <summary>
        /// Plugin Host
        /// </summary>
        public IPluginHost PluginHost { get; set; }

        /// <summary>
        /// Name of the Plugin
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// List of Tab Features
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        /// <summary>
        /// List of button feature
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get
            {
                // Each get builds a new empty list, so this plugin contributes no buttons, and
                // adding to the returned list has no lasting effect.
                return new List<IButtonFeature>();
            }
        }

        /// <summary>
        /// Set once in the constructor. It decides whether Result logs the message and stack trace
        /// as one text or passes the exception object to the host.
        /// </summary>
        readonly bool isStackTraceLogged;

        #endregion Properties

        #region Methods

        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        public AuthorizedIPPlugin()
        {
            // The base name must match the resources embedded in this assembly, or every GetString
            // lookup fails.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.AuthorizeIPTabFeature.Resources.AuthorizeIPTabFeatureResources", Assembly.GetExecutingAssembly());
            Name = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_FEATURE_NAME");
            PluginHost = null;
            // bool.Parse throws when the PrintStackTrace setting is missing or is not "true" or
            // "false" (in any case), so construction fails in either case.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        #endregion constructor

        #region Interface Methods

        /// <summary>
        /// Function to register the Plugin
        /// </summary>
        /// <param name="pluginHost">Plugin Host</param>
        public void Register(IPluginHost pluginHost)
        {
            // PluginHost has to be assigned first, because IntializeForms calls AddFeature and
            // attaches the observer through it.
            PluginHost = pluginHost;
            IntializeForms();
        }

        #endregion Interface Method

        #region IP PLUGIN Method
        /// <summary>
        /// Method used to Initialize View
        /// </summary>
        void IntializeForms()
        {
            // The view receives this plugin and the same resource manager.
            AuthorizedIPView authorizedIPView = new AuthorizedIPView(this, mResourceManager);
            TabItemFeatureList.Add(authorizedIPView);
            PluginHost.AddFeature(authorizedIPView);
            // Once this observer is attached, each later change of the selected device calls the
            // view's SelectedDeviceChanged.
            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(authorizedIPView.SelectedDeviceChanged));
            // Raise event to execute on feature loading
            authorizedIPView.SelectedDeviceChanged();
        }

        #endregion


        /// <summary>
        /// This method performs the AuthorizedIPConfig set function
        /// </summary>
        /// <param name="device">connected device</param>
        /// <param name="ipAddress">ipAddress</param>
        /// <returns>Bool</returns>
        public bool SetAuthorizedIP(IConfigIPRestrictionDevice device, string ipAddress)
        {
            // Any exception from the device is logged through Result and reported as false instead
            // of propagating. The DeviceException handler and the general handler act identically.
            try
            {
                device.addAuthorizedIP(ipAddress);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method performs the AuthorizedIPConfig set function
        /// </summary>
        /// <param name="device">connected device</param>
        /// <param name="firstIPAddress">firstIPAddress</param>
        /// <param name="lastIPAddress">lasstIPAddress</param>
        /// <returns>Bool</returns>
        public bool SetAuthorizedIPRange(IConfigIPRestrictionDevice device, string firstIPAddress, string lastIPAddress)
        {
            // Follows the SetAuthorizedIP pattern for a first-to-last range: true on success,
            // false after logging on any exception.
            try
            {
                device.addAuthorizedIPRange(firstIPAddress, lastIPAddress);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method performs the AuthorizedIPConfig delete function
        /// </summary>
        /// <param name="device">connected device</param>
        /// <param name="ipAddress">ipAddress</param>
        /// <returns>Bool</returns>
        public bool DeleteAuthorizedIP(IConfigIPRestrictionDevice device, string ipAddress)
        {
            // Returns true on success, or false after logging when the device throws.
            try
            {
                device.deleteAuthorizedIP(ipAddress);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method performs the AuthorizedIPConfig delete function
        /// </summary>
        /// <param name="device">connected device</param>
        /// <param name="firstIPAddress">firstIPAddress</param>
        /// <param name="lastIPAddress">lastIPAddress</param>
        /// <returns>Bool</returns>
        public bool DeleteAuthorizedIPRange(IConfigIPRestrictionDevice device, string firstIPAddress, string lastIPAddress)
        {
            // Removes a range given by both ends, with the same true/false and logging behaviour
            // as the other wrappers.
            try
            {
                device.deleteAuthorizedIPRange(firstIPAddress, lastIPAddress);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method performs the AuthorizedIPConfig get function
        /// </summary>
        /// <param name="device">connected device</param>
        /// <param name="version">IP v4 or IP v6</param>
        /// <param name="ipAddresses">output IP addresses</param>
        /// <returns>Bool</returns>
        public bool GetAuthorizedIP(IConfigIPRestrictionDevice device, IPVersion version, out List<string> ipAddresses)
        {
            try
            {
                // On success the device fills the list. On failure the list is set to null, so
                // callers must check the return value before using it.
                device.getAuthorizedIP(version, out ipAddresses);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                ipAddresses = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                ipAddresses = null;
                return false;
            }
        }

        /// <summary>
        /// This method performs the AuthorizedIPConfig get function
        /// </summary>
        /// <param name="device">connected device</param>
        /// <param name="version">IP v4 or IP v6</param>
        /// <param name="firstIPAddresses">output first IP addresses</param>
        /// <param name="lastIPAddresses">output last IP addresses</param>
        /// <returns>Bool</returns>
        public bool GetAuthorizedIPRange(IConfigIPRestrictionDevice device, IPVersion version, out List<string> firstIPAddresses, out List<string> lastIPAddresses)
        {
            try
            {
                // A range comes back as two parallel lists: entry i of the first list pairs with
                // entry i of the last list. On failure both lists are null.
                device.getAuthorizedIPRange(version, out firstIPAddresses, out lastIPAddresses);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                firstIPAddresses = null;
                lastIPAddresses = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                firstIPAddresses = null;
                lastIPAddresses = null;
                return false;
            }
        }

        /// <summary>
        /// On Results hook display to View
        /// </summary>
        /// <param name="level">level of the result</param>
        /// <param name="data">status of result</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An ERROR with an exception produces an extra log entry before the plain one. For
            // example, a wrapper's failure gives one exception entry followed by an ERROR entry
            // with empty text.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (this.isStackTraceLogged)
                {
                    // When stack traces are enabled, the message and trace are joined by a newline
                    // into one text entry, and the exception object is not passed.
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            // This runs on every call, whatever the level or exception.
            PluginHost.Log(level, data);
        }

        /// <summary>
        /// Returns null when the host is null or the device lacks IP-restriction support. Otherwise
        /// it returns a Diagnostics root holding one plugin element. This method also replaces any
        /// PluginHost that Register set, so later logging goes to the host passed here.
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            // A null host passes through the cast and leads to the null return below. A non-null
            // object of another type makes the cast throw.
            PluginHost = (IPluginHost)pluginHost;
            if (PluginHost == null)
                return null;

            IConfigIPRestrictionDevice lDevice = device as IConfigIPRestrictionDevice;
            if (lDevice == null)
                return null;

            XmlDocument newDocument = new XmlDocument();
            XmlNode lNewDocumentNode = newDocument.AppendChild(newDocument.CreateElement("Diagnostics"));
            // Spaces in the header are replaced with underscores because XML element names cannot
            // contain spaces; a header "A B" becomes element "A_B".
            XmlNode lPluginDetailsNode = lNewDocumentNode.AppendChild(newDocument.CreateElement(mResourceManager.GetString("AUTHORIZEDIPSETTINGS_EXPORT_XML_HEADER").Replace(' ', '_')));

            List<string> lIpAddress;
            List<ExportXMLCommonEntity> lNewEntities = new List<ExportXMLCommonEntity>();
            // Each of the four reads is independent. A failed read is logged and skipped, so the
            // export still holds whatever the other reads returned.
            if (GetAuthorizedIP(lDevice, IPVersion.IPv4, out lIpAddress))
            {
                GetExportXMLCommonEntity(lIpAddress, lNewEntities, mResourceManager.GetString("AUTHORIZEDIPSETTINGS_LABEL_IP_VERSION_4"));
            }

            // lIpAddress is reused as the out argument, so the IPv4 list is replaced here after
            // its entries have already been copied.
            if (GetAuthorizedIP(lDevice, IPVersion.IPv6, out lIpAddress))
            {
                GetExportXMLCommonEntity(lIpAddress, lNewEntities, mResourceManager.GetString("AUTHORIZEDIPSETTINGS_LABEL_IP_VERSION_6"));
            }

            List<string> firstIPAddresses, lastIPAddresses;
            if (GetAuthorizedIPRange(lDevice, IPVersion.IPv4, out firstIPAddresses, out lastIPAddresses))
            {
                GetExportIPRangeXMLCommonEntity(firstIPAddresses, lastIPAddresses, lNewEntities, mResourceManager.GetString("AUTHORIZEDIPSETTINGS_LABEL_IP_VERSION_4"));
            }

            if (GetAuthorizedIPRange(lDevice, IPVersion.IPv6, out firstIPAddresses, out lastIPAddresses))
            {
                GetExportIPRangeXMLCommonEntity(firstIPAddresses, lastIPAddresses, lNewEntities, mResourceManager.GetString("AUTHORIZEDIPSETTINGS_LABEL_IP_VERSION_6"));
            }


            // All entries are wrapped as a single list inside an object array for SerializeAppend.
            // With no entries, nothing is appended and the plugin element stays empty.
            List<object> lNewDataEntities = new List<object>();

            if (lNewEntities.Count > 0)
                lNewDataEntities.Add(lNewEntities);

            // lNewDataEntities only ever holds zero or one item, so this test matches the one
            // above.
            if (lNewDataEntities.Count > 0)
                GeneralMethods.SerializeAppend(lPluginDetailsNode, lNewDataEntities.ToArray());
            // The Diagnostics root is returned, not the plugin element, which is its child.
            return lNewDocumentNode;
        }

        /// <summary>
        /// Builds one entry per range, keyed as range label, version label and a number starting at
        /// 1; the second IPv4 range gets suffix "_2" and the value "first : last". lastIpList is
        /// indexed by firstIpList's count, so it must be at least as long.
        /// </summary>
        private void GetExportIPRangeXMLCommonEntity(List<string> firstIpList, List<string> lastIpList, List<ExportXMLCommonEntity> newEntities, string ipVersion)
        {
            // Prepare Export Data for Export XML
            if (firstIpList != null && lastIpList != null)
            {
                for (int i = 0; i < firstIpList.Count; i++)
                {
                    newEntities.Add(
                    new ExportXMLCommonEntity
                    {
                        Key = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_EXPORT_XML_IP_ADDRESS_RANGE") + "_" + ipVersion + "_" + (i + 1).ToString(),
                        Value = firstIpList[i] + " : " + lastIpList[i]
                    }
                    );
                }
            }
        }

        /// <summary>
        /// Builds one entry per single address, numbered from 1 within each version; the first IPv6
        /// address gets the IPv6 label and suffix "_1".
        /// </summary>
        private void GetExportXMLCommonEntity(List<string> ipList, List<ExportXMLCommonEntity> newEntities, string ipVersion)
        {
            // Prepare Export Data for Export XML
            if (ipList != null)
            {
                for (int i = 0; i < ipList.Count; i++)
                {
                    newEntities.Add(
                    new ExportXMLCommonEntity
                    {
                        Key = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_EXPORT_XML_IP_ADDRESS") + "_" + ipVersion + "_" + (i + 1).ToString(),
                        Value = ipList[i]
                    }
                    );
                }
            }
        }

        public string ExportableName
        {
            // Returns the header text with its spaces kept, while the XML element built from the
            // same string uses underscores.
            get { return mResourceManager.GetString("AUTHORIZEDIPSETTINGS_EXPORT_XML_HEADER"); }
        }

        public bool CanExportFrom(object device)
        {
            RalsalioDevice lRalsalioDevice = device as RalsalioDevice;

            // Only RalsalioDevice instances on a non-USB link are exported. Any other object
            // returns false.
            return lRalsalioDevice != null && lRalsalioDevice.ConnectionLink != EnumConnectionLink.USB;
        }
        #endregion Methods


    }
}
