/*
 * Disposable collection of CardProfile objects, visible to COM, with add, remove, clear, count and
 * membership operations.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [GuidAttribute("8D8AD3D0-F86C-4DE2-BD03-85F680B778CB"), ComVisibleAttribute(true)]
    public interface ICardProfileSet: IDisposable
    {
        [DispId(1610743808+0)]
        void Add (CardProfile profile);

        [DispId(1610743808+1)]
        bool Remove (CardProfile profile);

        [DispId(1610743808+2)]
        void Clear();

        /// <summary>
        /// Count is a method that returns uint rather than a property, so the size can never be
        /// negative.
        /// </summary>
        [DispId(1610743808+3)]
        uint Count();

        [DispId(1610743808+4)]
        bool Contains (CardProfile profile);
    }
}
