/*
 * Holds event settings for the diagnostics comparison: a plain export item that pairs an event
 * name with its key/value entries, and a bindable entity whose name setter raises a change
 * notification only when the value actually differs.
 */
#region Using Directives
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
#endregion

#region Class Definiations
namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    #region EventSettingXMLExportItem

    public class EventSettingXMLExportItem
    {
        #region Properties
        public string EventName { get; set; }
        public List<ExportXMLCommonEntity> EventsKeyValueItems { get; set; }
        #endregion
    } 

    #endregion

    #region EventCommonCompareEntity

    public class EventCommonCompareEntity : BaseEntity
    {
        #region variables
        private string mEventName;
        #endregion

        #region Properties		
        public string EventName
        {
            get { return mEventName; }
            set
            {
                // Skipping equal values avoids a notification when a binding writes back the same
                // name.
                if (value == mEventName)
                    return;

                mEventName = value;
                NotifyPropertyChange("EventName");
            }
        }
        #endregion
    }
    #endregion
}
#endregion
