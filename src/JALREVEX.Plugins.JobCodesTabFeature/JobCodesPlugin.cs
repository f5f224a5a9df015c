using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Xml;
using JALREVEX.Common;

namespace JALREVEX.Plugins.JobCodesTabFeature
{
    /// <summary>
    /// Plug-in that adds the job-codes tab and exports the device's categories into the diagnostics
    /// report.
    /// </summary>
    public class JobCodesPlugin : IPlugin, IExportable
    {
        private readonly bool isStackTraceLogged;
        private readonly ResourceManager mResourceManager;

        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        /// <summary>
        /// JobCodes Configuration plugin constructor
        /// </summary>
        public JobCodesPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.JobCodesTabFeature.Resources.JobCodesResource", Assembly.GetExecutingAssembly());
            Name = mResourceManager.GetString("CONFIG_JOBCODES_FEATURE_NAME");
            // A missing or non-boolean "PrintStackTrace" setting makes bool.Parse throw, so the
            // plug-in cannot be built without it.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
            PluginHost = null;
        }

        #region IPlugin Members

        public IPluginHost PluginHost { get; set; }

        /// <summary>
        /// Name of the plugin.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Collection of button features added by plugin. 
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList { get { return new List<IButtonFeature>(); } }

        /// <summary>
        /// Register the plugin with main application. Main application calls this method on loading a plugin.
        /// </summary>
        /// <param name="pluginHost">Object of the main application</param>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;

