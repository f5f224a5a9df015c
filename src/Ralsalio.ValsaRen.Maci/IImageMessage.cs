/*
 * Declares read-only image metadata for biometry messages: size, resolutions, compression, bit
 * depth, biometry id, consolidation status, colour space, image category and a reference-image
 * flag. It extends IBiometryMessage, and IFingerImageMessage builds on it.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("7927AA1E-C0DA-11EA-BC8B-3BF5BC153328")]
    [ComVisible(true)]
    public interface IImageMessage: IBiometryMessage, IDisposable {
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
        BioDataIdentifier BiometryId {
            get;
        }
        [DispId(1610743815)]
        ConsolidationStatus ConsolidationStatus {
            get;
        }
        /// <summary>
        /// ColorSpace is declared before IsReferenceImage but has the higher id, and ImageCategory
        /// jumps further on. Dispatch clients use the ids, so keep them fixed.
        /// </summary>
        [DispId(1610743817)]
        ColorSpace ColorSpace {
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
