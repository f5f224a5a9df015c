/*
 * Describes a plugin offered for export by its name, full name and Type, as a bindable entity.
 * Each setter ignores a value equal to the current one. Otherwise it stores the value and raises a
 * change notification for that property alone, so bound views refresh only on real changes.
 */
#region Using Directives

using System;
using System.Resources;
using JALREVEX.Common.Display;
using JALREVEX.Device;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common.Infrastructure.Model;
using JALREVEX.Interfaces;
using Ralsalio.BioToolbox.RalsalioBioDevice.Interfaces;

#endregion

namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    public class ExportablePlugin : BaseEntity
    {
        #region variables
        private string mName;
        private string mFullName;
        private Type mPluginType;
        #endregion

        #region Properties		
        public string Name
        {
            get { return mName; }
            set 
            {
                if (value == mName)
                    return;
                                
                mName = value;
                NotifyPropertyChange("Name");
            }
		}

        public string FullName
        {
            get { return mFullName; }
            set
            {
                if (value == mFullName)
                    return;

                mFullName = value;
                NotifyPropertyChange("FullName");
            }
        }

        public Type PluginType
        {
            get { return mPluginType; }
            set
            {
                // Types are compared with Type equality, so assigning the same Type again raises
                // nothing.
                if (value == mPluginType)
                    return;

                mPluginType = value;
                NotifyPropertyChange("PluginType");
            }
        }
        #endregion
    } 
}