            // PluginHost must be set before this call, since the view is registered with it
            // straight away.
            IntializeForms();
        }

        #endregion

        /// <summary>
        /// initialize forms for a device
        /// </summary>
        private void IntializeForms()
        {
            JobCodesView jobCodesView = new JobCodesView(this, mResourceManager);
            // Add item to Tab and plugin internal section
            TabItemFeatureList.Add(jobCodesView);
            PluginHost.AddFeature(jobCodesView);
            // The view follows device changes from now on, and the direct call fills it for the
            // device already selected.
            PluginHost.AttachSelectedDeviceChangedObserver(jobCodesView.SelectedDeviceChanged);
            jobCodesView.SelectedDeviceChanged();
        }

        /// <summary>
        /// Adds a group of Job Code categories to the device
        /// </summary>
        public bool JobCodesAdd(IConfigJobcodesDevice device, List<JobCodeCategory> list)
        {
            // Each device call below turns any exception into a logged error and a false result,
            // so callers only check the return value.
            try
            {
                device.addJobCodeCategories(list);
                return true;
            }
            catch (Exception exc)
            {
                this.Result(EnumLogLevel.ERROR, GeneralMethods.GetMACIExceptionCode(exc), exc);
                return false;
            }
        }

        /// <summary>
        /// Retrieve a group of Job Code categories with the associated Job Codes from the device by the
        /// categories IDs.
        /// </summary>
        public bool JobCodesGet(IConfigJobcodesDevice device, List<uint> jobCodeIds, out List<JobCodeCategory> list)
        {
            try
            {
                list = device.getJobCodeCategories(jobCodeIds);
                return true;
            }
            catch (Exception exc)
            {
                this.Result(EnumLogLevel.ERROR, GeneralMethods.GetMACIExceptionCode(exc), exc);
                // On failure the out list is null, not empty; callers must test the return value
                // before using it.
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Get all Job Code categories indexes from the device
        /// </summary>
        public bool JobCodesGetAllIndexes(IConfigJobcodesDevice device, out List<JobCodeCategory> list)
        {
            try
            {
                list = device.getAllJobCodeCategoriesIndexes();
                return true;
            }
            catch (Exception exc)
            {
                this.Result(EnumLogLevel.ERROR, GeneralMethods.GetMACIExceptionCode(exc), exc);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Erase a group of Jobs Code categories with the associated Job Codes from the device by the
        /// categories IDs
        /// </summary>
        public bool JobCodesErase(IConfigJobcodesDevice device, List<uint> jobCodeIds)
        {
            try
            {
                device.eraseJobCodeCategories(jobCodeIds);
                return true;
            }
            catch (Exception exc)
            {
                this.Result(EnumLogLevel.ERROR, GeneralMethods.GetMACIExceptionCode(exc), exc);
                return false;
            }
        }

        /// <summary>
        /// Erase all Jobs Code categories with the associated Job Codes from the device
        /// </summary>
        public bool JobCodesEraseAll(IConfigJobcodesDevice device)
        {
            try
            {
                device.eraseAllJobCodeCategories();
                return true;
            }
            catch (Exception exc)
            {
                this.Result(EnumLogLevel.ERROR, GeneralMethods.GetMACIExceptionCode(exc), exc);
                return false;
            }
        }

        /// <summary>
        /// JobCode debug logging method
        /// </summary>
        /// <param name="level">level of the debug</param>
        /// <param name="data">debug data</param>
        /// <param name="ex">error exception</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // Errors with an exception log it once more before the message: as text with the stack
            // trace when enabled, otherwise as the exception object with no text.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }
            PluginHost.Log(level, data, null);
        }

        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            // The host given by the export caller replaces the one stored at registration and is
            // used for logging during export.
            PluginHost = (IPluginHost)pluginHost;
            if (this.PluginHost == null)
            {
                return null;
            }

            IConfigJobcodesDevice exportDevice = device as IConfigJobcodesDevice;
            if (exportDevice == null)
            {
                return null;
            }

            XmlDocument exportXmlDoc = new XmlDocument();
            XmlNode rootDocNode = exportXmlDoc.AppendChild(exportXmlDoc.CreateElement("Diagnostics"));
            // The header is a display string, so spaces become underscores to form a valid XML
            // element name.
            XmlNode featureNode = rootDocNode.AppendChild(exportXmlDoc.CreateElement(mResourceManager.GetString("JOBCODES_EXPORT_XML_HEADER").Replace(' ', '_')));

            List<ExportXMLCommonEntity> toBeExportedObjects = new List<ExportXMLCommonEntity>();
            List<uint> indexList = new List<uint>();

            List<JobCodeCategory> categorieList;
            // Categories are read in two steps: first all IDs, then full entries for those IDs; a
            // failed or empty first step leaves the feature node empty.
            if (this.JobCodesGetAllIndexes(exportDevice, out categorieList))
            {
                foreach (JobCodeCategory category in categorieList)
                    indexList.Add(category.id);
            }

            List<JobCodeCategory> categories;
            if (indexList.Count > 0 && this.JobCodesGet(exportDevice, indexList, out categories))
            {
                foreach (JobCodeCategory category in categories)
                {
                    // Key combines ID and name, as in "3:Sales", and Value lists the jobs, as in
                    // "5, 7".
                    ExportXMLCommonEntity entity = new ExportXMLCommonEntity
                    {
                        Key = category.id.ToString() + ":" + category.name,
                        Value = string.Join<uint>(", ", category.values)
                    };
                    toBeExportedObjects.Add(entity);
                }
            }

            List<object> entityList = new List<object>();

            if (toBeExportedObjects?.Count > 0)
            {
                entityList.Add(toBeExportedObjects);
            }

            // Nothing is serialised when no category came back, so the report then holds only the
            // empty feature element.
            if (entityList.Count > 0)
                GeneralMethods.SerializeAppend(featureNode, entityList.ToArray());

            return rootDocNode;
        }

        #region IExportable Methods

        public string ExportableName
        {
            get
            {
                return mResourceManager.GetString("JOBCODES_EXPORT_XML_HEADER");
            }
        }

        /// <summary>
        /// Export is offered only for a RalsalioDevice that supports job codes and is not linked by
        /// USB.
        /// </summary>
        public bool CanExportFrom(object device)
        {
            JALREVEX.Device.RalsalioDevice exportDevice = device as JALREVEX.Device.RalsalioDevice;

            return exportDevice != null && exportDevice.SupportsJobCode && exportDevice.ConnectionLink != JALREVEX.Device.EnumConnectionLink.USB;
        }
        #endregion
    }
}
