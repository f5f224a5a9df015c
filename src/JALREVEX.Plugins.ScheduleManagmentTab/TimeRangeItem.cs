/*
 * Holds one start/stop pair of time strings, used in XML import and export and as a bindable item
 * that raises change notifications.
 */
namespace JALREVEX.Plugins.ScheduleManagmentTab
{
    using JALREVEX.Common.Infrastructure;

    public class TimeRangeItem : BaseEntity
    {
        /// <summary>
        /// Start time
        /// </summary>
        private string mStart;

        /// <summary>
        /// Stop time
        /// </summary>
        private string mStop;

        /// <summary>
        /// Gets or sets start time
        /// </summary>
        public string Start
        {
            get
            {
                return this.mStart;
            }

            set
            {
                // Assigning an equal value returns early, so no notification is raised.
                if (value == this.mStart)
                {
                    return;
                }

                this.mStart = value;
                this.NotifyPropertyChange("Start");
            }
        }

        /// <summary>
        /// Gets or sets stop time
        /// </summary>
        public string Stop
        {
            get
            {
                return this.mStop;
            }

            set
            {
                if (value == this.mStop)
                {
                    return;
                }

                this.mStop = value;
                this.NotifyPropertyChange("Stop");
            }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this type.
        /// </summary>
        public TimeRangeItem()
        {
        }

        /// <summary>
        /// The fields are set directly, so building an item this way raises no change
        /// notifications.
        /// </summary>
        public TimeRangeItem(string start, string stop)
        {
            this.mStart = start;
            this.mStop = stop;
        }
    }
}
