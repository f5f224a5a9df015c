using JALREVEX.PluginLoader;
using JALREVEX.UI.Controller;
using JALREVEX.UI.Properties;
using JALREVEX.UI.Resources;
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace JALREVEX.UI
{
    /// <summary>
    /// Logique d'interaction pour App.xaml
    /// </summary>
    public partial class App : Application
    {
        private static MainWindow app;
        private System.Resources.ResourceManager mResourceManager;

        #region Application

        /// <summary>
        /// Handles the Startup event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="StartupEventArgs" /> instance containing the event data.</param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // This runs first so that the window and the GROUP_BUTTON lookup below pick up the
            // saved UI culture.
            Application_ChooseLanguage();

            JALREVEXController controller = new JALREVEXController();

            app = new MainWindow(controller);
            ITelbeTixObserver observer = app;

            AppDomain currentDomain = AppDomain.CurrentDomain;
            // HandleException logs through the window, so these handlers are attached only after
            // app is assigned.
            currentDomain.AssemblyResolve += LoadFromArchitectureFolder;
            currentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Dispatcher.UnhandledException += Dispatcher_UnhandledException;

            Dispatcher.CurrentDispatcher.UnhandledException += CurrentDispatcher_UnhandledException;

            Core core = new Core(controller, observer);

            // The base name comes from app.config. A missing key yields null, which the
            // constructor rejects.
            mResourceManager = new ResourceManager(ConfigurationManager.AppSettings["ApplicationResourceFileName"], Assembly.GetExecutingAssembly());

            app.LoadTabsByGroupHeader(mResourceManager.GetString("GROUP_BUTTON"));

            app.InitializeComponent();
            app.Show();
        }

        #endregion Application

        #region Methods

        #region AssamblyManagement

        /// <summary>
        /// Loads from architecture folder.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="ResolveEventArgs" /> instance containing the event data.</param>
        /// <returns></returns>
        /// <exception cref="FileLoadException"></exception>
        public static Assembly LoadFromArchitectureFolder(object sender, ResolveEventArgs args)
        {
            string folderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // IntPtr.Size is 4 or 8 bytes here, so archi is 32 or 64 for the running process, not
            // the OS. Any other value leaves the search in the application folder itself.
            int archi = IntPtr.Size * 8;
            switch (archi)
            {
                case 32:
                    folderPath = Path.Combine(folderPath, "x86");
                    break;

                case 64:
                    folderPath = Path.Combine(folderPath, "x64");
                    break;
            }

            string assemblyPath = Path.Combine(folderPath, $"{new AssemblyName(args.Name).Name}.dll");
            if (File.Exists(assemblyPath))
            {
                try
                {
                    return Assembly.LoadFrom(assemblyPath);
                }
                catch
                {
                    HandleException(new FileLoadException(MBTBUI.LOAD_DEPENDENCY_ERROR + " " + Path.GetFileNameWithoutExtension(assemblyPath)));
                }
            }
            // Returning null tells the runtime this handler cannot supply the assembly. The load
            // then fails normally unless another handler resolves it.
            return null;
        }

        #endregion AssamblyManagement

        #region Error Handling

        /// <summary>
        /// Handles the UnhandledException event of the Dispatcher control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DispatcherUnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Errors thrown by reflection calls arrive wrapped. Only one level is unwrapped so the
            // log shows the real cause.
            if (e.Exception is TargetInvocationException)
            {
                HandleException(e.Exception.InnerException);
            }
            else
            {
                HandleException(e.Exception);
            }
            // Marking it handled keeps the application running instead of shutting it down.
            e.Handled = true;
        }

        /// <summary>
        /// Releases the resources.
        /// </summary>
        private void ReleaseResources()
        {
            try
            {
                app = null;
            }
            catch { }
        }

        #endregion Error Handling

        /// <summary>
        /// Chooses the language to use in the Application.
        /// </summary>
        private void Application_ChooseLanguage()
        {
            if (Settings.Default.FIRST_RUN)
            {
                // Upgrade copies values saved by a previous version. LANGUAGE is then overwritten
                // with the current OS UI culture, and saving clears FIRST_RUN so this runs once
                // per settings store.
                Settings.Default.Upgrade();
                Settings.Default.FIRST_RUN = false;
                Settings.Default.LANGUAGE = CultureInfo.CurrentUICulture;
                Settings.Default.Save();
            }

            // We set the UI culture globally for the Application
            Thread.CurrentThread.CurrentUICulture = Settings.Default.LANGUAGE;
        }

        /// <summary>
        /// Handles the UnhandledException event of the CurrentDomain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="UnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Non-Exception objects thrown from other languages are ignored. This event only logs,
            // and the process still terminates.
            if (e.ExceptionObject is Exception)
            {
                HandleException(e.ExceptionObject as Exception);
            }
        }

        /// <summary>
        /// Handles the UnhandledException event of the CurrentDispatcher control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DispatcherUnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private static void CurrentDispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (e.Exception is TargetInvocationException)
            {
                HandleException(e.Exception.InnerException);
            }
            else
            {
                HandleException(e.Exception);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="e">The e.</param>
        private static void HandleException(Exception e)
        {
            app.LogError(EnumLogLevel.ERROR, e.Message + "\n" + e.StackTrace, null);
        }

        #endregion Methods
    }
}
