namespace Ralsalio.BioToolbox.RalsalioBioDevice.Interfaces
{
    public enum CaptureImageSource
    {
        CAMERA,
        /// <summary>
        /// Passing SCREEN makes captureScreen grab the display rather than the camera, so callers
        /// can check isScreenCapturePossible first.
        /// </summary>
        SCREEN
    }

    public enum CaptureImageType
    {
        JPEG,
        BMP,
        PNG
    }

    /// <summary>
    /// Each capture call should be preceded by its matching isXxxPossible check, because both
    /// checks report whether the device is available.
    /// </summary>
    public interface IMiscDevice
    {
        /// <summary>
        /// determines wether touchscreen calibration is possible
        /// </summary>
        /// <returns>
        /// true if device is available
        /// </returns>
        bool isTouchscreenCalibrationPossible();

        /// <summary>
        /// calibrates the last clicked touchscreen position
        /// </summary>
        void calibrateTouchscreen();

        /// <summary>
        /// determines wether capture screen is possible.
        /// </summary>
        /// <returns>
        /// true if device is available.
        /// </returns>
        bool isScreenCapturePossible();

        /// <summary>
        ///  method capacity to capture screen.
        /// </summary>
        /// <param name="source">
        /// source of image.
        /// </param>
        /// <param name="format">
        /// expected image format. If format is not supported, a
        /// engine exception will be raised.
        /// </param>
        /// <param name="image_binary">
        /// returns binary array of captured image.
        /// </param>
        void captureScreen(CaptureImageSource source, CaptureImageType format, out byte[] image_binary);
    }
}
