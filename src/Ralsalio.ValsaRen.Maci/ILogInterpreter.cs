/*
 * Declares access to retrieved logs. It has a general LogIterator and iterators named for
 * authentication and identification entries. It also has serialisers returning raw binary objects,
 * text in a chosen TextLogFormat, or XML bytes.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("1AD4E973-5891-4CDB-8D7B-404144DED744")]
    [ComVisible(true)]
    public interface ILogInterpreter: IDisposable {
        [DispId(1610743808)]
        LogIterator AuthenticationIterator();
        [DispId(1610743809)]
        object[] GetLogAsRawBinary();
        [DispId(1610743810)]
        LogIterator IdentificationIterator();
        [DispId(1610743811)]
        LogIterator Iterator();
        [DispId(1610743812)]
        byte[] SerializeAsText(TextLogFormat format_version);
        [DispId(1610743813)]
        byte[] SerializeAsXml();
    }
}
