/*
 * Declares card encoder operations for COM callers. Erase, write and read each take a
 * CardProfileSet, and ReadCard returns a single CardProfile. RetrieveCardInformation takes no
 * input, and ProcessSpecialCard is chosen by a SpecialCardType value.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("2AE286B9-9A6E-4EF8-BF07-5925C9021A20")]
    [ComVisible(true)]
    public interface IEncoder: IDisposable {
        [DispId(1610743808)]
        void EraseCard(CardProfileSet card_to_erase);
        [DispId(1610743809)]
        void WriteCard(CardProfileSet card_to_write);
        [DispId(1610743810)]
        CardProfile ReadCard(CardProfileSet card_to_read);
        [DispId(1610743811)]
        CardInformation RetrieveCardInformation();
        [DispId(1610743812)]
        void ProcessSpecialCard(SpecialCardType card_type);
    }
}
