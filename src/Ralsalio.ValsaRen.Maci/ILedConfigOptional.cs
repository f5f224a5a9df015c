/*
 * Declares optional LED settings for COM callers: on and off durations in milliseconds, on and off
 * colours, and a timer in seconds. Each is a read-write property paired with its own Is...Set
 * query, and there is a parameterless Reset.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    /// <summary>
    /// Unlike the neighbouring interfaces, it does not extend IDisposable, so a variable of this
    /// type cannot go in a using statement without a cast.
    /// </summary>
    [Guid("2556b5d1-f80a-4106-8053-12e13aa98439")]
    [ComVisible(true)]
    public interface ILedConfigOptional {
        [DispId(1610743808)]
        void Reset();
        [DispId(1610743809)]
        uint LedOnDurationMilliseconds {
            get;
            set;
        }
        [DispId(1610743810)]
        bool IsLedOnDurationMillisecondsSet();
        [DispId(1610743811)]
        uint LedOffDurationMilliseconds {
            get;
            set;
        }
        [DispId(1610743812)]
        bool IsLedOffDurationMillisecondsSet();
        [DispId(1610743813)]
        MmiLedColor LedOnColor {
            get;
            set;
        }
        [DispId(1610743814)]
        bool IsLedOnColorSet();
        [DispId(1610743815)]
        MmiLedColor LedOffColor {
            get;
            set;
        }
        [DispId(1610743816)]
        bool IsLedOffColorSet();
        [DispId(1610743817)]
        uint LedTimerSeconds {
            get;
            set;
        }
        [DispId(1610743818)]
        bool IsLedTimerSecondsSet();
    }
}
