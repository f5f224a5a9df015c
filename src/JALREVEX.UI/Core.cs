using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository;
using JALREVEX.Interfaces;
using JALREVEX.AccessDevice;
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.UI.Controller;
using JALREVEX.UI.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using AccessDeviceModel = JALREVEX.Device.RalsalioDevice;
using System.Configuration;
using System.Collections.Specialized;
using JALREVEX.UI.Resources;

namespace JALREVEX.UI
{
	/// <summary>
	/// Manages the connection between the view and device.
	/// </summary>
	public class Core : IPluginHost
	{
		private const string PLUGINS_NAMESPACE = "JALREVEX.Plugins";
		private const string CORE_NAMESPACE = "JALREVEX";

		private static readonly ILog mLog = LogManager.GetLogger("TelbeTix");

		/// <summary>
		/// notification handler for view update
		/// </summary>
		public delegate void DeviceInformationsNotificationHandler(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs);

		/// <summary>
		/// notification handler for log update
		/// </summary>
		public delegate void LogNotificationHandler(object sender, LogEventArgs logEventArgs);

		/// <summary>
		/// notification handler for-new-button Feature.
		/// </summary>
		public delegate void NewButtonFeatureNotificationHandler(object sender, NewButtonFeatureEventArgs args);

		/// <summary>
		/// New button group notification handler.
		/// </summary>
		public delegate void NewButtonGroupNotificationHandler(object sender, NewButtonGroupEventArgs args);

		/// <summary>
		/// notification handler for new tab item feature
		/// </summary>
		public delegate void NewTabItemFeatureNotificationHandler(object sender, NewTabItemFeatureEventArgs args);

		/// <summary>
		/// notification handler to delete device list
		/// </summary>
		public delegate void RemoveDeviceNotificationHandler(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs);

		/// <summary>
		/// list of devices
		/// </summary>
		private readonly List<Model.Device> mDeviceList;

		// Dictionnary <Group header,List of assembly dll names>
		private Dictionary<IGroupHeader, List<string>> mGroups;

		/// <summary>
		/// selected device's serial number
		/// </summary>
		private string mSelectedDeviceSerialNumber;

		/// <summary>
		/// view
		/// </summary>
		private readonly ITelbeTixObserver mView;

		/// <summary>
		/// memory appender
		/// </summary>
		private MemoryAppender mMemoryAppender;

		/// <summary>
		/// log file appender
		/// </summary>
		private RollingFileAppender mRollingFileAppender;


		/// <summary>
		/// Specifies if the stack trace of the exception should be print in log file
		/// </summary>
		private readonly bool isStackTraceLogged;

		/// <summary>
		/// Initializes a new instance of the <see cref="Core" /> class.
		/// </summary>
		/// <param name="controller">The controller.</param>
		/// <param name="view">The view.</param>
		public Core(JALREVEXController controller, ITelbeTixObserver view)
		{
			// Throws if the "PrintStackTrace" setting is missing or is not "true"/"false", so the
			// Core cannot be built without it.
			isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
			controller.RegisterCore(this);
			mView = view;
			AttachObserver(mView);
			// The lists are created before InitPlugins, which clears FeatureList and lets plugins
			// add to these collections.
			mDeviceList = new List<Model.Device>();
			PluginList = new List<IPlugin>();
			FeatureList = new List<IFeature>();

			// Appenders must be found before plugins load, because FindPlugins reads and clears
			// mMemoryAppender.
			InitAppenderList();
			InitPlugins();

		}

		#region 4.0 API

		/// <summary>
		/// get MA device and create RalsalioDevice (4.0 API)
		/// </summary>
		/// <param name="deviceType">device type</param>
		/// <param name="host">host</param>
		/// <param name="tcpPort">port</param>
		/// <param name="timeout">timeout</param>
		/// <param name="tlsSource">Tls certificate source</param>
		/// <param name="caCertPath">CA certificate path</param>
		/// <param name="clientCertPath">Client certificate path</param>
		/// <param name="clientCertPassword">Client certificate password</param>
		/// <param name="serialNumber">Device serialnumber</param>
		/// <param name="isNewConnection">Specifies if it's a new connection or a restart/refresh connection</param>
		public void ConnectMADevice(DeviceType deviceType, string host, ushort tcpPort, uint timeout, CertificateSource tlsSource, string caCertPath, string clientCertPath, string clientCertPassword, out string serialNumber, bool isNewConnection)
		{
			serialNumber = string.Empty;

			try
			{					
				// A factory-secured source ignores timeout and certificate arguments. Otherwise
				// "User" turns on TLS with the given files, and any other source connects without
				// TLS.
				AccessDeviceModel morphodevice = (tlsSource == CertificateSource.Factory) ? RalsalioDeviceFactory.CreateFactorySecuredDevice(deviceType, host, tcpPort) : RalsalioDeviceFactory.CreateNetworkDevice(deviceType, host, tcpPort, timeout, tlsSource == CertificateSource.User, caCertPath, clientCertPath, clientCertPassword);
				serialNumber = DoConnectRalsalioDevice(morphodevice, isNewConnection);
			}
			catch (NotSupportedException)
			{
				MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, UI.Resources.MBTBUI.DEVICE_CONNECTION_MODE_NOT_SUPPORTED);
			}
			catch (Exception ex)
			{
				// Only TLS connections on a port other than 11011 get an extra warning before the
				// generic error box.
				if (tlsSource != CertificateSource.None && tcpPort != 11011)
				{
					Result(EnumLogLevel.WARN, UI.Resources.MBTBUI.DEVICE_CONNECTION_PORT_WARNING,ex);
				}
				MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// Creates RalsalioDevice for serial type device.
		/// </summary>
		/// <param name="deviceType">Type of device.</param>
		/// <param name="comPort">Serial port number to open.</param>
		/// <param name="baudRate">serial port baud rate</param>
		/// <param name="parity">serial port parity</param>
		/// <param name="stopBits">serial port stop bits</param>
		/// <param name="dataBits">serial port data bits</param>
		/// <param name="timeout">command timeout in milliseconds</param>
		/// <param name="serialNumber">Device serialnumber</param>
		/// <param name="isNewConnection">Specifies if it's a new connection or a restart/refresh connection</param>
		public void ConnectMADevice(DeviceType deviceType, string comPort, SerialPortBaudRate baudRate, SerialPortParity parity, SerialPortStopBits stopBits, uint dataBits, uint timeout, out string serialNumber, bool isNewConnection)
		{
			serialNumber = string.Empty;

			try
			{				
				AccessDeviceModel morphodevice = RalsalioDeviceFactory.CreateSerialDevice(deviceType, comPort, baudRate, parity, stopBits, dataBits, timeout);
				serialNumber = DoConnectRalsalioDevice(morphodevice, isNewConnection);
			}
			catch (NotSupportedException)
			{
				MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, UI.Resources.MBTBUI.DEVICE_CONNECTION_MODE_NOT_SUPPORTED);
			}
			catch (Exception ex)
			{
				MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, string.Empty, ex);

			}
		}

