/*
 * Defines the error that WiegandValidator throws: a WiegandException carries a WiegandError
 * reason, an optional Range of allowed values and an optional Detail object for the field at
 * fault. Each of the four constructors sets a different subset of these. A Range that is not
 * supplied keeps its default of 0 to 0, and a Detail that is not supplied stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    //Define wiegand exceptions
    public struct Range
    {
        public uint Minimum
        {
            get;
            set;
        }
        public uint Maximum
        {
            get;
            set;
        }
    }
    public class WiegandException : Exception
    {
        WiegandError   m_reason;
        StringBuilder m_buffer;
        /// <summary>
        /// Range is a struct and so is never null; callers cannot tell an omitted range from a real
        /// 0 to 0 range.
        /// </summary>
        Range m_validRange;
        object m_detail;

        public WiegandException(WiegandError reason, string message)
            : base(message)
        {
            this.m_reason = reason;

        }

        public WiegandException(WiegandError reason, object detail, string message)
            : base(message)
        {
            this.m_detail = detail;
            this.m_reason = reason;
        }


        public WiegandException(WiegandError reason, Range  validRange, string message)
            : base(message)
        {
            this.m_reason = reason;
            this.m_validRange = validRange;

        }

        public WiegandException(WiegandError reason, Range validRange, object detail, string message)
            : base(message)
        {
            this.m_detail = detail;
            this.m_reason = reason;
            this.m_validRange = validRange;
        }

        public  Range ValidRange
        {
            get
            {
                return this.m_validRange;
            }
        }

        public WiegandError Reason
        {
            get
            {
                return this.m_reason;
            }
        }

        public object Detail
        {
            get
            {
                return this.m_detail;
            }
        }

        /// <summary>
        /// Each read rebuilds the text from base.Message in a reused buffer, so it returns the same
        /// text that was passed to the constructor.
        /// </summary>
        public override string Message
        {
            get
            {
                if (this.m_buffer == null)
                {
                    this.m_buffer = new StringBuilder(200);
                }
                else
                {
                    this.m_buffer.Remove(0, this.m_buffer.Length);
                }
                this.m_buffer.Append(base.Message);
                return this.m_buffer.ToString();
            }
        }

    }
}
