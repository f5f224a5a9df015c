namespace Ralsalio.ValsaRen.Maci {

using System;

/// <summary>
/// Base of the errors the terminal SDK raises; the native side hands them over through
/// maci_dotnet_nativePINVOKE.SWIGPendingException.
/// </summary>
public class MaciException : ApplicationException {
  public MaciException(string message) : base(message) {
  }

  public MaciException(string message, Exception innerException) : base(message, innerException) {
  }
}

/// <summary>
/// An argument the SDK refused.
/// </summary>
public class MaciArgumentException : MaciException {
  public MaciArgumentException(string message) : base(message) {
  }
}

/// <summary>
/// The terminal answered with an error status, read with GetErrorCode.
/// </summary>
public class TerminalException : MaciException {
  private readonly StatusValue error_code;

  public TerminalException(string message, StatusValue error_code) : base(message) {
    this.error_code = error_code;
  }

  public StatusValue GetErrorCode() {
    return error_code;
  }
}

/// <summary>
/// The terminal could not be reached, or the link to it failed.
/// </summary>
public class CommunicationException : MaciException {
  public CommunicationException(string message) : base(message) {
  }

  public CommunicationException(string message, Exception innerException) : base(message, innerException) {
  }
}

/// <summary>
/// The terminal did not answer within the timeout.
/// </summary>
public class CommunicationTimeoutException : CommunicationException {
  public CommunicationTimeoutException(string message) : base(message) {
  }
}

/// <summary>
/// The SDK holds no valid licence for this host.
/// </summary>
public class LicenceException : MaciException {
  public LicenceException(string message) : base(message) {
  }
}

}
