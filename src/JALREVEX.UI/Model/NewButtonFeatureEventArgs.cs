using JALREVEX.PluginLoader;
using System;
using System.Windows.Data;
using System.Windows.Media.Effects;

namespace JALREVEX.UI.Model
{
    /// <summary>
    /// EventArgs for Button event
    /// </summary>
    public class NewButtonFeatureEventArgs : EventArgs
    {
        /// <summary>
        /// Gets feature name
        /// </summary>
        public string FeatureName { get; }

        /// <summary>
        /// Gets TabName for current feature
        /// </summary>
        public string TabName { get; }

        /// <summary>
        /// Gets the IsEnabled binding
        /// </summary>
        public Binding IsEnabledBinding { get; }

        /// <summary>
        /// Initializes a new instance of the NewButtonFeatureEventArgs class with the specific feature name and tab name
        /// </summary>
        /// <param name="featureName">the new feature name</param>
        /// <param name="tabName">the new tab name</param>
        /// <param name="isEnabledBinding">the new IsEnabled binding to use</param>
        public NewButtonFeatureEventArgs(string featureName, string tabName, Binding isEnabledBinding)
        {
            // The arguments are stored as given, with no null checks, so a handler may receive a
            // null name, tab or binding.
            FeatureName = featureName;
            TabName = tabName;
            IsEnabledBinding = isEnabledBinding;
        }
    }
}
