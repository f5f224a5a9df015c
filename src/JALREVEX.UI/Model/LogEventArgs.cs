/*
 * Copies a log4net event's message, time and level into strings fixed at construction, for log
 * handlers to read.
 */
using System;
using log4net.Core;

namespace JALREVEX.UI.Model
{
    /// <summary>
    /// EventArgs for Logger Event
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(LoggingEvent loggingEvent)
        {
            mData = loggingEvent.MessageObject.ToString();
            // Keeps only the time of day, in the current culture's long time pattern; the date is
            // dropped.
            mTimeStamp = loggingEvent.TimeStamp.ToLongTimeString();
            mLevel = loggingEvent.Level.ToString();
        }

        public string Data { get { return mData; } }
        public string TimeStamp { get { return mTimeStamp; } }
        public string Level { get { return mLevel; } }

        private string mData;
        private string mTimeStamp;
        private string mLevel;
    }
}
