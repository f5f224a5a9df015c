/*
 * Disposable read-only view of a message, visible to COM: the message type, index, format code and
 * data bytes are all getter-only properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [GuidAttribute("B90FA246-CEBD-440E-AC4F-3551B25E67B4"), ComVisibleAttribute(true)]
    public interface IBiometryMessage: IDisposable
    {
        [DispId(1610743808+0)]
        BiometryMessageType MessageType
        {
            get;
        }

        [DispId(1610743808 + 1)]
        int Index
        {
            get;
        }

        [DispId(1610743808 + 2)]
        int Format
        {
            get;
        }

        [DispId(1610743808 + 3)]
        byte[] Data
        {
            get;
        }

        /// <summary>
        /// IsEqual takes the concrete BiometryMessage class, not this interface, so callers must
        /// pass that type.
        /// </summary>
        [DispId(1610743808+4)]
        bool IsEqual (BiometryMessage rhs);
    }
}
