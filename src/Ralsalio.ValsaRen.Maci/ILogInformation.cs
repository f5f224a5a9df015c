/*
 * Declares the common base that IMa2gLogInformation extends, exposing only a TerminalClass value.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("B0FC9BAB-1C2E-4FEC-89F3-F1538579CEE9")]
    [ComVisible(true)]
    public interface ILogInformation: IDisposable {
        [DispId(1610743808)]
        TerminalClass GetLogInformationType();
    }
}
