/*
 * Wraps native objects behind COM-visible managed classes and forwards every call through
 * maci_dotnet_nativePINVOKE. Each wrapper holds a HandleRef to its native object and a flag saying
 * whether it owns that object; only an owning wrapper deletes the native object when it is
 * disposed or finalized. Native calls are checked afterwards for a pending exception, which is
 * rethrown in place of the result. Objects handed back from native code, such as Parameter,
 * BioData, StringVector and StatusSet, are wrapped as owned, so the caller's wrapper frees them.
 * Record also gives COM clients array-based versions of its vector-returning members.
 */
namespace Ralsalio.ValsaRen.Maci
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM-visible iterator over native parameters; instances are made only inside the assembly
    /// from an existing native pointer. Call HasNext before each Next.
    /// </summary>
    [ComVisible(true)]
    [Guid("E77E00CF-193B-43BE-99C0-C06F55CDB115")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IParameterSetIterator))]
    [ProgId("MACI.ParameterSetIterator")]
    public class ParameterSetIterator : IParameterSetIterator, IDisposable
    {
        /// <summary>
        /// Building the HandleRef with this as its wrapper keeps the managed object reachable
        /// during a native call, so the finalizer cannot delete the native object in the middle of
        /// that call.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object; Dispose and swigRelease clear it
        /// before deleting or handing the pointer over, so the object is never deleted twice.
        /// </summary>
        protected bool swigCMemOwn;

        internal ParameterSetIterator(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Gives native calls the raw handle; a null wrapper becomes a zero handle rather than
        /// throwing, and native code decides what a null argument means.
        /// </summary>
        internal static HandleRef getCPtr(ParameterSetIterator obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Hands ownership of the native object to the caller. The flag is cleared before Dispose,
        /// so Dispose only zeroes the handle without deleting, and the pointer captured first is
        /// returned still valid. A wrapper that does not own its object throws, and null yields a
        /// zero handle.
        /// </summary>
        internal static HandleRef swigRelease(ParameterSetIterator obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Covers wrappers that are never disposed; an owned native object is then freed on the
        /// finalizer thread.
        /// </summary>
        ~ParameterSetIterator() {
            Dispose(false);
        }

        /// <summary>
        /// After this call the finalizer is suppressed, because the native object is already freed
        /// or released.
        /// </summary>
        public void Dispose() { // implements IDisposable.Dispose
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both paths do the same work, since disposing is not read. The lock keeps an explicit
        /// Dispose and a concurrent call from deleting the same object. Zeroing the handle makes
        /// later calls do nothing, so Dispose can be called repeatedly.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock(this) 
            {
                if (swigCPtr.Handle != IntPtr.Zero) 
                {
                    if (swigCMemOwn) 
                    {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_ParameterSetIterator(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
  
  /// <summary>
  /// The native error is checked only after the call returns, so a pending exception replaces the
  /// returned flag.
  /// </summary>
  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.ParameterSetIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Parameter Next() {
    // The returned Parameter is marked as owning its native object, so the caller should dispose
    // it. The wrapper is built before the pending-exception check.
    Parameter ret = new Parameter(maci_dotnet_nativePINVOKE.ParameterSetIterator_Next(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
}

  /// <summary>
  /// COM-visible read-only view of a native progress report, built only from native pointers inside
  /// the assembly. Progress and Total are read from native memory on every access.
  /// </summary>
  [ComVisible(true)]
  [Guid("207AC3E2-CC8B-477D-9B3E-E9D5C7DEB2CD")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IProgressMessage))]
  [ProgId("MACI.ProgressMessage")]
  public class ProgressMessage : IProgressMessage, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProgressMessage(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProgressMessage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(ProgressMessage obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~ProgressMessage() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_ProgressMessage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Unlike the other members, neither getter checks for a pending native exception.
    /// </summary>
    public uint Progress {
      get {
        return maci_dotnet_nativePINVOKE.ProgressMessage_Progress_get(swigCPtr);
      } 
    }

    public uint Total {
      get {
        return maci_dotnet_nativePINVOKE.ProgressMessage_Total_get(swigCPtr);
      } 
    }

  }

  /// <summary>
  /// COM-visible holder for three optional text lines. The public constructor creates and owns a
  /// new native object; there is no swigRelease, so ownership cannot be handed back to native code.
  /// </summary>
  [ComVisible(true)]
  [Guid("8A77937E-4489-4098-AAFD-7EB8E8DB005F")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IReadKeypadOptional))]
  [ProgId("MACI.ReadKeypadOptional")]
  public class ReadKeypadOptional : IReadKeypadOptional, IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Same role as swigCMemOwn in the other wrappers, but private, so subclasses cannot change it.
    /// </summary>
    private bool swigCMemOwnBase;
    
    /// <summary>
    /// The three properties give COM clients property syntax and route through the Get and Set
    /// methods, so they throw the same pending native exceptions.
    /// </summary>
    public string TextLine1 { get { return GetTextLine1(); } set { SetTextLine1(value); } }
    public string TextLine2 { get { return GetTextLine2(); } set { SetTextLine2(value); } }
    public string TextLine3 { get { return GetTextLine3(); } set { SetTextLine3(value); } }
    
    internal ReadKeypadOptional(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ReadKeypadOptional obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ReadKeypadOptional() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            maci_dotnet_nativePINVOKE.delete_ReadKeypadOptional(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The native object is allocated first and wrapped as owned, then a pending exception from
    /// that allocation is rethrown; the wrapper is then left for the finalizer.
    /// </summary>
    public ReadKeypadOptional() : this(maci_dotnet_nativePINVOKE.new_ReadKeypadOptional(), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reset acts on the native object; its effect on the text lines lives in native code.
    /// </summary>
    public void Reset() {
      maci_dotnet_nativePINVOKE.ReadKeypadOptional_Reset(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetTextLine1(string text_line_1) {
      maci_dotnet_nativePINVOKE.ReadKeypadOptional_SetTextLine1(swigCPtr, text_line_1);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetTextLine1() {
      string ret = maci_dotnet_nativePINVOKE.ReadKeypadOptional_GetTextLine1(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTextLine2(string text_color) {
      maci_dotnet_nativePINVOKE.ReadKeypadOptional_SetTextLine2(swigCPtr, text_color);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetTextLine2() {
      string ret = maci_dotnet_nativePINVOKE.ReadKeypadOptional_GetTextLine2(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTextLine3(string text_line_3) {
      maci_dotnet_nativePINVOKE.ReadKeypadOptional_SetTextLine3(swigCPtr, text_line_3);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetTextLine3() {
      string ret = maci_dotnet_nativePINVOKE.ReadKeypadOptional_GetTextLine3(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

    /// <summary>
    /// COM-visible record of biometric data and named user data fields. It can be created empty,
    /// with an identifier, or with an identifier and a duplicate-template setting, and the native
    /// object it creates is owned.
    /// </summary>
    [ComVisible(true)]
    [Guid("E18E199F-E009-4EE2-A5EF-65A7C77F2CB1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IRecord))]
    [ProgId("MACI.Record")]
    public class Record : IRecord, IDisposable
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// COM clients get a plain string array: the native StringVector is fetched and then copied
        /// by VectorTools.ToArray.
        /// </summary>
        string[] IRecord.GetUserDataNamesList()
        {
            return VectorTools.ToArray(GetUserDataNamesList());
        }

        /// <summary>
        /// Same conversion as the names list, returning the field's bytes as a managed array.
        /// </summary>
        byte[] IRecord.GetUserDataField(string name)
        {
            return VectorTools.ToArray(GetUserDataField(name));
        }

        /// <summary>
        /// The managed array is first wrapped in a ByteVector, because the native setter only
        /// accepts a vector handle.
        /// </summary>
        void IRecord.SetUserDataField(string name, byte[] value)
        {
            ByteVector VectorValue = new ByteVector(value);
            SetUserDataField(name, VectorValue);
        }

        internal Record(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(Record obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        internal static HandleRef swigRelease(Record obj)
        {
            if (obj != null)
            {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            }
            else
            {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        ~Record()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_Record(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        public Record() : this(maci_dotnet_nativePINVOKE.new_Record__SWIG_0(), true)
        {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public Record(string recordId) : this(maci_dotnet_nativePINVOKE.new_Record__SWIG_1(recordId), true)
        {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The enum is passed to native code as its int value; GetNoCheckOnTemplate casts it back,
        /// so native values outside the enum can still come back.
        /// </summary>
        public Record(string recordId, DuplicateTemplateDetection noCheckOnTemplate) : this(maci_dotnet_nativePINVOKE.new_Record__SWIG_2(recordId, (int)noCheckOnTemplate), true)
        {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetRecordId()
        {
            string ret = maci_dotnet_nativePINVOKE.Record_GetRecordId(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetRecordId(string recordId)
        {
            maci_dotnet_nativePINVOKE.Record_SetRecordId(swigCPtr, recordId);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public DuplicateTemplateDetection GetNoCheckOnTemplate()
        {
            DuplicateTemplateDetection ret = (DuplicateTemplateDetection)maci_dotnet_nativePINVOKE.Record_GetNoCheckOnTemplate(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetNoCheckOnTemplate(DuplicateTemplateDetection noCheck)
        {
            maci_dotnet_nativePINVOKE.Record_SetNoCheckOnTemplate(swigCPtr, (int)noCheck);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public uint GetBioDataListSize()
        {
            uint ret = maci_dotnet_nativePINVOKE.Record_GetBioDataListSize(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The BioData at index is returned wrapped as owned, so disposing it frees that native
        /// object; index checks happen in native code.
        /// </summary>
        public BioData GetBioData(uint index)
        {
            BioData ret = new BioData(maci_dotnet_nativePINVOKE.Record_GetBioData(swigCPtr, index), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void AddBioData(BioData bioData)
        {
            // A null bioData is passed as a zero handle through getCPtr.
            maci_dotnet_nativePINVOKE.Record_AddBioData(swigCPtr, BioData.getCPtr(bioData));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveBioData(uint index)
        {
            maci_dotnet_nativePINVOKE.Record_RemoveBioData(swigCPtr, index);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public StringVector GetUserDataNamesList()
        {
            // Each call returns a new owned vector, so the caller disposes it; the COM variant
            // copies it to an array.
            StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Record_GetUserDataNamesList(swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public ByteVector GetUserDataField(string name)
        {
            ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Record_GetUserDataField(swigCPtr, name), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetUserDataField(string name, ByteVector value)
        {
            // Only the vector's handle crosses to native code, so value must stay alive for the
            // length of the call; a null value becomes a zero handle.
            maci_dotnet_nativePINVOKE.Record_SetUserDataField(swigCPtr, name, ByteVector.getCPtr(value));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void DeleteUserDataField(string name)
        {
            maci_dotnet_nativePINVOKE.Record_DeleteUserDataField(swigCPtr, name);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Checks this record against format and returns a new owned StatusSet; a null format is
        /// sent as a zero handle.
        /// </summary>
        public StatusSet Check(DatabaseFormat format)
        {
            StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.Record_Check(swigCPtr, DatabaseFormat.getCPtr(format)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void ResetBioDataList()
        {
            maci_dotnet_nativePINVOKE.Record_ResetBioDataList(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