		/// <summary>
		/// Creates RalsalioDevice for USB type device.
		/// </summary>
		/// <param name="deviceType">Device type.</param>
		/// <param name="usbSerialNumber">USB device serial number.</param>
		/// <param name="timeout">Command timeout in milliseconds.</param>
		/// <param name="serialNumber">when returns, contains the device serialnumber</param>
		/// <param name="isNewConnection">Specifies if it's a new connection or a restart/refresh connection</param>
		public void ConnectMADevice(DeviceType deviceType, string usbSerialNumber, uint timeout, out string serialNumber, bool isNewConnection)
		{
			serialNumber = string.Empty;
			
			try
			{				
				AccessDeviceModel morphodevice = RalsalioDeviceFactory.CreateUsbDevice(deviceType, usbSerialNumber, timeout);
				serialNumber = DoConnectRalsalioDevice(morphodevice, isNewConnection);
			}
			catch (NotSupportedException)
			{
				MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, UI.Resources.MBTBUI.DEVICE_CONNECTION_MODE_NOT_SUPPORTED);
			}
			catch (Exception ex)
			{
				MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, string.Empty, ex);
			}

		}

		/// <summary>
		/// get MA device and create RalsalioDevice
		/// </summary>
		/// <param name="morphodevice">device object</param>
		/// <param name="isNewConnection">Specifies if it's a new connection or a restart/refresh connection</param>
		/// <returns>device serial number</returns>
		private string DoConnectRalsalioDevice(AccessDeviceModel morphodevice, bool isNewConnection)
		{
			// Stays empty when the connection fails, which callers receive as the serial number.
			string serialNo = string.Empty;

			if (morphodevice.Connect())
			{
				// Add device in list if connection is OK
				Model.Device device = new Model.Device(morphodevice);
				// A device with an existing serial number replaces the old entry. The warning text
				// is non-empty only when this was a new connection and not a refresh.
				string warning = AddDevice(device, isNewConnection);
				// Subscribed once the device is listed, so plugins told of it can find it. The view
				// is then told of the device, which always becomes the selected one.
				AttachObservableRalsalioDevice(morphodevice);
				RalsalioDeviceUpdate(this, new RalsalioDeviceEventArgs(morphodevice));

				if (!string.IsNullOrEmpty(warning))
				{ 
					MessageBox.Show(warning, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Information);
				}					

				serialNo = device.SerialNumber;
				// The device stays in the list and selected even when it has no serial number.
				// Only the notification subscription is removed.
				if (string.IsNullOrEmpty(serialNo))
				{
					MessageBox.Show(UI.Resources.MBTBUI.NO_SERIAL_NUMBER, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);

					DettachObservableRalsalioDevice(morphodevice);
                }
            }
            else
            {
                // Display error message box
                MessageBox.Show(UI.Resources.MBTBUI.DEVICE_CONNECTION_ERROR, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
                DettachObservableRalsalioDevice(morphodevice);

            }
			return serialNo;
		}

		#endregion

		/// <summary>
		/// remove MA device from list and selected Device Combo box
		/// </summary>
		/// <param name="serialNo">serial number to remove</param>
		public void RemoveDeviceFromList(string serialNo)
		{
			// An empty serial number throws, but an unknown one is ignored without a message.
			if (string.IsNullOrEmpty(serialNo))
			{
				throw new ArgumentException(UI.Resources.MBTBUI.DEVICE_NOT_FOUND_ERROR);
			}

			Model.Device device = mDeviceList.Find(c => c.SerialNumber == serialNo);

			if (device is Model.Device)
			{
				try
				{
					mDeviceList.Remove(device);
					// The device's own remove notification is subscribed here, so a later removal
					// raised by the device is forwarded through RemoveDevice.
					AttachRemoveRalsalioDevice(device.RalsalioDevice);
					OnDeviceRemoved(device.RalsalioDevice);
				}
				catch (Exception ex)
				{
					Result(EnumLogLevel.ERROR, string.Empty, ex);
				}
			}
		}

		/// <summary>
		/// Add new device to list
		/// </summary>
		/// <param name="device">the new device</param>
		/// <param name="isNewConnection">Specifies if it's a new connection or a restart/refresh connection</param>
		private string AddDevice(Model.Device device, bool isNewConnection)
		{
			// Check if serialNumber already exist in list , if it exist replace otherwise add
			Model.Device result = mDeviceList.Find(x => x.SerialNumber == device.SerialNumber);

			// An existing entry with an empty serial number is not replaced; the new device is
			// added beside it.
			if (result is Model.Device && !(string.IsNullOrEmpty(result.SerialNumber)))
			{
				mDeviceList.Remove(result);
				mDeviceList.Add(device);
				if (isNewConnection)
				{
					return UI.Resources.MBTBUI.DEVICE_ALREADY_EXIST;
				}
			}
			else
			{
				mDeviceList.Add(device);
			}

			return string.Empty;
		}

		/// <summary>
		/// Gets the device by its serial number.
		/// </summary>
		/// <param name="serialNumber">The serial number.</param>
		/// <returns><see cref="RalsalioDevice" /> object.</returns>
		private AccessDeviceModel GetDeviceBySerialNumber(string serialNumber)
		{			
			AccessDeviceModel device = mDeviceList.Find(c => c.SerialNumber == serialNumber)?.RalsalioDevice;

			if (device == null)
			{
				throw new ArgumentException(UI.Resources.MBTBUI.DEVICE_NOT_FOUND_ERROR);
			}

			return device;
		}

		/// <summary>
		/// Init appender list for log
		/// </summary>
		private void InitAppenderList()
		{

			// Reads log4net settings from the application config. The appenders are then found by
			// the names "MemoryAppender" and "LogFileAppender", which the config must define.
			log4net.Config.XmlConfigurator.Configure();

			IAppender[] appenders = LogManager.GetRepository().GetAppenders();
			for (int i = 0; i < appenders.Length; i++)
			{
				if (appenders[i].Name == "MemoryAppender")
				{
					mMemoryAppender = appenders[i] as MemoryAppender;
				}
				else if (appenders[i].Name == "LogFileAppender")
				{
					mRollingFileAppender = appenders[i] as RollingFileAppender;
				}
			}
		}

		/// <summary>
		/// Creates log.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="data">The data.</param>
		/// <param name="ex">exception.</param>
		private void CreateLog(EnumLogLevel level, string data, Exception ex = null)
		{
			if (level == EnumLogLevel.DEBUG)
			{
				mLog.Debug(data);
			}
			else if (level == EnumLogLevel.INFO)
			{
				mLog.Info(data);
			}
			else if (level == EnumLogLevel.WARN)
			{
				mLog.Warn(data);
			}
			else if (level == EnumLogLevel.ERROR)
			{
				mLog.Error(data, ex);
			}
			else if (level == EnumLogLevel.FATAL)
			{
				mLog.Fatal(data);
			}
		}

		/// <summary>
		/// Displays the log.
		/// </summary>
		private void DisplayLog()
		{
			LoggingEvent[] events = mMemoryAppender.GetEvents();
			for (int i = 0; i < events.Length; i++)
			{
				OnLogNotify(events[i]);
			}
			mMemoryAppender.Clear();
		}

		/// <summary>
		/// Controller call the result to pass into core
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="data">The data.</param>
		/// <param name="ex">exception</param>
		private void Result(EnumLogLevel level, string data, Exception ex = null)
		{
			if (level == EnumLogLevel.ERROR && ex != null)
			{
				if(isStackTraceLogged)
				{
					Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
				}
				else
				{
					Log(EnumLogLevel.ERROR, string.Empty, ex);
				}
			}

			Log(level, data);
		}

		/// <summary>
		/// Gets the feature by name.
		/// </summary>
		/// <param name="featureName">The feature name.</param>
		/// <exception cref="NotImplementedException">the feature doesn't exist</exception>
		/// <returns>
		/// the feature
		/// </returns>
		private IFeature GetFeatureByName(string featureName)
		{
			foreach (IFeature feature in FeatureList)
			{
				if (feature.Name == featureName)
				{
					return feature;
				}
			}
			throw new NotImplementedException(UI.Resources.MBTBUI.FEATURE_NOT_EXIST_ERROR);
		}

		/// <summary>
		/// Initializes the plugins.
		/// </summary>
		private void InitPlugins()
		{
			FindPlugins(GetPluginPath());
		}


		/// <summary>
		/// Gets the plugin path.
		/// </summary>
		private string GetPluginPath()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
		}

		/// <summary>
		/// Searches the plugins.
		/// </summary>
		/// <param name="path">The path.</param>
		private void FindPlugins(string path)
		{
			// Rebuilt from scratch on each scan; features added earlier are dropped.
			FeatureList.Clear();

            if (!string.IsNullOrEmpty(path))
			{
				Dictionary<Assembly, string> pluginList = new Dictionary<Assembly, string>();

				//  Check the folder Plugins exists
				if (Directory.Exists(path))
				{
					// All *.dll of the directory are loaded in a list
					foreach (string dll in Directory.GetFiles(path))
					{
						if (Path.GetExtension(dll) == ".dll")
						{
							try
							{
								Assembly pluginAssembly = Assembly.LoadFrom(dll);
								if (pluginAssembly != null)
								{
                                    // "NOCHECK" is the starting state for the dependency check in
                                    // CheckPluginList.
                                    pluginList.Add(key: pluginAssembly, value: "NOCHECK");
                                }

							}
							catch (BadImageFormatException ex)
							{
								string message = UI.Resources.MBTBUI.LOAD_DEPENDENCY_ERROR + " " + Path.GetFileNameWithoutExtension(dll);
                                Result(EnumLogLevel.ERROR, message, ex);
							}
						}
					}

					
					try
					{
                        //Check the dlls are valids
                        CheckPluginList(pluginList);

                        //Load the dlls that are valids
                        foreach (Assembly pluginAssembly in new List<Assembly>(pluginList.Keys))
                        {
							LoadGroups(pluginAssembly);
                        }

						// Sends the load results buffered in the memory appender to the view, then
						// clears them so they are not sent again.
						LoggingEvent[] events = mMemoryAppender.GetEvents();
						for (int i = 0; i < events.Length; i++)
						{
							OnLogNotify(events[i]);
						}
						mMemoryAppender.Clear();
					}					
					catch (PluginLoadException ex)
					{
						// The buffered log lines hold the per-plugin reasons and are appended to
						// the message shown before the process ends.
						StringBuilder error = new StringBuilder().Append(ex.Message).AppendLine(" : ");

						foreach (LoggingEvent log in mMemoryAppender.GetEvents())
						{
							error.AppendLine(log.MessageObject.ToString());
						}

						string message = error.ToString();

						MessageBox.Show(message,UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);

						Result(EnumLogLevel.ERROR, message, ex);

						// A PluginLoadException ends the application with exit code -1 instead of
						// continuing with part of the plugins.
						Environment.Exit(-1);
					}

				}
			}
		}	

		/// <summary>
		/// Errors are caught per type and per assembly, so one bad type or an assembly whose types
		/// cannot be read does not stop the others from loading.
		/// </summary>
		private void LoadGroups(Assembly pluginAssembly)
		{
			try
			{
				//Load plugins from Plugins DLL
				foreach (Type pluginType in pluginAssembly.GetTypes())
				{
					try
					{
						//if public and not abstract class
						if (pluginType.IsPublic && !pluginType.IsAbstract)
						{
							//If the type is subclass of IGroupHeader
							AddGroups(pluginAssembly, pluginType);
						}

						//If the type is subclass of ResourceDictionary
						if (pluginType.IsSubclassOf(typeof(ResourceDictionary)))
						{
							//create instance of dictionary
							ResourceDictionary resourceDictionnary = (ResourceDictionary)pluginType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

							((App)Application.Current).Resources.MergedDictionaries.Add(resourceDictionnary);
						}
					}
					catch (Exception ex)
					{
						Result(EnumLogLevel.ERROR, pluginType.Name, ex);
					}
				}
			}
			catch (Exception ex)
			{
				Result(EnumLogLevel.ERROR, pluginAssembly.FullName, ex);
			}
		}

		/// <summary>
		/// Groups are keyed by GroupHeaderName. The first header instance with a name becomes the
		/// key, and later assemblies with the same name only add their module file name to its
		/// list. The view is notified once per distinct name.
		/// </summary>
		private void AddGroups(Assembly pluginAssembly, Type pluginType)
		{
			IGroupHeader groupHeader = null;

			if (pluginType.GetInterface("JALREVEX.PluginLoader.IGroupHeader", true) is Type)
			{
				//Instantiate the plugin
				groupHeader = Activator.CreateInstance(pluginType) as IGroupHeader;

				List<string> list = null;
				if (mGroups == null)
				{
					mGroups = new Dictionary<IGroupHeader, List<string>>();
				}

				IGroupHeader dicKey = mGroups?.Keys.FirstOrDefault(x => x.GroupHeaderName == groupHeader.GroupHeaderName);

				if (dicKey is null)
				{
					// The module file name is stored, not a path; LoadGroupTabs matches it against
					// file names in the plugin folder.
					list = new List<string> { pluginAssembly.ManifestModule.Name };
					mGroups.Add(groupHeader, list);
					OnNewButtonGroupNotify(groupHeader);
				}
				else
				{
					mGroups.TryGetValue(dicKey, out list);
					mGroups[dicKey].Add(pluginAssembly.ManifestModule.Name);
				}
			}
		}

		/// <summary>
		/// Every plugin starts as "NOCHECK". CheckPluginDependencyList moves it to "INPROGRESS" and
		/// then to "OK" or "KO". A plugin may already be settled by the recursive check of another
		/// plugin, so only those still "NOCHECK" are checked here.
		/// </summary>
		private void CheckPluginList(Dictionary<Assembly, string> pluginList)
		{
			// The keys are copied because values change during the loops, and Remove runs in the
			// second loop.
			List<Assembly> pluginListKeys = new List<Assembly>(pluginList.Keys);

			//Teste les assemblies non vérifiés pour déterminer si les dll qu'ils dépendent sont charges correctement
			foreach (Assembly plugin in pluginListKeys)
			{
				if (pluginList[plugin] == "NOCHECK")
				{
					CheckPluginDependencyList(pluginList, plugin);
				}
			}

			//Supprime les plugins en erreur de la liste des plugins
			foreach (Assembly plugin in pluginListKeys)
			{
				if (pluginList[plugin] == "KO")
				{
					pluginList.Remove(plugin);
				}
			}
		}

		/// <summary>
		/// Depth-first check of one plugin. The "INPROGRESS" mark lets CheckPluginDependency spot a
		/// cycle: reaching a plugin that is still in progress means it depends on itself through
		/// the chain.
		/// </summary>
		private void CheckPluginDependencyList(Dictionary<Assembly, string> pluginList, Assembly inProgressPlugin)
		{
            //Store the plugin that we are checking
            pluginList[inProgressPlugin] = "INPROGRESS";	

			// Get base directory to load coreList of plugin dll references assemblies
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			List<Assembly> coreList = new List<Assembly>();

			// Get Core list expected
			NameValueCollection coreExpectedList = ConfigurationManager.GetSection("jalrevexDll") as NameValueCollection;
			if (coreExpectedList is NameValueCollection)
			{
				// Load core to check version
				foreach (string key in coreExpectedList.AllKeys)
				{
					string path = coreExpectedList.GetValues(key).FirstOrDefault();
					// The config value is appended straight to the base directory, so it must be a
					// path relative to the application folder. These core libraries are the ones
					// the application already loads, so LoadFrom returns the loaded assembly.
					Assembly dll = Assembly.LoadFrom(directory + path);
					coreList.Add(dll);
				}
			}

			// Check plugins dependencies
			foreach (AssemblyName dependencyAssemblyName in inProgressPlugin.GetReferencedAssemblies())
			{
				// If dependency is a plugin
				if (dependencyAssemblyName.Name.StartsWith(PLUGINS_NAMESPACE))
				{
					CheckPluginDependency(pluginList, inProgressPlugin, dependencyAssemblyName);
				}
				// If dependency is a core dll
				else if (dependencyAssemblyName.Name.StartsWith(CORE_NAMESPACE))
				{
					CheckCoreDependency(pluginList, coreList, inProgressPlugin, dependencyAssemblyName);
				}
			}
			// A plugin reaches "OK" only if no dependency check set it to "KO" while it was
			// "INPROGRESS".
			if (pluginList[inProgressPlugin] != "KO")
			{
				mLog.Info(UI.Resources.MBTBUI.LOAD_SUCCESSFULL + ";" + inProgressPlugin.GetName().Name);

				pluginList[inProgressPlugin] = "OK";
			}
		}

		/// <summary>
		/// A core reference with no matching name in coreList passes. Only a version mismatch
		/// against a listed core assembly makes the plugin "KO".
		/// </summary>
		private void CheckCoreDependency(Dictionary<Assembly, string> pluginList, List<Assembly> coreList, Assembly inProgressPlugin, AssemblyName coreDependency)
		{
			// Check dependency version
			foreach (Assembly refDll in coreList)
			{
				if (refDll.GetName().Name == coreDependency.Name)
				{
					if (!CheckVersion(coreDependency.Version, refDll.GetName().Version))
					{
						mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.VERSION_DEPENDENCY_ERROR + ";" + coreDependency.Name + ";" + UI.Resources.MBTBUI.WAITING_VERSION + " " + refDll.GetName().Version + ";" + UI.Resources.MBTBUI.ACTUAL_VERSION + " " + coreDependency.Version);
						pluginList[inProgressPlugin] = "KO";
					}
				}
			}
		}

		/// <summary>
		/// Looks up the referenced plugin among the loaded ones and uses its state. "KO" or
		/// "INPROGRESS" fails the current plugin. "NOCHECK" is checked recursively first. "OK" is
		/// then compared by version. If no loaded plugin has that name, the dependency counts as
		/// missing.
		/// </summary>
		private void CheckPluginDependency(Dictionary<Assembly, string> pluginDictionary, Assembly inProgressPlugin, AssemblyName pluginDependency)
		{
			// Check if plugin dependency is in plugin list
			bool isExist = false;
			List<Assembly> pluginList = new List<Assembly>(pluginDictionary.Keys);
			foreach (Assembly plugin in pluginList)
			{
				if (plugin.GetName().Name == pluginDependency.Name)
				{
					isExist = true;

					// if dependency is in error
					if (pluginDictionary[plugin] == "KO")
					{
						mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.LOAD_DEPENDENCY_ERROR + ";" + pluginDependency.Name);
						pluginDictionary[inProgressPlugin] = "KO";
					}
					//If dependency is currently checking and it's not the first plugin between them, circular dependency error
					else if (pluginDictionary[plugin] == "INPROGRESS")
					{
						mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.CIRCULAR_DEPENDENCY + " " + pluginDependency.Name);
						pluginDictionary[inProgressPlugin] = "KO";

					}
					else if (pluginDictionary[plugin] == "NOCHECK")
					{
						// After this call the dependency is normally "OK" or "KO". It can be
						// "INPROGRESS" only if the recursion left it unsettled.
						CheckPluginDependencyList(pluginDictionary, plugin);

						//If sub plugin is in error
						if (pluginDictionary[plugin] == "KO")
						{
							mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.LOAD_DEPENDENCY_ERROR + ";" + pluginDependency.Name);
							pluginDictionary[inProgressPlugin] = "KO";
							return;
						}
						else if (pluginDictionary[plugin] == "INPROGRESS")
						{
							mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.CIRCULAR_DEPENDENCY + " " + pluginDependency.Name);
							pluginDictionary[inProgressPlugin] = "KO";
						}
						//If the dependency is OK
						else if (pluginDictionary[plugin] == "OK")
						{
							if (!CheckVersion(pluginDependency.Version, plugin.GetName().Version))
							{
								mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.VERSION_DEPENDENCY_ERROR + ";" + pluginDependency.Name + ";" + UI.Resources.MBTBUI.WAITING_VERSION + " " + plugin.GetName().Version + ";" + UI.Resources.MBTBUI.ACTUAL_VERSION + " " + pluginDependency.Version);
								pluginDictionary[inProgressPlugin] = "KO";
							}
						}
					}
					//If the dependency is already treated and in OK state
					else if (pluginDictionary[plugin] == "OK")
					{
						if (!CheckVersion(pluginDependency.Version, plugin.GetName().Version))
						{
							mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.VERSION_DEPENDENCY_ERROR + ";" + pluginDependency.Name + ";" + UI.Resources.MBTBUI.WAITING_VERSION + " " + plugin.GetName().Version + ";" + UI.Resources.MBTBUI.ACTUAL_VERSION + " " + pluginDependency.Version);
							pluginDictionary[inProgressPlugin] = "KO";
						}
					}
				}
			}

			if (isExist == false)
			{
				mLog.Error(inProgressPlugin.GetName().Name + ";" + UI.Resources.MBTBUI.MISSING_DEPENDENCY + " " + pluginDependency.Name);
				pluginDictionary[inProgressPlugin] = "KO";
			}
		}

		/// <summary>
		/// Same major version and a required minor no greater than the present one; build and
		/// revision are ignored. Examples: requires 2.3 and finds 2.5, which passes; requires 2.6
		/// and finds 2.5, which fails; requires 3.0 and finds 2.9, which fails.
		/// </summary>
		private bool CheckVersion(Version pluginDependencyVersion, Version moduleVersion)
		{
			//Check Major Version
			if (pluginDependencyVersion.Major != moduleVersion.Major)
			{
				return false;
			}

			//Check Minor Version
			if (pluginDependencyVersion.Minor > moduleVersion.Minor)
			{
				return false;
			}

			return true;
		}

		#region IPluginHost

		/// <summary>
		/// Gets the features.
		/// </summary>
		public List<IFeature> FeatureList { get; }

		/// <summary>
		/// Gets the plugins.
		/// </summary>
		public List<IPlugin> PluginList { get; }

		/// <summary>
		/// Adds a feature.
		/// </summary>
		/// <param name="feature">The feature.</param>
		/// <param name="tabName">Name of the tab item.</param>
		public void AddFeature(IButtonFeature feature, string tabName)
		{
			FeatureList.Add(feature);
			OnNewButtonFeatureNotify(feature.Name, tabName, new Binding("IsEnabled") { Source = feature });
		}

		/// <summary>
		/// Adds the new tab feature.
		/// </summary>
		/// <param name="feature">The tab feature.</param>
		public void AddFeature(ITabItemFeature feature)
		{
			FeatureList.Add(feature);
			OnNewTabItemFeatureNotify(feature.TabFeatureItem);
		}

		/// <summary>
		/// Gets the currently selected ralsalio device.
		/// </summary>
		/// <returns>
		/// Ralsalio device
		/// </returns>
		public AccessDeviceModel GiveSelectedDevice()
		{
			try
			{
				if (mSelectedDeviceSerialNumber != null)
				{
					return GetDeviceBySerialNumber(mSelectedDeviceSerialNumber);
				}
			}
			catch (Exception ex)
			{
				Result(EnumLogLevel.ERROR, string.Empty, ex);
			}

			return null;
		}

		/// <summary>
		/// Gets the create factory secured device.
		/// </summary>
		/// <param name="deviceType">Type of the device.</param>
		/// <returns></returns>
		AccessDeviceModel IPluginHost.CreateFactorySecuredDevice(DeviceType deviceType)
		{
			return RalsalioDeviceFactory.CreateFactorySecuredDevice(deviceType: deviceType);
		}

		/// <summary>
		/// Gets the create factory secured device.
		/// </summary>
		/// <param name="deviceType">Type of the device.</param>
		/// <param name="host">The host.</param>
		/// <param name="port">The port.</param>
		AccessDeviceModel IPluginHost.CreateFactorySecuredDevice(DeviceType deviceType, string host, ushort port)
		{
			return RalsalioDeviceFactory.CreateFactorySecuredDevice(deviceType: deviceType, host: host, port: port);
		}

		/// <summary>
		/// Gets the create network device.
		/// </summary>
		/// <param name="deviceType">Type of the device.</param>
		/// <param name="host">The host.</param>
		/// <param name="tcpPort">The TCP port.</param>
		/// <param name="timeout">The timeout.</param>
		AccessDeviceModel IPluginHost.CreateNetworkDevice(DeviceType deviceType, string host, ushort tcpPort, uint timeout)
		{
			return RalsalioDeviceFactory.CreateNetworkDevice(deviceType: deviceType, host: host, tcpPort: tcpPort, timeout: timeout, useTLS: false, caCertPath:null, clientCertPath: null, clientCertPassword: null);
		}

		/// <summary>
		/// Gets the create network device.
		/// </summary>
		/// <param name="deviceType">Type of device</param>
		/// <param name="host">Device ip</param>
		/// <param name="tcpPort">Device port</param>
		/// <param name="timeout">Command timeout</param>
		/// <param name="caCertPath">CA certificate path</param>
		/// <param name="clientCertPath">Client certificate path</param>
		/// <param name="clientCertPassword">Client certificate password</param>
		AccessDeviceModel IPluginHost.CreateNetworkDevice(DeviceType deviceType, string host, ushort tcpPort, uint timeout, string caCertPath, string clientCertPath, string clientCertPassword)
		{
			// Local TLS is used only when both certificate paths are non-empty and a password is
			// given. An empty password counts as given; a null one turns TLS off.
			bool useTlsFromLocal = !(string.IsNullOrEmpty(caCertPath) || string.IsNullOrEmpty(clientCertPath) || clientCertPassword == null);
			return RalsalioDeviceFactory.CreateNetworkDevice(deviceType: deviceType, host: host, tcpPort: tcpPort, timeout: timeout, useTLS: useTlsFromLocal, caCertPath: caCertPath, clientCertPath: clientCertPath, clientCertPassword: clientCertPassword);
		}

		/// <summary>
		/// Disconnect all connected device
		/// </summary>
		void IPluginHost.Disconnect()
		{			
			AccessDeviceModel device = GiveSelectedDevice();
			if (device != null)
			{
				device.Close();
				RemoveDeviceFromList(device.SerialNumber);
			}

			mSelectedDeviceSerialNumber = null;

			SelectedDeviceChanged(mSelectedDeviceSerialNumber);
		}

		/// <summary>
		/// Logs a message.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="data">The data.</param>
		/// <param name="ex">exception</param>
		public void Log(EnumLogLevel level, string data, Exception ex = null)
		{
			// Each call writes the entry and then sends it to the view at once through the memory
			// appender.
			CreateLog(level, data, ex);

			DisplayLog();
		}

		/// <summary>
		/// Creates a file appender.
		/// </summary>
		/// <param name="pattern">conversion pattern</param>
		/// <param name="fileName">file name</param>
		/// <param name="append">append</param>
		/// <param name="appenderName">name of appender</param>
		public void CreateFileAppender(string pattern, string fileName, bool append, string appenderName)
		{
			var patternLayout = new log4net.Layout.PatternLayout(pattern);
			// Created with threshold Off, so the appender writes nothing until SpecificLog turns
			// it on for a single message.
			var fileAppender = new log4net.Appender.FileAppender()
			{
				AppendToFile = append,
				File = fileName,
				Layout = patternLayout,
				Name = appenderName,
				Threshold = log4net.Core.Level.Off
			};

			ILoggerRepository loggerRepository = LogManager.GetRepository();
			var log = loggerRepository.GetLogger("TelbeTix") as log4net.Core.IAppenderAttachable;
			log.AddAppender(fileAppender);
		}

		/// <summary>
		/// Detaches only from the "TelbeTix" logger; the appender is not closed here.
		/// </summary>
		public void DeleteFileAppender(string appenderName)
		{
			IAppender[] appenders = LogManager.GetRepository().GetAppenders();
			foreach (IAppender ap in appenders)
			{
				if (ap.Name == appenderName)
				{
					var log = LogManager.GetRepository().GetLogger("TelbeTix") as log4net.Core.IAppenderAttachable;
					log.RemoveAppender(ap);
				}
			}
		}

		/// <summary>
		/// log into specific file appender
		/// </summary>
		/// <param name="level">logging level</param>
		/// <param name="data">message to log</param>
		/// <param name="appenderName">Name of the appender.</param>
		/// <param name="ex">exception</param>
		public void SpecificLog(EnumLogLevel level, string data, string appenderName, Exception ex = null)
		{
			mMemoryAppender.Threshold = log4net.Core.Level.Off;
			mRollingFileAppender.Threshold = log4net.Core.Level.Off;
			FileAppender specificFileAppender= new FileAppender();
			IAppender[] appenders = LogManager.GetRepository().GetAppenders();
			for (int i = 0; i < appenders.Length; i++)
			{
				if (appenders[i] != null && appenders[i].Name == appenderName)
				{
					specificFileAppender = appenders[i] as FileAppender;
					// Options are re-activated before each write, so the file is reopened with the
					// appender's current settings.
					specificFileAppender.ActivateOptions();
					specificFileAppender.Threshold = log4net.Core.Level.All;
					break;
				}
			}

			
			CreateLog(level, data, ex);

			mMemoryAppender.Threshold = log4net.Core.Level.All;
			mRollingFileAppender.Threshold = log4net.Core.Level.All;
			specificFileAppender.Threshold = log4net.Core.Level.Off;

		}

		/// <summary>
		/// Executes a feature by its name.
		/// </summary>
		/// <param name="featureName">The feature name.</param>
		/// <exception cref="NotImplementedException">the feature doesn't exist</exception>
		public void ExecuteFeatureByName(string featureName)
		{
			try
			{
				// Features that are not button features are found but not executed. The selected
				// device may be null when passed to the feature.
				if (GetFeatureByName(featureName) is IButtonFeature feature)
				{
					feature.Execute(selectedRalsalioDevice: GiveSelectedDevice());
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, error.Message, error);
			}
		}

		#endregion IPluginHost

		#region event

		/// <summary>
		/// called when new log value to log
		/// </summary>
		public event EventHandler<LogEventArgs> LogNotification;

		/// <summary>
		/// Call when Log Notification
		/// </summary>
		/// <param name="loggingEvent">The logging event.</param>
		protected void OnLogNotify(LoggingEvent loggingEvent)
		{
			if (LogNotification != null)
			{
				try
				{
					LogNotification.Invoke(this, new LogEventArgs(loggingEvent));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
					Result(EnumLogLevel.ERROR, ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// called when new button feature to update
		/// </summary>
		public event EventHandler<NewButtonFeatureEventArgs> NewButtonFeatureNotification;

		/// <summary>
		/// Call when NewButtonFeature Notification
		/// </summary>
		/// <param name="featureName">Name of the feature.</param>
		/// <param name="tabName">Name of the tab item.</param>
		/// <param name="enableBinding">The enable binding.</param>
		protected void OnNewButtonFeatureNotify(string featureName, string tabName, Binding enableBinding)
		{
			if (NewButtonFeatureNotification != null)
			{
				try
				{
					NewButtonFeatureNotification.Invoke(this, new NewButtonFeatureEventArgs(featureName, tabName, enableBinding));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
					Result(EnumLogLevel.ERROR, ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Event handler for the new buttons group creation 
		/// </summary>
		public event EventHandler<NewButtonGroupEventArgs> NewButtonGroupNotification;

		/// <summary>
		/// Call when the new buttons group has to be added in UI
		/// </summary>
		/// <param name="header">The IGroupHeader object containing resources for the new group</param>
		protected void OnNewButtonGroupNotify(IGroupHeader header)
		{
			if (NewButtonGroupNotification != null)
			{
				try
				{
					NewButtonGroupNotification.Invoke(this, new NewButtonGroupEventArgs(header));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
					Result(EnumLogLevel.ERROR, ex.Message, ex);
				}
			}
		}


		/// <summary>
		/// called when New Tab Item Feature Notification
		/// </summary>
		public event EventHandler<NewTabItemFeatureEventArgs> NewTabItemFeatureNotification;

		/// <summary>
		/// Call when new Tabitem Feature Notification
		/// </summary>
		/// <param name="tabItem">The tab item.</param>
		protected void OnNewTabItemFeatureNotify(TabItem tabItem)
		{
			if (NewTabItemFeatureNotification != null)
			{
				try
				{
					NewTabItemFeatureNotification.Invoke(this, new NewTabItemFeatureEventArgs(tabItem));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
					Result(EnumLogLevel.ERROR, ex.Message, ex);
				}
			}
		}
		/// <summary>
		/// called when Selected Device Changed Notification
		/// </summary>
		public event SelectedDeviceChangedNotificationHandler SelectedDeviceChangedNotification;

		/// <summary>
		/// Changes Selected Device
		/// </summary>
		/// <param name="serialNumber">new selected serial number</param>
		public void SelectedDeviceChanged(string serialNumber)
		{
			mSelectedDeviceSerialNumber = serialNumber;

			if (SelectedDeviceChangedNotification != null)
			{				
				// Handler exceptions are logged without a message box, unlike the other
				// notifications.
				try
				{
					SelectedDeviceChangedNotification();
				}
				catch (Exception ex)
				{
					Result(EnumLogLevel.ERROR, string.Empty, ex);
				}
			}
		}

		/// <summary>
		/// Attaches the selected device change observer.
		/// </summary>
		/// <param name="handler">The caller.</param>
		public void AttachSelectedDeviceChangedObserver(SelectedDeviceChangedNotificationHandler handler)
		{
			try
			{
				SelectedDeviceChangedNotification += handler;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
				Result(EnumLogLevel.ERROR, ex.Message, ex);
			}
		}

		/// <summary>
		/// Call when devices Information Notification
		/// </summary>
		public event EventHandler<RalsalioDeviceEventArgs> DeviceInformationsNotification;

		/// <summary>
		/// Call when device infos Change
		/// </summary>
		/// <param name="ralsalioDevice">The ralsalio device.</param>
		protected void OnDeviceInformationsChanged(AccessDeviceModel ralsalioDevice)
		{
			if (DeviceInformationsNotification != null)
			{
				try
				{
					DeviceInformationsNotification(this, new RalsalioDeviceEventArgs(ralsalioDevice));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
					Result(EnumLogLevel.ERROR, ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Morphos the device update.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="RalsalioDeviceEventArgs" /> instance containing the event data.</param>
		private void RalsalioDeviceUpdate(object sender, RalsalioDeviceEventArgs args)
		{
			OnDeviceInformationsChanged(args.RalsalioDevice);
			SelectedDeviceChanged(args.RalsalioDevice?.SerialNumber);
		}

		/// <summary>
		///  called when Remove device Notification
		/// </summary>
		public event EventHandler<RalsalioDeviceEventArgs> RemoveDeviceNotification;

		/// <summary>
		/// Called when [device removed].
		/// </summary>
		/// <param name="ralsalioDevice">The ralsalio device.</param>
		public void OnDeviceRemoved(AccessDeviceModel ralsalioDevice)
		{
			if (RemoveDeviceNotification != null)
			{
				try
				{
					RemoveDeviceNotification(this, new RalsalioDeviceEventArgs(ralsalioDevice));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, UI.Resources.MBTBUI.JALREVEX, MessageBoxButton.OK, MessageBoxImage.Error);
					Result(EnumLogLevel.ERROR, ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Removes the device.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="ralsalioDeviceEventArgs">The <see cref="RalsalioDeviceEventArgs" /> instance containing the event data.</param>
		protected void RemoveDevice(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs)
		{
			OnDeviceRemoved(ralsalioDeviceEventArgs.RalsalioDevice);
		}

		/// <summary>
		/// Attaches the specified view.
		/// </summary>
		/// <param name="view">The view.</param>
		private void AttachObserver(ITelbeTixObserver view)
		{
			DeviceInformationsNotification += view.DeviceInformationsUpdate;
			NewButtonFeatureNotification += view.AddButtonFeature;
			NewTabItemFeatureNotification += view.AddTabItemFeature;
			LogNotification += view.ResultUpdate;
			NewButtonGroupNotification += view.AddButtonGroup;
			RemoveDeviceNotification += view.RemoveDeviceUpdation;
		}

		/// <summary>
		/// Attaches the observable ralsalio device.
		/// </summary>
		/// <param name="ralsalioDevice">The ralsalio device.</param>
		private void AttachObservableRalsalioDevice(AccessDeviceModel ralsalioDevice)
		{
			ralsalioDevice.RalsalioDeviceNotification += new AccessDeviceModel.RalsalioDeviceNotificationHandler(RalsalioDeviceUpdate);
		}

		/// <summary>
		/// Dettaches the observable ralsalio device.
		/// </summary>
		/// <param name="ralsalioDevice">The ralsalio device.</param>
		private void DettachObservableRalsalioDevice(AccessDeviceModel ralsalioDevice)
		{
			// Removing a new delegate instance works because delegate equality compares target and
			// method.
			ralsalioDevice.RalsalioDeviceNotification -= new AccessDeviceModel.RalsalioDeviceNotificationHandler(RalsalioDeviceUpdate);
		}

		/// <summary>
		/// Attaches the remove ralsalio device.
		/// </summary>
		/// <param name="ralsalioDevice">The ralsalio device.</param>
		private void AttachRemoveRalsalioDevice(AccessDeviceModel ralsalioDevice)
		{
			ralsalioDevice.RemoveDeviceNotification += RemoveDevice;
		}
		#endregion event
		public void LoadTabFeatures(string groupHeader)
		{
			// Plugins from the previous group are dropped before the requested group is loaded.
			PluginList.Clear();
			SelectedDeviceChangedNotification = null;
			LoadGroupTabs(groupHeader);
		}

		/// <summary>
		/// Loads and registers only the assemblies recorded for the chosen group. Does nothing
		/// until plugins have been scanned, or if no group has that name.
		/// </summary>
		private void LoadGroupTabs(string groupHeader)
		{
			if (mGroups != null)
			{
				// Features from the previously shown group are discarded before the new group's
				// plugins call AddFeature through Register.
				FeatureList.Clear();

				// Get plugin directory
				string path = GetPluginPath();

				if (!string.IsNullOrEmpty(path))
				{
					Dictionary<Assembly, string> pluginList = new Dictionary<Assembly, string>();

					IGroupHeader dicKey = mGroups.Keys.FirstOrDefault(x => x.GroupHeaderName == groupHeader);

					if (dicKey is null) return;

					// The nested loops run once per recorded name, so the cost grows with names
					// times folder files.
					foreach (string dllName in mGroups[dicKey])
					{
						foreach (string dll in Directory.GetFiles(path))
						{
							if (Path.GetFileName(dll) == dllName && Path.GetExtension(dll) == ".dll")
							{
								Assembly pluginAssembly = Assembly.LoadFrom(dll);
								if (pluginAssembly != null)
								{
									pluginList.Add(key: pluginAssembly, value: "NOCHECK");
								}
							}
						}
					}
					

					foreach (Assembly assembly in pluginList.Keys)
					{
						//Load plugins from Plugins DLL
						foreach (Type pluginType in assembly.GetTypes())
						{
							//If the type is subclass of Pugin
							if (pluginType.GetInterface("JALREVEX.PluginLoader.IPlugin", true) != null)
							{
								//Instantiate the plugin
								if (Activator.CreateInstance(pluginType) is IPlugin plugin)
								{
									// The plugin is kept in PluginList even if Register throws.
									// The error is only logged.
									PluginList.Add(plugin);
									try
									{
										plugin.Register(pluginHost: this);
									}
									catch (Exception ex)
									{
										Result(EnumLogLevel.ERROR, ex.Message, ex);
									}
								}
							}
						}
					}

					RalsalioDevice selectedDevice = GiveSelectedDevice();

					if (selectedDevice != null)
					{
						// Group names here are compared with literal strings. For this device kind
						// the "Video Settings" group is reported under the audio group label.
						if(selectedDevice.IsRalsalioWaveXP && groupHeader == "Video Settings")
						{							
							Log(EnumLogLevel.INFO, $"{UI.Resources.MBTBUI.LOAD_SUCCESSFULL};{UI.Resources.MBTBUI.GROUP_BUTTON_AUDIO}"); 
						}
						else
						{							
							Log(EnumLogLevel.INFO, $"{UI.Resources.MBTBUI.LOAD_SUCCESSFULL};{groupHeader}"); 
						}
					}					
					else
					{
						Log(EnumLogLevel.INFO, $"{UI.Resources.MBTBUI.LOAD_SUCCESSFULL};{groupHeader}"); 				
					}
				}
			}
		}
	}		
}
