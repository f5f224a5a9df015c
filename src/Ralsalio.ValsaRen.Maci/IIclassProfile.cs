/*
 * Declares the COM-visible iClass card profile: page offset, book number, book layout and
 * diversification algorithm, each with a setter, a getter and an Is...Set query. It also has a raw
 * byte data block and a Reset, and extends ICardProfile.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("4DE900C2-603F-4DD7-8001-04E432BA0B8A")]
    [ComVisible(true)]
    public interface IIclassProfile: ICardProfile, IDisposable {
        [DispId(1610743808)]
        void SetPageOffset(uint page_offset);
        [DispId(1610743809)]
        uint GetPageOffset();
        /// <summary>
        /// The Is...Set queries and Reset carry DispIds numbered after the data accessors, so
        /// declaration order and id order differ. Dispatch callers bind by id, not by position.
        /// </summary>
        [DispId(1610743818)]
        bool IsPageOffsetSet();
        [DispId(1610743810)]
        void SetBookNumber(uint book_number);
        [DispId(1610743811)]
        uint GetBookNumber();
        [DispId(1610743819)]
        bool IsBookNumberSet();
        [DispId(1610743812)]
        void SetBookLayout(uint book_layout);
        [DispId(1610743813)]
        uint GetBookLayout();
        [DispId(1610743820)]
        bool IsBookLayoutSet();
        [DispId(1610743814)]
        void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
        [DispId(1610743815)]
        ContactlessDiversifyAlgo GetDiversifyAlgo();
        [DispId(1610743821)]
        bool IsDiversifyAlgoSet();
        [DispId(1610743816)]
        void SetData(byte[] data);
        [DispId(1610743817)]
        byte[] GetData();
        [DispId(1610743822)]
        void Reset();
    }
}
