namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Collections.Generic;

    /// <summary>
    /// Contains all the Custom Wiegand Format Information.
    /// </summary>
    [Serializable]
    [KnownType(typeof(CustomWiegandInfo))]
    public class BaseWiegandInfo
    {
        public BaseWiegandInfo()
        {
        }

        /// <summary>
        /// Gets or sets the ID for Custom Wiegand Format Entity.
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Gets or sets the Name for Custom Wiegand Format Entity.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Contains all the Custom Wiegand Format Information.
    /// </summary>
    [Serializable]
    public class CustomWiegandInfo : BaseWiegandInfo
    {
        /// <summary>
        /// Access Control unit's maximum availability of Slots.
        /// </summary>
        public const uint MaximumSlotNo = 7;

        /// <summary>
        /// Maximum Wiegand Format length allowed for Custom Wiegand Format Entity
        /// </summary>
        public const uint MaximumCustomWiegandLength = 512;

        /// <summary>
        /// Initializes a new instance of the CustomWiegandInfo class.
        /// </summary>
        public CustomWiegandInfo()
        {
            // Created here so WiegandID is never null after construction; UserFields and
            // ParityFields stay null until assigned.
            WiegandID = new CustomWiegandID();
        }

        /// <summary>
        /// Gets or sets the length for Custom Wiegand.
        /// </summary>
        public uint Length { get; set; }

        /// <summary>
        /// Gets or sets the CustomWiegandID.
        /// </summary>
        public CustomWiegandID WiegandID { get; set; }

        /// <summary>
        /// Gets or sets the User Fields for Custom Wiegand.
        /// </summary>
        public List<UserField> UserFields { get; set; }

        /// <summary>
        ///  Gets or sets the Parity Fields for Custom Wiegand.
        /// </summary>
        public List<ParityField> ParityFields { get; set; }
    }

    /// <summary>
    /// Describe the valid ranges of value can be supplied to the a method.
    /// </summary>
    public struct Range
    {
        /// <summary>
        /// The minimum value.
        /// </summary>
        public uint Minimum { get; set; }

        /// <summary>
        /// The maximum value.
        /// </summary>
        public uint Maximum { get; set; }
    }

    /// <summary>
    /// Exception thrown when there is invalid wiegand related information
    /// </summary>
    public class WiegandException : System.Exception
    {
        #region Private Fields

        /// <summary>
        /// Detail of this exception.
        /// </summary>
        private WiegandError m_reason;

        /// <summary>
        /// The buffer for the Message property.
        /// </summary>
        private StringBuilder m_buffer;

        /// <summary>
        /// Valid range for the parameter.
        /// </summary>
        private Range m_validRange;

        /// <summary>
        /// Additional info about exception
        /// </summary>
        private object m_detail;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="WiegandException"/>.
        /// </summary>
        /// <param name="reason">The reason for the exception.</param>
        /// <param name="message">Message of the exception.</param>
        public WiegandException(WiegandError reason, string message)
            : base(message)
        {
            // ValidRange stays at its default, with both bounds 0, when this constructor is used.
            m_reason = reason;
        }

        /// <summary>
        /// Creates a new instance of <see cref="WiegandException"/>.
        /// </summary>
        /// <param name="reason">The reason for the exception.</param>
        /// <param name="detail">Additional info about exception</param>
        /// <param name="message">Message of the exception.</param>
        public WiegandException(WiegandError reason, Object detail, string message)
            : base(message)
        {
            m_detail = detail;
            m_reason = reason;
        }

        /// <summary>
        /// Creates a new instance of <see cref="WiegandException"/>.
        /// </summary>
        /// <param name="reason">The reason for the exception.</param>
        /// <param name="message">Message of the exception.</param>
        public WiegandException(WiegandError reason, Range validRange, string message)
            : base(message)
        {
            m_reason = reason;
            m_validRange = validRange;
        }

        /// <summary>
        /// Creates a new instance of <see cref="WiegandException"/>.
        /// </summary>
        /// <param name="reason">The reason for the exception.</param>
        /// <param name="detail">Additional info about exception</param>
        /// <param name="message">Message of the exception.</param>
        public WiegandException(WiegandError reason, Range validRange, Object detail, string message)
            : base(message)
        {
            m_detail = detail;
            m_reason = reason;
            m_validRange = validRange;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the valid range as <see cref="Range"/> for the parameter causing the exception.
        /// </summary>
        public Range ValidRange
        {
            get
            {
                return m_validRange;
            }
        }

        /// <summary>
        /// Gets the error <code>Reason</code>.
        /// </summary>
        public WiegandError Reason
        {
            get
            {
                return m_reason;
            }
        }

        /// <summary>
        /// Gets the error <code>Detail</code> said to be his additional info.
        /// </summary>
        public Object Detail
        {
            get
            {
                return m_detail;
            }
        }

        /// <summary>
        /// Gets the exception Message
        /// </summary>
        public override string Message
        {
            get
            {
                // The buffer is reused: it is cleared and refilled from base.Message each time, so
                // the result always equals the base message.
                if (m_buffer == null)
                {
                    m_buffer = new StringBuilder(200);
                }
                else
                {
                    // Clearing before appending stops repeated reads from piling up copies of the
                    // text.
                    m_buffer.Remove(0, m_buffer.Length);
                }

                m_buffer.Append(base.Message);
                return m_buffer.ToString();
            }
        }

        #endregion Public Properties
    }
}
