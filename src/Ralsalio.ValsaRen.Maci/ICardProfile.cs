/*
 * Disposable card profile visible to COM. It exposes its CardProfileType, its read data as an
 * untyped object array, and an IsEqual comparison against a concrete CardProfile.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [GuidAttribute("DE079B3E-19B5-46A6-9C67-79848F48643C"), ComVisibleAttribute(true)]
    public interface ICardProfile: IDisposable
    {
        [DispId(1610743808+0)]
        CardProfileType GetProfileType();

        [DispId(1610743808+1)]
        object[] GetReadData();

        [DispId(1610743808+2)]
        bool IsEqual (CardProfile card_profile);
    }

}
