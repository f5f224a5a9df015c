/*
 * Pairs a plugin type name with its list of exported entries, with a change notice on each setter.
 * It is shaped for XML serialization under an explicitly set type name.
 */
using System.Collections.Generic;

namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    /// <summary>
    /// XmlSerializer writes and reads this type under the name given here rather than the class's
    /// own spelling.
    /// </summary>
    [System.Xml.Serialization.XmlType("KeyValueTypeXMLEntity")]
    public class KeyValueTypeXMLEnity : JALREVEX.Common.Infrastructure.BaseEntity
    {
        #region PluginType

        private string mPluginType;
        public string PluginType
        {
            get { return mPluginType; }
            set
            {
                if (value == mPluginType)
                    return;
                mPluginType = value;
                NotifyPropertyChange("PluginType");
            }
        }
        #endregion

        #region ExportXmlItems

        private List<JALREVEX.Interfaces.ExportXMLCommonEntity> mExportXmlItems;
        public List<JALREVEX.Interfaces.ExportXMLCommonEntity> ExportXmlItems
        {
            get { return mExportXmlItems; }
            set
            {
                // Only a different list instance raises the notice; entries added to the current
                // list raise none.
                if (value == mExportXmlItems)
                    return;
                mExportXmlItems = value;
                NotifyPropertyChange("ExportXmlItems");
            }
        }
        #endregion
    }
}
