/*
 * Declares a fingerprint image message for COM callers. It inherits IImageMessage and redeclares
 * most of its read-only image members under the same DispIds, with FingerId in place of BiometryId
 * and without ColorSpace.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    /// <summary>
    /// Because these members repeat names from IImageMessage, they hide the inherited ones for code
    /// typed as this interface. A single public implementation with matching signatures satisfies
    /// both interfaces.
    /// </summary>
    [Guid("A34BC291-4DF4-41A2-84FB-D3DAC166C006")]
    [ComVisible(true)]
    public interface IFingerImageMessage: IImageMessage, IBiometryMessage, IDisposable {
        [DispId(1610743808)]
        int Width {
            get;
        }
        [DispId(1610743809)]
        int Height {
            get;
        }
        [DispId(1610743810)]
        int HorizontalResolution {
            get;
        }
        [DispId(1610743811)]
        int VerticalResolution {
            get;
        }
        [DispId(1610743812)]
        ImageCompressionAlgorithm CompressionAlgorithm {
            get;
        }
        [DispId(1610743813)]
        int BitDepth {
            get;
        }
        [DispId(1610743814)]
        BioDataIdentifier FingerId {
            get;
        }
        [DispId(1610743815)]
        ConsolidationStatus ConsolidationStatus {
            get;
        }
        [DispId(1610743816)]
        bool IsReferenceImage();
        [DispId(1610743824)]
        BioImageCategory ImageCategory {
            get;
        }
    }
}
