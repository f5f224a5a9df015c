/*
 * Acts as the plugin entry point. It loads its string table and stack-trace setting at
 * construction. On Register it stores the host, creates the single Ping button feature and hands
 * it to the host under a tab name. Result is the logging path shared by the plugin and the Ping
 * feature. PingDevice gives both a yes/no connection check built on exceptions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Resources;
using System.Reflection;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
namespace JALREVEX.Plugins.PingFeature
{
    public class PingPlugin : IPlugin
    {
        private IPluginHost mPluginHost;
        
        private String _name;
        private List<ITabItemFeature> _tabItemFeatures;
        private List<IButtonFeature> _buttonItemFeatures;
        private ResourceManager mResourceManager;
        bool isStackTraceLogged;

        private Ping mPingFeature;
        public PingPlugin()
        {
            this.mResourceManager = new ResourceManager("JALREVEX.Plugins.PingFeature.Resources.PingFeatureResources", System.Reflection.Assembly.GetExecutingAssembly());
            this._name = mResourceManager.GetString("PING");
            // The PrintStackTrace app setting must exist and read true or false
            // (case-insensitive), otherwise the constructor throws.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            this.mPluginHost = null;
            this._tabItemFeatures = new List<ITabItemFeature>();
            this._buttonItemFeatures = new List<IButtonFeature>();
            
        }
        public IPluginHost PluginHost
        {
            set { this.mPluginHost = value; }
            get { return this.mPluginHost; }
        }
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return this._buttonItemFeatures; }
        }
        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return this._tabItemFeatures; }
        }
        public void Register(IPluginHost pluginHost)
        {
            // The host must be stored before IntializeForms, since the Ping constructor subscribes
            // through PluginHost.
            mPluginHost = pluginHost;
            IntializeForms();
        }
        private void IntializeForms()
        {
            try
            {
                this.mPingFeature = new Ping(this,this.mResourceManager);
                this._buttonItemFeatures.Add(this.mPingFeature);
                this.mPluginHost.AddFeature(this.mPingFeature, this.mResourceManager.GetString("PING_TABNAME"));
               
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so Register still returns. Depending on
                // which step failed, the feature may be missing from ButtonFeatureList, from the
                // host, or from both.
                this.Result(EnumLogLevel.ERROR, string.Empty, ex);              
            }
        }
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An error with an exception logs the exception first, either as message plus stack
            // trace text or as the exception object, depending on PrintStackTrace. The data line
            // is then logged in every case, so an error call with empty data, such as one from
            // PingDevice, produces two entries.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    this.PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                }
                else
                {
                    this.PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            this.mPluginHost.Log(level, data, null);
        }
        public bool PingDevice(IDevice device)
        {
            try
            {
                // IsConnected returns nothing: a lost connection throws, so only an exception
                // counts as failure.
                device.IsConnected();
                return true;
            }
            catch (DeviceException ex)
            {
                this.Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                this.Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }
    }
}
