/*
 * Adapts plain delegates to the handler types the native layer calls back into. Each handler class
 * stores one delegate at construction and overrides its single On*Event method to pass the
 * arguments straight to it. The CommitEvent and BiometryEvent delegate types are declared here
 * with COM Guids. Each delegate runs on the thread that makes the callback, and an exception it
 * throws propagates out of the override.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("CC102E36-876F-5BD9-95C9-BDDCE11BC8A4")]
public delegate void CommitEvent(CommitMessage message);

[Guid("5D3792A9-A74A-5D3F-BE3A-A6D5B7AC4F16")]
public delegate void BiometryEvent(BiometryMessage message);

// The handlers below forward the events of the SDK to a delegate; the Set*Callback methods of
// Terminal, BioManager and UsbConnectionParameters register them.

public class CommitEventHandler : ICommitEventHandler {
  private readonly CommitEvent action;
  /// <summary>
  /// The action is not checked for null; a null action throws NullReferenceException only when the
  /// first event arrives.
  /// </summary>
  public CommitEventHandler(CommitEvent action) { this.action = action; }
  public override void OnCommitEvent(CommitMessage message) { action(message); }
}

public class ProgressEventHandler : IProgressEventHandler {
  private readonly ProgressEvent action;
  public ProgressEventHandler(ProgressEvent action) { this.action = action; }
  public override void OnProgressEvent(ProgressMessage message) { action(message); }
}

public class TlsKeylogEventHandler : ITlsKeylogEventHandler {
  private readonly TlsKeylogEvent action;
  public TlsKeylogEventHandler(TlsKeylogEvent action) { this.action = action; }
  public override void OnTlsKeylogEvent(string keylog) { action(keylog); }
}

public class UsbEventHandler : IUsbEventHandler {
  private readonly UsbEvent action;
  public UsbEventHandler(UsbEvent action) { this.action = action; }
  public override void OnUsbEvent(UsbDeviceEvent usb_event) { action(usb_event); }
}

public class SystemEventHandler : ISystemEventHandler {
  private readonly SystemEvent action;
  public SystemEventHandler(SystemEvent action) { this.action = action; }
  public override void OnSystemEvent(UsbSystemEvent system_event) { action(system_event); }
}

public class BiometryEventHandler : IBiometryEventHandler {
  private readonly BiometryEvent action;
  public BiometryEventHandler(BiometryEvent action) { this.action = action; }
  public override void OnBiometryEvent(BiometryMessage message) { action(message); }
}

public class EnrollmentEventHandler : IEnrollmentEventHandler {
  private readonly EnrollmentEvent action;
  public EnrollmentEventHandler(EnrollmentEvent action) { this.action = action; }
  /// <summary>
  /// Both indexes are passed through as received, with no range check.
  /// </summary>
  public override void OnEnrollmentEvent(int finger_index, int capture_index) { action(finger_index, capture_index); }
}

public class FingerEventHandler : IFingerEventHandler {
  private readonly FingerEvent action;
  public FingerEventHandler(FingerEvent action) { this.action = action; }
  public override void OnFingerEvent(FingerEventStatus finger_event) { action(finger_event); }
}

public class ImageEventHandler : IImageEventHandler {
  private readonly ImageEvent action;
  public ImageEventHandler(ImageEvent action) { this.action = action; }
  /// <summary>
  /// Passes VectorTools.ToArray(buffer) to the delegate instead of the ByteVector itself. The
  /// remaining image parameters keep their order, with width and height each followed by its
  /// resolution.
  /// </summary>
  public override void OnImageEvent(ByteVector buffer, int width, int horizontal_resolution, int height, int vertical_resolution, ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel) {
    action(VectorTools.ToArray(buffer), width, horizontal_resolution, height, vertical_resolution, compression_algorithm, bits_per_pixel);
  }
}

public class QualityEventHandler : IQualityEventHandler {
  private readonly QualityEvent action;
  public QualityEventHandler(QualityEvent action) { this.action = action; }
  /// <summary>
  /// The quality value is forwarded as a raw int.
  /// </summary>
  public override void OnQualityEvent(int quality_event) { action(quality_event); }
}

}
