using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// This interface provides a live capture output.
/// </summary>
[Guid("2C9A00D6-B189-4A52-A991-C5844B66779C")]
[ComVisible(true)]
public interface IVerificationResult : IDisposable {
	
	/// <summary>
	/// This function returns the status of the bio verification.
	/// </summary>
	/// <returns>Status enumeration value</returns>
	[DispId(MaciApplication.dispid_base + 0)] BiometricStatus GetStatus();

	/// <summary>
	/// This function returns the score of the bio verification.
	/// </summary>
	/// <returns>Score</returns>
	[DispId(MaciApplication.dispid_base + 1)] uint GetMatchingScore();
	
}
}
