/*
 * Plugs a diagnostics tab into the host. The constructor loads localized strings and the
 * stack-trace logging switch. Register stores the host and builds the DiagnosticView. Two device
 * operations, fetching a file and capturing the screen, each turn any exception into a logged
 * error plus a false return with a null output. All logging goes through Result, which uses the
 * stored host, so Register must run before anything logs.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Threading;
using JALREVEX.PluginLoader;
using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.Common.Display;
using JALREVEX.Common.Display;
using System.Configuration;
using System.Windows;
#endregion

namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    public class DiagnosticPlugin : IPlugin
    {
        #region Variables
        /// <summary>
        /// Supplied by Register and null until then; Result and IntializeForms both dereference it.
        /// </summary>
        private IPluginHost mPluginHost;
        private string _name;
        /// <summary>
        /// Read once from the PrintStackTrace setting. When true, errors are logged as message plus
        /// stack trace text; when false, the exception object is handed to the host.
        /// </summary>
        private bool isStackTraceLogged;
        private ResourceManager mResourceManager;
        /// <summary>
        /// Holds the single DiagnosticView once IntializeForms gets that far; this is the list
        /// returned by TabItemFeatureList.
        /// </summary>
        private List<ITabItemFeature> mTabItemFeatures;
        private List<IButtonFeature> mButtonItemFeatures;
        private DiagnosticView diagnosticView;
                
        #endregion

        #region Constructors

        public DiagnosticPlugin()
        {
            mPluginHost = null;
            mResourceManager = new ResourceManager("JALREVEX.Plugins.DiagnosticTabFeature.Resources.DiagnosticResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIG_FILES_FEATURE_NAME");
            // The PrintStackTrace app setting must be present and read true or false, in any
            // letter case, or this line throws and the plugin is not created.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mTabItemFeatures = new List<ITabItemFeature>();
            mButtonItemFeatures = new List<IButtonFeature>();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// For ERROR with an exception, it first logs the exception, as text or as the object
        /// depending on isStackTraceLogged, and then always logs data at the given level. Example:
        /// ERROR, data "" and an exception give two entries, the exception and then an empty
        /// message; with ex null only data is logged.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if ((level == EnumLogLevel.ERROR) && (ex != null))
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }                
            }

            mPluginHost.Log(level, data);
        }
        #endregion

        #region IPlugin Members

        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<IButtonFeature> ButtonFeatureList
        {
            get { throw new NotImplementedException(); }
        }

        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return mTabItemFeatures; }
        }

        public void Register(IPluginHost pluginHost)
        {
            mPluginHost = pluginHost;

            // The view is built only after the host is stored, because IntializeForms registers
            // the view with that host.
            IntializeForms();
        }
        
        /// <summary>
        /// The view is added to the list and to the host before it subscribes to device changes.
        /// SelectedDeviceChanged is then called once directly, so the view reflects the device
        /// already selected instead of waiting for the next change. Any failure is logged and
        /// swallowed, leaving only the steps that had completed.
        /// </summary>
        private void IntializeForms()
        {
            try
            {
                diagnosticView = new DiagnosticView(this, mResourceManager);
                TabItemFeatureList.Add(diagnosticView);
                PluginHost.AddFeature(diagnosticView);

                PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(diagnosticView.SelectedDeviceChanged));
                diagnosticView.SelectedDeviceChanged();
            }
            catch (Exception ex)
            {
                if (isStackTraceLogged)
                {
                    Result(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    Result(EnumLogLevel.ERROR, string.Empty, ex);
                }                
            }
        }

        #endregion

        #region IDiagnosticTabFeature Members
                
        /// <summary>
        /// Fetches a file from the device into file after a 250 ms pause. Returns true on success.
        /// On any exception it logs the error, sets file to null and returns false, so callers must
        /// check the result before using file.
        /// </summary>
        public Boolean DownloadDiagnosticFile(IConfigFilesDevice device, ref JALREVEXFile file)
        {
            try
            {
                System.Threading.Thread.Sleep(250);
                device.GetFile(ref file);
            }
            catch (DeviceException deviceError)
            {
                Result(EnumLogLevel.ERROR, String.Empty, deviceError);
                file = null;
                return false;
            }
            catch (Exception error)
            {
                Result(EnumLogLevel.ERROR, String.Empty, error);
                file = null;
                return false;
            }
            return true;
        }
        #endregion

        #region ProductInformationTab Members

        /// <summary>
        /// Asks the device for a screen capture of the given source and format. On success it
        /// returns true with the bytes the device wrote to image_binary. On any exception it logs
        /// the error, leaves image_binary null and returns false.
        /// </summary>
        public Boolean CaptureScreen(IMiscDevice device, CaptureImageSource source, CaptureImageType format, out byte[] image_binary)
        {
            try
            {
                image_binary = null;
                device.captureScreen(source, format, out image_binary);
            }
            catch (DeviceException deviceEx)
            {
                Result(EnumLogLevel.ERROR, String.Empty, deviceEx);
                image_binary = null;
                return false;
            }
            catch (Exception error)
            {
                Result(EnumLogLevel.ERROR, String.Empty, error);
                image_binary = null;
                return false;
            }
            return true;
        }

        #endregion
    } 
}
