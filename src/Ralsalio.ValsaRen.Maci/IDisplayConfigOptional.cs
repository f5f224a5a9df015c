/*
 * Declares an optional display configuration for COM callers: a display state and a timeout, each
 * a read-write property, together with bool queries and a parameterless Reset.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("796C1CF2-4E09-4EA0-A47D-2D0725CF8CE2")]
    [ComVisible(true)]
    public interface IDisplayConfigOptional: IDisposable {
        [DispId(1610743808)]
        void Reset();
        [DispId(1610743809)]
        MmiDisplayState DisplayState {
            get;
            set;
        }
        [DispId(1610743810)]
        bool IsDisplayStateSet();
        [DispId(1610743811)]
        uint DisplayTimeout {
            get;
            set;
        }
        [DispId(1610743812)]
        bool IsMessageTimeoutSet();
    }
}
