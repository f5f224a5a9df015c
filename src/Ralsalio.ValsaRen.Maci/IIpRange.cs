/*
 * Declares a start and an end IP address as strings, each with separate getters and setters.
 * Nothing here parses them or requires the start to come before the end.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("449B34B3-7677-4539-AF33-3AC693F7C939")]
    [ComVisible(true)]
    public interface IIpRange: IDisposable {
        [DispId(1610743808)]
        string GetEndIp();
        [DispId(1610743809)]
        string GetStartIp();
        [DispId(1610743810)]
        void SetEndIp(string value);
        [DispId(1610743811)]
        void SetStartIp(string value);
    }
}
