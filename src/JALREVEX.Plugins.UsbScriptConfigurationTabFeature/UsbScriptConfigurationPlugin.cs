using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Json;
using JALREVEX.PluginLoader;
using JALREVEX.ThriftConfiguration;
using ThriftParameter = JALREVEX.ThriftConfiguration.ConfigurationParameter;

namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    /// <summary>
    /// Plug-in that adds the USB script tab: it writes the encrypted request script for a USB key
    /// and reads back the terminal's encrypted response, both through ThriftCommands.
    /// </summary>
    public class UsbScriptConfigurationPlugin : IPlugin
    {
        private readonly bool isStackTraceLogged;
        private readonly ResourceManager mResourceManager;

        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        /// <summary>
        /// USB script configuration plugin constructor
        /// </summary>
        public UsbScriptConfigurationPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.UsbScriptConfigurationTabFeature.Resources.UsbScriptConfigurationResource", Assembly.GetExecutingAssembly());
            Name = mResourceManager.GetString("USBSCRIPT_CONFIG_FEATURE_NAME");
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
            IntializeForms();
        }

        #endregion

        /// <summary>
        /// initialize forms
        /// </summary>
        private void IntializeForms()
        {
            UsbScriptConfigurationView view = new UsbScriptConfigurationView(this, mResourceManager);
            TabItemFeatureList.Add(view);
            PluginHost.AddFeature(view);
            PluginHost.AttachSelectedDeviceChangedObserver(view.SelectedDeviceChanged);
            view.SelectedDeviceChanged();
        }

        /// <summary>
        /// Writes the encrypted request script (with its two JSON files and the firmware image) into
        /// the folder.
        /// </summary>
        public bool WriteUsbScript(string folder, string key, ConfigurationParameter configParameter)
        {
            string errMsg = mResourceManager.GetString("WRITE_USB_SCRIPT_PROCESS") + " : ";
            string tempFile = Path.Combine(Path.GetTempPath(), ConfigurationManager.AppSettings["ScriptRequestFile"]);
            ThriftParameter parameter = ToThriftParameter(configParameter);
            ThriftCommands commands = new ThriftCommands(PluginHost, true);
            try
            {
                commands.WriteRequest(parameter);
                // ThriftCommands joins the JSON file names to the folder by plain concatenation.
                string folderPath = folder.EndsWith(Path.DirectorySeparatorChar) ? folder : folder + Path.DirectorySeparatorChar;
                if (commands.CreateJSONSettingFile(folderPath, parameter))
                {
                    return commands.GenerateDataJsonFile(folder, tempFile, key);
                }
                commands.FileCreationError(EnumLogLevel.ERROR, Path.Combine(folder, ConfigurationManager.AppSettings["ScriptRequestFile"]), errMsg, null);
            }
            catch (Exception ex)
            {
                commands.FileCreationError(EnumLogLevel.ERROR, Path.Combine(folder, ConfigurationManager.AppSettings["ScriptRequestFile"]), errMsg, ex);
            }
            File.Delete(tempFile);
            return false;
        }

        /// <summary>
        /// Reads the terminal's response script from the folder: one result per written command, or
        /// null when the response cannot be read.
        /// </summary>
        public CommandResponseResult ReadUSBresponseScript(string folder, string key)
        {
            string errMsg = mResourceManager.GetString("READ_RESULT_PROCESS") + " : ";
            try
            {
                RootUsb root;
                using (FileStream json = File.OpenRead(Path.Combine(folder, ConfigurationManager.AppSettings["JSONConfigFileName"])))
                {
                    root = (RootUsb)new DataContractJsonSerializer(typeof(RootUsb)).ReadObject(json);
                }
                using (FileStream json = File.OpenRead(Path.Combine(folder, ConfigurationManager.AppSettings["JSONParamConfigFileName"])))
                {
                    root.ConfigParameter = (ThriftParameter)new DataContractJsonSerializer(typeof(ThriftParameter)).ReadObject(json);
                }
                string tempFile = Path.Combine(Path.GetTempPath(), ConfigurationManager.AppSettings["ScriptresponseFile"]);
                new ManualStream(true).DecryptContent(tempFile, Path.Combine(folder, root.stream.response_file), key);
                CommandResponseResult result = new CommandResponseResult { CommandParameterResults = new List<ThriftConfiguration.CommandParameter>() };
                return new ThriftCommands(PluginHost, false).ReadJSONResponse(result, errMsg, root, tempFile);
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, errMsg + ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// The screen's commands as ThriftCommands takes them; Change protocol is its switch-protocol
        /// command with the chosen protocol.
        /// </summary>
        private static ThriftParameter ToThriftParameter(ConfigurationParameter p)
        {
            return new ThriftParameter
            {
                WriteFirmwareUpgrade = p.WriteFirmwareUpgrade,
                SetFirmwareUpgrade = p.SetFirmwareUpgrade,
                WriteUnsecureSSLCommand = p.WriteUnsecureSSLCommand,
                UnsecureSSLCommandParameters = ToThriftCommand(p.UnsecureSSLCommandParameters),
                WriteSetIPCommand = p.WriteSetIPCommand,
                SetIPCommandParameters = p.SetIPCommandParameters,
                WriteResetCommand = p.WriteResetCommand,
                ResetCommandPerameter = p.ResetCommandPerameter,
                WriteDiagnosticsFileCommand = p.WriteDiagnosticsFileCommand,
                DiagnosticsFileCommandParameters = ToThriftCommand(p.DiagnosticsFileCommandParameters),
                WriteSetErrorLogCommand = p.WriteSetErrorLogCommand,
                SetErrorLogCommandParameters = p.SetErrorLogCommandParameters,
                WriteGetIPCommand = p.WriteGetIPCommand,
                GetIPCommandParameters = p.GetIPCommandParameters,
                WriteGetProtocolCommand = p.WriteChangeProtocolCommand,
                ChangeProtocolCommandParameters = p.ChangeProtocolCommandParameters == null ? null : new ThriftConfiguration.ChangeProtocolCommandParameter
                    { CommandName = p.ChangeProtocolCommandParameters.CommandName, SelectedChangeProtocolParameter = p.ChangeProtocolCommandParameters.SelectedChangeProtocolParameter },
            };
        }

        private static ThriftConfiguration.CommandParameter ToThriftCommand(CommandParameter command)
        {
            return command == null ? null : new ThriftConfiguration.CommandParameter { CommandName = command.CommandName };
        }

        /// <summary>
        /// USB script debug logging method
        /// </summary>
        /// <param name="level">level of the debug</param>
        /// <param name="data">debug data</param>
        /// <param name="ex">error exception</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }
            PluginHost.Log(level, data, null);
        }
    }
}

// Named by UsbScriptConfigurationTab.cs; it holds no type.
namespace JALREVEX.Device.UsbScript { }
