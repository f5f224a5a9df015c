using System.Configuration;

namespace JALREVEX.Plugins.ControllerFeedbackTabFeature
{
    /// <summary>
    /// This static class implements Configuration Values.
    /// </summary>
    public static class ConfigurationValues
    {
        /// <summary>
        /// Private readonly variables of type integer to store configuration values. 
        /// </summary>
        private static readonly int mKeypadPassthruTimeoutStart;
        private static readonly int mKeypadPassthruTimeoutEnd;
        private static readonly int mIPPortStart;
        private static readonly int mIPPortEnd;
        private static readonly int mIPTimeoutStart;
        private static readonly int mIPTimeoutEnd;
        private static readonly int mReplyTimeoutStart;
        private static readonly int mReplyTimeoutEnd;
        private static readonly int mCustomPulseStart;
        private static readonly int mCustomPulseEnd;
        private static readonly int mWiegandTimeoutMA5GStart;
        private static readonly int mWiegandTimeoutMA5GEnd;

        /// <summary>
        /// This static constructor assigns values to static fields.
        /// </summary>
        static ConfigurationValues()
        {
            //Values for varius configurations obtained from config files within bin folder
            int.TryParse(ConfigurationManager.AppSettings["KeypadPassThruStart"], out mKeypadPassthruTimeoutStart);
            // Each setting is read with int.TryParse, so a missing, empty or non-numeric key, or
            // one outside the int range, never throws here; the field is left at 0 instead. A bad
            // config entry therefore shows up later as a range of 0 rather than as a startup
            // error.
            int.TryParse(ConfigurationManager.AppSettings["KeypadPassThruEnd"], out mKeypadPassthruTimeoutEnd);
            // Start and End pairs are read on their own, and nothing here checks that Start is not
            // greater than End. A config with IPPortStart 9000 and IPPortEnd 80 is kept as given.
            int.TryParse(ConfigurationManager.AppSettings["IPPortStart"], out mIPPortStart);
            int.TryParse(ConfigurationManager.AppSettings["IPPortEnd"], out mIPPortEnd);
            int.TryParse(ConfigurationManager.AppSettings["IPTimeoutStart"], out mIPTimeoutStart);
            int.TryParse(ConfigurationManager.AppSettings["IPTimeoutEnd"], out mIPTimeoutEnd);
            int.TryParse(ConfigurationManager.AppSettings["ReplyTimeoutStart"], out mReplyTimeoutStart);
            int.TryParse(ConfigurationManager.AppSettings["ReplyTimeoutEnd"], out mReplyTimeoutEnd);
            int.TryParse(ConfigurationManager.AppSettings["CustomPulseStart"], out mCustomPulseStart);
            int.TryParse(ConfigurationManager.AppSettings["CustomPulseEnd"], out mCustomPulseEnd);
            // All fields are assigned once, when the class is first touched, so edits to the
            // config file after that are not seen until the process restarts.
            int.TryParse(ConfigurationManager.AppSettings["WiegandTimeoutMA5GStart"], out mWiegandTimeoutMA5GStart);
            int.TryParse(ConfigurationManager.AppSettings["WiegandTimeoutMA5GEnd"], out mWiegandTimeoutMA5GEnd);
        }

        /// <summary>
        /// Getter property for mKeypadPassthruTimeoutStart.
        /// </summary>
        public static string KeypadPassthruTimeoutStart
        { 
            get
            { 
                // The values are exposed as strings, formatted with the current culture's int
                // conversion. A parse failure shows as "0", which cannot be told apart from a
                // setting that really is 0.
                return mKeypadPassthruTimeoutStart.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mKeypadPassthruTimeoutEnd.
        /// </summary>
        public static string KeypadPassthruTimeoutEnd 
        {  
            get
            {
                return mKeypadPassthruTimeoutEnd.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mIPPortStart.
        /// </summary>
        public static string IPPortStart 
        {
            get
            { 
                return mIPPortStart.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mIPPortEnd.
        /// </summary>
        public static string IPPortEnd 
        {  
            get
            { 
                return mIPPortEnd.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mIPTimeoutStart.
        /// </summary>
        public static string IPTimeoutStart 
        { 
            get
            { 
                return mIPTimeoutStart.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mIPTimeoutEnd.
        /// </summary>
        public static string IPTimeoutEnd           
        { 
            get
            { 
                return mIPTimeoutEnd.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mReplyTimeoutStart.
        /// </summary>
        public static string ReplyTimeoutStart      
        { 
            get
            { 
                return mReplyTimeoutStart.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mReplyTimeoutEnd.
        /// </summary>
        public static string ReplyTimeoutEnd        
        { 
            get
            { 
                return mReplyTimeoutEnd.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mCustomPulseStart.
        /// </summary>
        public static string CustomPulseStart       
        { 
            get
            { 
                return mCustomPulseStart.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mCustomPulseEnd.
        /// </summary>
        public static string CustomPulseEnd         
        { 
            get
            { 
                return mCustomPulseEnd.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mWiegandTimeoutMA5GStart.
        /// </summary>
        public static string WiegandTimeoutMA5GStart
        { 
            get
            { 
                return mWiegandTimeoutMA5GStart.ToString(); 
            }
        }

        /// <summary>
        /// Getter property for mWiegandTimeoutMA5GEnd.
        /// </summary>
        public static string WiegandTimeoutMA5GEnd  
        { 
            get
            { 
                return mWiegandTimeoutMA5GEnd.ToString(); 
            }
        }
    }
}
