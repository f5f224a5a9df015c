/*
 * Declares a titled category with a numeric id and an array of uint codes, each read and replaced
 * through separate Get and Set methods. The codes are set as a whole array, not added one by one.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("CAAE140B-746F-4AA1-8E1C-D6B07F46791D")]
    [ComVisible(true)]
    public interface IJobcodeCategory: IDisposable {
        [DispId(1610743808)]
        uint[] GetCodes();
        [DispId(1610743809)]
        uint GetId();
        [DispId(1610743810)]
        string GetTitle();
        [DispId(1610743811)]
        void SetCodes(uint[] value);
        [DispId(1610743812)]
        void SetId(uint value);
        [DispId(1610743813)]
        void SetTitle(string value);
    }
}
