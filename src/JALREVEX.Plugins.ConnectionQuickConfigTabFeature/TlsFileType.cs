/*
 * Names three TLS file kinds; None, valued zero, is the default.
 */
namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    internal enum TlsFileType
    {
        None,
        TlsProfileFile,
        LegacyTlsFiles
    }
}
