/*
 * Declares optional text styling for COM callers: background colour, text colour and font size as
 * uint properties, each paired with its own Is...Set query, plus a parameterless Reset. Nothing
 * here fixes units or a colour encoding for these values.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("5AFD0A8C-FCD0-4B47-B37C-E5A241DE2BE5")]
    [ComVisible(true)]
    public interface IDisplayTextOptional: IDisposable {
        [DispId(1610743808)]
        void Reset();
        [DispId(1610743809)]
        uint BackgroundColor {
            get;
            set;
        }
        [DispId(1610743810)]
        bool IsBackgroundColorSet();
        [DispId(1610743811)]
        uint TextColor {
            get;
            set;
        }
        [DispId(1610743812)]
        bool IsTextColorSet();
        [DispId(1610743813)]
        uint FontSize {
            get;
            set;
        }
        [DispId(1610743814)]
        bool IsFontSizeSet();
    }
}
