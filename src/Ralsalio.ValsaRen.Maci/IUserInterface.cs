using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to the user interface.
/// </summary>
[Guid("DDA41B3B-B383-4299-AA6D-28CCF2737F1D")]
[ComVisible(true)]
public interface IUserInterface : IDisposable {

	/// <summary>
	/// This function uploads the screen associated to the current profile in the terminal. 
	/// The screen is reinitialised, set according to the current profile, and the message supplied is displayed on the screen. 
	/// </summary>
	/// <param name="horizontal_pixel_offset">Horizontal displaying position of the message in pixels relative to the screen width.</param>
	/// <param name="vertical_pixel_offset">Vertical displaying position of the message in pixels relative to the screen height.</param>
	/// <param name="display_duration">Display duration in milliseconds</param>
	/// <param name="message">Message to display</param>
	[DispId(MaciApplication.dispid_base + 0)] void DisplayScreen(uint horizontal_pixel_offset, uint vertical_pixel_offset, uint display_duration, string message);

	/// <summary>
	/// This function uploads the text line associated to the entry mechanism associated to the current profile, and checks the time elapsed.
	/// For example, an MMI terminal without screen but with two LEDs, the display text embedded API will initialise the MMI LEDs regarding the current profile, 
	/// and then send the colours regarding the input message and the type of platform. 
	/// </summary>
	/// <param name="horizontal_pixel_offset">Horizontal displaying position of the message in pixels relative to the screen width.</param>
	/// <param name="vertical_pixel_offset">Vertical displaying position of the message in pixels relative to the screen height.</param>
	/// <param name="display_duration">Display duration in milliseconds</param>
	/// <param name="message">Message to display</param>
	/// <param name="opt_param">Device dependent options</param>
	[DispId(MaciApplication.dispid_base + 7)] void DisplayText(uint horizontal_pixel_offset, uint vertical_pixel_offset, uint display_duration, string message, DisplayTextOptional opt_param);

	/// <summary>
	/// This function displays a prompt line on the screen if supported, and waits until a key is pressed. If pressed, function returns its hexadecimal value as a string. 
	/// If the function does not timeout, MACI returns an error. Used for example by Ralsalio applications during enrolment. 
	/// </summary>
	/// <param name="prompt_line">Prompt line to display</param>
	/// <param name="timeout_in_sec">Timeout value in seconds</param>
	[DispId(MaciApplication.dispid_base + 1)] string ReadKey(string prompt_line, uint timeout_in_sec);

	/// <summary>
	/// This function successively erases language file in terminal memory.
	/// Does not unload in the terminal's memory the current file for the language. This action will need a hard reset to take effect.
	/// </summary>
	/// <param name="language">Language for erasing (supports wildcard "*" to erase all)</param>
	[DispId(MaciApplication.dispid_base + 2)] void EraseLanguageFile(string language);

	/// <summary>
	/// This function reads an existing language from the terminal.
	/// </summary>
	/// <param name="language">Language to read</param>
	/// <returns>Language file data</returns>
	[DispId(MaciApplication.dispid_base + 3)] byte[] ReadLanguageFile(string language);

	/// <summary>
	/// This function reads one of the existing languages set in the terminal. 
	/// The language code is a three letters abbreviation.
	/// </summary>
	/// <param name="sorted_file_number">Language sorted file number in the terminal (between 0 and 65535)</param>
	/// <returns>Language as 3 bytes string.</returns>
	[DispId(MaciApplication.dispid_base + 4)] string ReadLanguageName(uint sorted_file_number);

	/// <summary>
	/// This function uploads a language file to the device.
	/// </summary>
	/// <param name="language_file">Data array containing the language to update</param>
	[DispId(MaciApplication.dispid_base + 5)] void UploadLanguageFile(byte[] language_file);

	/// <summary>
	/// This function captures an image from the device.
	/// </summary>
	/// <param name="source">Front imager (only MA500)</param>
	/// <param name="format">Wanted image format</param>
	/// <returns>Data array representing the image, you're in charge of decoding it using the proper codec</returns>
	[DispId(MaciApplication.dispid_base + 6)] byte[] CaptureImage(ImagingDevice source, MimeImageFormat format);

	/// <summary>
	/// This function reads a keypad entry from the device.
	/// </summary>
	/// <param name="timeout_in_sec">Timeout in seconds</param>
	/// <param name="keyboard_type">Displayed keyboard type</param>
	/// <param name="opt_param">Optional display</param>
	/// <returns>KeypadInput</returns>
	[DispId(MaciApplication.dispid_base + 8)] KeypadInput ReadKeypad(uint timeout_in_sec, UserKeyboardType keyboard_type, ReadKeypadOptional opt_param);
}
}
