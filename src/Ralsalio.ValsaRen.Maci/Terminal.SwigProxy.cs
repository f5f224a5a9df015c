/*
 * Exposes a native terminal object to managed and COM callers. Each instance holds a native
 * pointer in swigCPtr and a flag saying whether it must free that object, and every public method
 * forwards that pointer, plus marshalled arguments, to a matching maci_dotnet_nativePINVOKE entry
 * point. After each native call the method checks SWIGPendingException.Pending and rethrows the
 * stored exception, so a native failure becomes a managed exception before any result is returned.
 * Results that are native objects come back in new proxies created with ownership true, so the
 * caller's proxy must free them. Dispose, whether called directly or from the finalizer, deletes
 * the native terminal only while this instance still owns it.
 */
namespace Ralsalio.ValsaRen.Maci {
  using System;
  using System.Runtime.InteropServices;

  [ComVisibleAttribute(true)]
  [ComDefaultInterfaceAttribute(typeof(ITerminal))]
  [ClassInterfaceAttribute(ClassInterfaceType.None)]
  [GuidAttribute("1DF0CEF4-898D-43F4-B8AE-3F4EF221092D")]
  [ProgIdAttribute("MACI.Terminal")]
  public partial class Terminal : ITerminal, IDisposable {
    /// <summary>
    /// Pairs the native pointer with this wrapper; HandleRef keeps the wrapper from being collected
    /// while a native call that received it is still running. A zero handle means the wrapper was
    /// disposed, released or built around a null pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True while this instance is responsible for deleting the native terminal; it is cleared
    /// before delete_Terminal and by swigRelease, so the native object is freed at most once
    /// through this wrapper.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it, and
    /// both public constructors pass true.
    /// </summary>
    internal Terminal(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the pointer without changing ownership; a null wrapper becomes a zero-pointer
    /// HandleRef, so the native side receives a null pointer instead of the managed code throwing
    /// here.
    /// </summary>
    internal static HandleRef getCPtr(Terminal obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands the native object to a caller that will take ownership of it, such as the copying
    /// constructor below, and leaves obj unusable afterwards.
    /// </summary>
    internal static HandleRef swigRelease(Terminal obj) {
      if (obj != null) {
        // A wrapper that does not own its native object has nothing it may give away, so the
        // release is refused instead of letting two owners later delete the same pointer.
        if (!obj.swigCMemOwn)
          throw new ApplicationException("Cannot release ownership as memory is not owned");
        // The pointer is copied before Dispose, and the owner flag is cleared first, so Dispose
        // only zeroes the handle without deleting the native object; the returned HandleRef still
        // carries the original pointer.
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        // A null wrapper releases nothing and yields a zero pointer.
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization; it frees
    /// the native object through the same path.
    /// </summary>
    ~Terminal() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // The native object has just been freed, so the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Locking on this makes the check, the flag change and the handle reset one step, so two
      // concurrent Dispose calls cannot both reach delete_Terminal.
      lock(this) {
        // A zero handle means the wrapper is already disposed or released, so a repeated Dispose
        // does nothing.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is dropped before the native delete so that a later Dispose sees the
            // wrapper as non-owning even if the handle reset below were never reached.
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_Terminal(swigCPtr);
          }
          // The handle is zeroed even when the wrapper did not own the object, so later calls pass
          // a null pointer rather than one this wrapper no longer controls.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Creates a new native terminal that this wrapper owns; if native creation recorded an error,
    /// it is thrown only after the wrapper has been constructed around the returned pointer.
    /// </summary>
    public Terminal() : this(maci_dotnet_nativePINVOKE.new_Terminal__SWIG_0(), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Copies from arg0 by first calling swigRelease on it, which disposes arg0 and passes its
    /// pointer to new_Terminal__SWIG_1. arg0 must own its native object or an ApplicationException
    /// is thrown, a null arg0 sends a zero pointer, and afterwards arg0 holds a zero handle.
    /// </summary>
    public Terminal(Terminal arg0) : this(maci_dotnet_nativePINVOKE.new_Terminal__SWIG_1(Terminal.swigRelease(arg0)), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each enum getter casts the native int directly to the enum with no range check, so a value
    /// the enum does not name still comes back as that number.
    /// </summary>
    public TerminalType GetTerminalType() {
      int ret = maci_dotnet_nativePINVOKE.Terminal_GetTerminalType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (TerminalType)ret;
    }

    public PlatformType GetPlatformType() {
      int ret = maci_dotnet_nativePINVOKE.Terminal_GetPlatformType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (PlatformType)ret;
    }

    public KeyboardType GetKeyboardType() {
      int ret = maci_dotnet_nativePINVOKE.Terminal_GetKeyboardType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (KeyboardType)ret;
    }

    public ReaderType GetReaderType() {
      int ret = maci_dotnet_nativePINVOKE.Terminal_GetReaderType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (ReaderType)ret;
    }

    public ScreenType GetScreenType() {
      int ret = maci_dotnet_nativePINVOKE.Terminal_GetScreenType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (ScreenType)ret;
    }

    public BuzzerType GetBuzzerType() {
      int ret = maci_dotnet_nativePINVOKE.Terminal_GetBuzzerType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (BuzzerType)ret;
    }

    /// <summary>
    /// String getters return the marshalled native string unchanged and perform no caching, so each
    /// call queries the native terminal again.
    /// </summary>
    public string GetSerialNumber() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetSerialNumber(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetExtendedSerialNumber() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetExtendedSerialNumber(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetEmbeddedMaciVersion() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetEmbeddedMaciVersion(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetContactlessVersion() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetContactlessVersion(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioSensorProductInfo() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorProductInfo(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioSensorSensorInfo() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorSensorInfo(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioSensorSoftwareInfo() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorSoftwareInfo(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioSensorVersionInfo() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorVersionInfo(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioApplicationName() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioApplicationName(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioApplicationVersion() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioApplicationVersion(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetBioApplicationComment() {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioApplicationComment(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Numeric getters return the native uint unchanged; any units or limits they express are
    /// defined natively, not here.
    /// </summary>
    public uint GetMinorFirmwareVersion() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetMinorFirmwareVersion(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetMajorFirmwareVersion() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetMajorFirmwareVersion(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetReceiptBufferSize() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetReceiptBufferSize(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetSendBufferSize() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetSendBufferSize(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetDatabaseCount() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetDatabaseCount(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetMaxNumberOfUsersPerBase() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetMaxNumberOfUsersPerBase(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned vector wraps a native collection that the new proxy owns and frees when
    /// disposed; each call produces a separate collection.
    /// </summary>
    public StringVector GetDescriptors() {
      StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Terminal_GetDescriptors(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TerminalPeripheralVector GetPeripherals() {
      TerminalPeripheralVector ret = new TerminalPeripheralVector(maci_dotnet_nativePINVOKE.Terminal_GetPeripherals(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The descriptor name is passed through unchanged, and the result is whatever string the
    /// native lookup returns.
    /// </summary>
    public string GetDescriptorValue(string descriptor) {
      string ret = maci_dotnet_nativePINVOKE.Terminal_GetDescriptorValue(swigCPtr, descriptor);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// parameters goes by pointer through getCPtr, so its ownership stays with the caller and a
    /// null value becomes a zero pointer. The protocol enum is sent as its int value.
    /// </summary>
    public void Connect(ConnectionParameters parameters, ApplicationProtocol application) {
      maci_dotnet_nativePINVOKE.Terminal_Connect(swigCPtr, ConnectionParameters.getCPtr(parameters), (int)application);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes the same arguments as Connect and differs only in the native entry point it calls.
    /// </summary>
    public void FastConnect(ConnectionParameters parameters, ApplicationProtocol application) {
      maci_dotnet_nativePINVOKE.Terminal_FastConnect(swigCPtr, ConnectionParameters.getCPtr(parameters), (int)application);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends the raw command bytes and wraps the native reply in a new ByteVector owned by the
    /// caller; the input vector is not consumed.
    /// </summary>
    public ByteVector SendCommand(ByteVector command) {
      ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Terminal_SendCommand(swigCPtr, ByteVector.getCPtr(command)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each Create method asks the native terminal for a new helper object and wraps it in a proxy
    /// that owns it, so every call yields a separate instance for the caller to dispose.
    /// </summary>
    public ConfigProxy CreateConfigProxy() {
      ConfigProxy ret = new ConfigProxy(maci_dotnet_nativePINVOKE.Terminal_CreateConfigProxy(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// db_id is forwarded as is; no range check against GetDatabaseCount happens in this code.
    /// </summary>
    public DatabaseProxy CreateDatabaseProxy(uint db_id) {
      DatabaseProxy ret = new DatabaseProxy(maci_dotnet_nativePINVOKE.Terminal_CreateDatabaseProxy(swigCPtr, db_id), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public UserInterface CreateUserInterface() {
      UserInterface ret = new UserInterface(maci_dotnet_nativePINVOKE.Terminal_CreateUserInterface(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ExternalLinks CreateExternalLinks() {
      ExternalLinks ret = new ExternalLinks(maci_dotnet_nativePINVOKE.Terminal_CreateExternalLinks(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// file_name is passed as a managed string and marshalled by the native entry point.
    /// </summary>
    public UserLogProxy CreateUserLogProxy(string file_name) {
      UserLogProxy ret = new UserLogProxy(maci_dotnet_nativePINVOKE.Terminal_CreateUserLogProxy(swigCPtr, file_name), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// card_detection_timeout is forwarded unchanged; its unit is not fixed by this code.
    /// </summary>
    public Encoder CreateCardEncoder(uint card_detection_timeout) {
      Encoder ret = new Encoder(maci_dotnet_nativePINVOKE.Terminal_CreateCardEncoder(swigCPtr, card_detection_timeout), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public LogProxy CreateLogProxy() {
      LogProxy ret = new LogProxy(maci_dotnet_nativePINVOKE.Terminal_CreateLogProxy(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public BioManager CreateBioManager() {
      BioManager ret = new BioManager(maci_dotnet_nativePINVOKE.Terminal_CreateBioManager(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public KeyManagementSystem CreateKeyManagementSystem() {
      KeyManagementSystem ret = new KeyManagementSystem(maci_dotnet_nativePINVOKE.Terminal_CreateKeyManagementSystem(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ScheduleManager CreateScheduleManager() {
      ScheduleManager ret = new ScheduleManager(maci_dotnet_nativePINVOKE.Terminal_CreateScheduleManager(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the echo buffer and returns the terminal's answer as a new owned ByteVector.
    /// </summary>
    public ByteVector Ping(ByteVector echo) {
      ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Terminal_Ping(swigCPtr, ByteVector.getCPtr(echo)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes the vector form of the settings; the array form used through ITerminal converts into
    /// this one.
    /// </summary>
    public void FactoryReset(FactoryResetSettingsVector settings) {
      maci_dotnet_nativePINVOKE.Terminal_FactoryReset(swigCPtr, FactoryResetSettingsVector.getCPtr(settings));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// keep_ethernet is forwarded as a bool; what it preserves is decided natively.
    /// </summary>
    public void HardReset(bool keep_ethernet) {
      maci_dotnet_nativePINVOKE.Terminal_HardReset(swigCPtr, keep_ethernet);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reboot() {
      maci_dotnet_nativePINVOKE.Terminal_Reboot(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void OpenDistantSession() {
      maci_dotnet_nativePINVOKE.Terminal_OpenDistantSession(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void CloseDistantSession() {
      maci_dotnet_nativePINVOKE.Terminal_CloseDistantSession(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The session state travels as its int value and optional_param as a pointer, with null
    /// becoming a zero pointer; the returned status is owned by the caller.
    /// </summary>
    public DistantSessionStatus ManageDistantSession(DistantSessionState session_state, DistantSessionOptional optional_param) {
      DistantSessionStatus ret = new DistantSessionStatus(maci_dotnet_nativePINVOKE.Terminal_ManageDistantSession(swigCPtr, (int)session_state, DistantSessionOptional.getCPtr(optional_param)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reads back the timeout held by the native terminal; SetTimeoutInMs writes it, and both use
    /// the same uint value with no conversion.
    /// </summary>
    public uint GetTimeoutInMs() {
      uint ret = maci_dotnet_nativePINVOKE.Terminal_GetTimeoutInMs(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTimeoutInMs(uint timeout) {
      maci_dotnet_nativePINVOKE.Terminal_SetTimeoutInMs(swigCPtr, timeout);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public StringVector GetDiskContent(string disk_name) {
      StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Terminal_GetDiskContent(swigCPtr, disk_name), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The firmware image goes by pointer, file_format as its int value; the StatusSet result is
    /// owned by the caller.
    /// </summary>
    public StatusSet UpdateSoftware(ByteVector binary_update, FirmwareFileFormat file_format, bool is_reboot_required) {
      StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.Terminal_UpdateSoftware(swigCPtr, ByteVector.getCPtr(binary_update), (int)file_format, is_reboot_required), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns nothing; any version data it fetches stays on the native side and is not surfaced by
    /// this method.
    /// </summary>
    public void RetrieveVersion() {
      maci_dotnet_nativePINVOKE.Terminal_RetrieveVersion(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the category list as a native-owned JobcodeCategoryVector; the overload with a
    /// UnsignedIntVector below filters by the indexes it is given.
    /// </summary>
    public JobcodeCategoryVector RetrieveJobcodeCategoriesIndexes() {
      JobcodeCategoryVector ret = new JobcodeCategoryVector(maci_dotnet_nativePINVOKE.Terminal_RetrieveJobcodeCategoriesIndexes(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public JobcodeCategoryVector RetrieveJobcodeCategories(UnsignedIntVector value) {
      JobcodeCategoryVector ret = new JobcodeCategoryVector(maci_dotnet_nativePINVOKE.Terminal_RetrieveJobcodeCategories(swigCPtr, UnsignedIntVector.getCPtr(value)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void AddJobcodeCategories(JobcodeCategoryVector value) {
      maci_dotnet_nativePINVOKE.Terminal_AddJobcodeCategories(swigCPtr, JobcodeCategoryVector.getCPtr(value));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void EraseJobcodeCategories() {
      maci_dotnet_nativePINVOKE.Terminal_EraseJobcodeCategories(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unlike AddJobcodeCategories, removal reports its outcome through an owned StatusSet rather
    /// than only through an exception.
    /// </summary>
    public StatusSet RemoveJobcodeCategories(UnsignedIntVector value) {
      StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.Terminal_RemoveJobcodeCategories(swigCPtr, UnsignedIntVector.getCPtr(value)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// user_id and job_code go to the native check, and its bool comes back unchanged.
    /// </summary>
    public bool CheckUserInJobcode(string user_id, uint job_code) {
      bool ret = maci_dotnet_nativePINVOKE.Terminal_CheckUserInJobcode(swigCPtr, user_id, job_code);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void UploadFile(FileDetails value) {
      maci_dotnet_nativePINVOKE.Terminal_UploadFile(swigCPtr, FileDetails.getCPtr(value));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The result is built through InstantiateConcreteFileDetailsObject with ownership true instead
    /// of a direct constructor, so the concrete wrapper type is chosen there from the native
    /// pointer.
    /// </summary>
    public FileDetails DownloadFile(FileDetails value) {
      FileDetails ret = maci_dotnet_nativePINVOKE.InstantiateConcreteFileDetailsObject(maci_dotnet_nativePINVOKE.Terminal_DownloadFile(swigCPtr, FileDetails.getCPtr(value)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// reboot_on_success is forwarded as a bool, and the commit result is wrapped in a
    /// CommitMessage owned by the caller.
    /// </summary>
    public CommitMessage CommitFile(FileDetails reference, bool reboot_on_success) {
      CommitMessage ret = new CommitMessage(maci_dotnet_nativePINVOKE.Terminal_CommitFile(swigCPtr, FileDetails.getCPtr(reference), reboot_on_success), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void CancelFile(FileDetails reference) {
      maci_dotnet_nativePINVOKE.Terminal_CancelFile(swigCPtr, FileDetails.getCPtr(reference));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void DeleteFile(FileDetails value) {
      maci_dotnet_nativePINVOKE.Terminal_DeleteFile(swigCPtr, FileDetails.getCPtr(value));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The file type enum goes as its int value; the returned vector of file details is owned by
    /// the caller.
    /// </summary>
    public FileDetailsPtrVector RetrieveAvailableFiles(FileType value) {
      FileDetailsPtrVector ret = new FileDetailsPtrVector(maci_dotnet_nativePINVOKE.Terminal_RetrieveAvailableFiles(swigCPtr, (int)value), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Calls the native overload that takes no profile; the overload below adds ssl_profile and
    /// otherwise behaves the same.
    /// </summary>
    public Status LoadSSLCertificates(string terminal_certificate_path, string host_ca_path) {
      Status ret = new Status(maci_dotnet_nativePINVOKE.Terminal_LoadSSLCertificates__SWIG_0(swigCPtr, terminal_certificate_path, host_ca_path), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status LoadSSLCertificates(string terminal_certificate_path, string host_ca_path, uint ssl_profile) {
      Status ret = new Status(maci_dotnet_nativePINVOKE.Terminal_LoadSSLCertificates__SWIG_1(swigCPtr, terminal_certificate_path, host_ca_path, ssl_profile), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a new owned copy wrapper; changing it has no effect until it is passed back to
    /// SetTerminalSecurityState.
    /// </summary>
    public TerminalSecurityState GetTerminalSecurityState() {
      TerminalSecurityState ret = new TerminalSecurityState(maci_dotnet_nativePINVOKE.Terminal_GetTerminalSecurityState(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTerminalSecurityState(TerminalSecurityState value) {
      maci_dotnet_nativePINVOKE.Terminal_SetTerminalSecurityState(swigCPtr, TerminalSecurityState.getCPtr(value));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends the challenge by pointer and returns the terminal's response as a new owned
    /// AuthenticityParameters.
    /// </summary>
    public AuthenticityParameters AuthenticateTerminal(AuthenticityParameters challenge) {
      AuthenticityParameters ret = new AuthenticityParameters(maci_dotnet_nativePINVOKE.Terminal_AuthenticateTerminal(swigCPtr, AuthenticityParameters.getCPtr(challenge)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards an id and a payload buffer, returning the native reply bytes as a new owned
    /// ByteVector.
    /// </summary>
    public ByteVector SpecialRequest(uint id, ByteVector data) {
      ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Terminal_SpecialRequest(swigCPtr, id, ByteVector.getCPtr(data)), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void CancelOperation() {
      maci_dotnet_nativePINVOKE.Terminal_CancelOperation(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the license list as an owned StringVector; AddLicenses below takes raw license
    /// bytes.
    /// </summary>
    public StringVector GetLicenses() {
      StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Terminal_GetLicenses(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void AddLicenses(ByteVector license_data) {
      maci_dotnet_nativePINVOKE.Terminal_AddLicenses(swigCPtr, ByteVector.getCPtr(license_data));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only the handler's native pointer crosses over, and HandleRef keeps the handler alive only
    /// during this call, so the caller must keep a reference as long as the native side may call
    /// back; the setters in the other half of the class store it in a field for that reason.
    /// </summary>
    public void SetCommitListener(ICommitEventHandler cb_ptr) {
      maci_dotnet_nativePINVOKE.Terminal_SetCommitListener(swigCPtr, ICommitEventHandler.getCPtr(cb_ptr));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetProgressListener(IProgressEventHandler cb_ptr) {
      maci_dotnet_nativePINVOKE.Terminal_SetProgressListener(swigCPtr, IProgressEventHandler.getCPtr(cb_ptr));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetTlsKeylogListener(ITlsKeylogEventHandler cb_ptr) {
      maci_dotnet_nativePINVOKE.Terminal_SetTlsKeylogListener(swigCPtr, ITlsKeylogEventHandler.getCPtr(cb_ptr));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
