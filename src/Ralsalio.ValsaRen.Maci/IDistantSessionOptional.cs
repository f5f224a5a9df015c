/*
 * Declares an optional holder for one DistantSessionMessage, reached through get and set methods
 * rather than a property, with an IsSessionMessageSet query and a Reset.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("04C0EA17-2AD3-4EE3-976E-4544E02314C4")]
    [ComVisible(true)]
    public interface IDistantSessionOptional: IDisposable {
        [DispId(1610743808)]
        void Reset();
        [DispId(1610743809)]
        void SetSessionMessage(DistantSessionMessage message);
        [DispId(1610743810)]
        DistantSessionMessage GetSessionMessage();
        [DispId(1610743811)]
        bool IsSessionMessageSet();
    }
}
