/*
 * Rolls a plugin's list of per-key comparison rows up into one status for the whole plugin, and
 * raises change notices so bound views can refresh. EntityStatus is not stored: it is recomputed
 * from CompareXMLKeyValueItems on every read. Because of that, both setters also raise a notice
 * for EntityStatus. The same enum serves both the per-key status in CompareXMLKeyValueEntity and
 * the rolled-up status here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    public enum EntityStatus
    {
        /// <summary>
        /// For a single key, the device has a value but the file's value is null or empty.
        /// </summary>
        VALUENOTINFILE,
        /// <summary>
        /// For a single key, the file has a value but the device's value is null or empty.
        /// </summary>
        VALUENOTINDEVICE,
        CHANGE,
        NOCHANGE,
        VALUENOTFOUNDINBOTH
    }

    public class CommonCompareEntity : JALREVEX.Common.Infrastructure.BaseEntity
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
                NotifyPropertyChange("EntityStatus");
                
            }
        }
        #endregion

        #region CompareXMLKeyValueItems

        private List<CompareXMLKeyValueEntity> mCompareXMLKeyValueItems;
        public List<CompareXMLKeyValueEntity> CompareXMLKeyValueItems
        {
            get { return mCompareXMLKeyValueItems; }
            set
            {
                // This is a reference comparison, so only assigning a different list instance
                // raises the notices; adding to or editing the current list raises none.
                if (value == mCompareXMLKeyValueItems)
                    return;
                mCompareXMLKeyValueItems = value;
                NotifyPropertyChange("CompareXMLKeyValueItems");
                NotifyPropertyChange("EntityStatus");
            }
        }
        #endregion

        #region change status

        /// <summary>
        /// Worked example: three items with statuses NOCHANGE, VALUENOTINFILE and VALUENOTINFILE
        /// give notfoundFileValueCount 2 of 3, so neither all-match branch applies and CHANGE is
        /// returned.
        /// </summary>
        public EntityStatus EntityStatus
        {
            get
            {
                // Returning early here also keeps the all-match checks below from matching zero
                // against a total of zero.
                if (this.CompareXMLKeyValueItems == null || this.CompareXMLKeyValueItems.Count == 0)
                    return EntityStatus.VALUENOTFOUNDINBOTH;

                int changeCount = this.CompareXMLKeyValueItems.Count(c => c.EntityStatus == EntityStatus.CHANGE);
                int notfoundFileValueCount = this.CompareXMLKeyValueItems.Count(c => c.EntityStatus == EntityStatus.VALUENOTINFILE);
                int notfoundInDeviceValueCount = this.CompareXMLKeyValueItems.Count(c => c.EntityStatus == EntityStatus.VALUENOTINDEVICE);
                int totalItemsCount = this.CompareXMLKeyValueItems.Count;

                // The order matters: a list mixing VALUENOTINFILE and VALUENOTINDEVICE items
                // matches neither all-match branch and yields CHANGE. Items that are
                // VALUENOTFOUNDINBOTH count only toward the total, so a list made up only of them
                // yields NOCHANGE.
                if (notfoundFileValueCount == totalItemsCount)
                    return EntityStatus.VALUENOTINFILE;
                else if (notfoundInDeviceValueCount == totalItemsCount)
                    return EntityStatus.VALUENOTINDEVICE;
                else if (changeCount > 0 || notfoundFileValueCount > 0 || notfoundInDeviceValueCount > 0)
                    return EntityStatus.CHANGE;
                else
                    return EntityStatus.NOCHANGE;
            }
        }
        #endregion
    }
}
