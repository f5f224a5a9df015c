/*
 * Declares a single read-write string property, InputText, exposed to COM callers by its Guid and
 * DispId.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("E9B4A51E-E99B-4514-BF7E-BC1D6870540D")]
    [ComVisible(true)]
    public interface IKeypadInput: IDisposable {
        [DispId(1610743808)]
        string InputText {
            get;
            set;
        }
    }
}
