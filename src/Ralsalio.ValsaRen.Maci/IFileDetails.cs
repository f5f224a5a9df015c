/*
 * Declares a COM-visible file description with a name, a file type and raw byte data, each set and
 * read through separate methods. GetFileDetailsType has no matching setter and reports a
 * TerminalClass.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("41EF9886-2297-47FD-81DE-23866A68F891")]
    [ComVisible(true)]
    public interface IFileDetails: IDisposable {
        [DispId(1610743808)]
        byte[] GetData();
        [DispId(1610743809)]
        TerminalClass GetFileDetailsType();
        [DispId(1610743810)]
        string GetName();
        [DispId(1610743811)]
        FileType GetFileType();
        [DispId(1610743812)]
        void SetData(byte[] value);
        [DispId(1610743813)]
        void SetName(string value);
        [DispId(1610743814)]
        void SetFileType(FileType value);
    }
}
