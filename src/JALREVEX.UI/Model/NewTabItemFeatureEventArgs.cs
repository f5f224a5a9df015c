using System;
using System.Windows.Controls;

namespace JALREVEX.UI.Model
{
    /// <summary>
    /// EventArgs for TabItem feature event
    /// This will be used to add a new tab item
    /// </summary>
    public class NewTabItemFeatureEventArgs : EventArgs
    {
        /// <summary>
        /// The tab item to be added, exactly as passed to the constructor; it is never replaced
        /// afterwards.
        /// </summary>
        public TabItem TabItem { get; }

        /// <summary>
        /// Initializes a new instance of the NewTabItemFeatureEventArgs class with the specific TabItem
        /// </summary>
        /// <param name="tabItem">the new tab item</param>
        public NewTabItemFeatureEventArgs(TabItem tabItem)
        {
            TabItem = tabItem;
        }
    }
}
