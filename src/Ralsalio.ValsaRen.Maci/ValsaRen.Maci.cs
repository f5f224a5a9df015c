/*
 * Wraps three native objects (a database proxy, a set of date and time settings and a DESFire
 * application description) as COM-visible .NET classes. Each wrapper holds a handle to its native
 * object and a flag saying whether it owns that object. Each public method passes the handle to a
 * matching entry point in maci_dotnet_nativePINVOKE, then checks the pending-exception slot and
 * rethrows anything the native side recorded. The explicit interface members convert between plain
 * .NET arrays and the native vector wrappers, so COM clients never handle vector types. Dispose
 * and the finalizer delete the native object only while it is owned, and swigRelease hands
 * ownership to a caller.
 */
namespace Ralsalio.ValsaRen.Maci
{
    using System;

    /// <summary>
    /// COM registration uses a fixed class GUID and ProgId. ClassInterfaceType.None stops an
    /// automatic class interface from being built, so COM clients reach this class only through
    /// IDatabaseProxy, its default interface.
    /// </summary>
    [System.Runtime.InteropServices.Guid ("E3405984-CCC8-45A2-9796-607A12CC0362")]
    [System.Runtime.InteropServices.ComDefaultInterface (typeof (IDatabaseProxy))]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId ("MACI.DatabaseProxy")]
    [System.Runtime.InteropServices.ComVisible (true)]
    public class DatabaseProxy : IDatabaseProxy, IDisposable {
        /// <summary>
        /// Handle to the native database proxy. HandleRef keeps this wrapper reachable for the
        /// length of a P/Invoke call, so the finalizer cannot delete the native object while a call
        /// is still using it. The handle becomes zero after disposal.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// When true, disposal deletes the native object. When false, the native memory belongs
        /// elsewhere and only the handle is cleared.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// COM-facing overload that calls the ByteVector version and copies its contents into a new
        /// managed byte array.
        /// </summary>
        byte[] IDatabaseProxy.RetrievePublicFieldByUserId(string user_id, uint field_index) {
            return VectorTools.ToArray(this.RetrievePublicFieldByUserId(user_id, field_index));
        }

        /// <summary>
        /// Same conversion as the user-id lookup, but the user is chosen by numeric index.
        /// </summary>
        byte[] IDatabaseProxy.RetrievePublicFieldByUserIndex(uint user_index, uint field_index) {
            return VectorTools.ToArray(this.RetrievePublicFieldByUserIndex(user_index, field_index));
        }

        /// <summary>
        /// Wraps the caller's byte array in a new ByteVector so the search data can cross to native
        /// code by handle.
        /// </summary>
        Record IDatabaseProxy.FindRecord(uint field_index, uint record_offset, byte[] data) {
            ByteVector oData1 = new ByteVector(data);
            return this.FindRecord(field_index, record_offset, oData1);
        }

        /// <summary>
        /// Packs the id array into a StringVector and returns the native StatusSet unchanged,
        /// without converting it to an array.
        /// </summary>
        StatusSet IDatabaseProxy.RemoveUsers(string[] record_ids) {
            StringVector iRecord_ids = new StringVector(record_ids);
            return this.RemoveUsers(iRecord_ids);
        }

        /// <summary>
        /// Builds a DynamicMessageVector from the array. The native call returns nothing, so any
        /// failure shows up only as a rethrown pending exception.
        /// </summary>
        void IDatabaseProxy.AddDynamicMessages(DynamicMessage[] set) {
            DynamicMessageVector iSet = new DynamicMessageVector(set);
            this.AddDynamicMessages(iSet);
        }

        /// <summary>
        /// Converts in both directions: the string array goes in as a StringVector and the returned
        /// DynamicMessageVector comes back out as an array.
        /// </summary>
        DynamicMessage[] IDatabaseProxy.RetrieveDynamicMessages(string[] record_ids) {
            StringVector iRecord_ids = new StringVector(record_ids);
            return VectorTools.ToArray(this.RetrieveDynamicMessages(iRecord_ids));
        }

        void IDatabaseProxy.RemoveDynamicMessages(string[] record_ids) {
            StringVector iRecord_ids = new StringVector(record_ids);
            this.RemoveDynamicMessages(iRecord_ids);
        }

        /// <summary>
        /// Takes no input and copies the returned StringVector of record ids into a string array.
        /// </summary>
        string[] IDatabaseProxy.RetrieveRecordIdsWithDynamicMessage() {
            return VectorTools.ToArray(this.RetrieveRecordIdsWithDynamicMessage());
        }

        /// <summary>
        /// Adopts an existing native pointer. cMemoryOwn decides whether this wrapper deletes it
        /// later. The result objects built by the methods below pass true, so each one frees its
        /// own native memory.
        /// </summary>
        internal DatabaseProxy(System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Lets callers pass a null wrapper: it maps to a zero handle, so native code receives a
        /// null pointer instead of the call failing with a NullReferenceException.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(DatabaseProxy obj) {
            return (obj == null)? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Passes the native pointer to a new owner. It throws when this wrapper does not own the
        /// memory. It clears the flag before Dispose so that Dispose only zeroes the handle and
        /// does not delete. It returns the handle captured beforehand. A null wrapper yields a zero
        /// handle.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(DatabaseProxy obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new System.ApplicationException("Cannot release ownership as memory is not owned");
                System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// Frees the native object at collection time if Dispose was never called.
        /// </summary>
        ~DatabaseProxy() {
            Dispose(false);
        }

        /// <summary>
        /// Once the native memory has been released, the finalizer has nothing left to do, so
        /// finalization is suppressed.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Locks on the instance so an explicit Dispose and the finalizer cannot delete the same
        /// pointer twice. A zero handle makes repeated calls no-ops. The flag is cleared before the
        /// delete, and the handle is zeroed in every case so later calls pass a null pointer.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(this.swigCPtr.Handle != System.IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DatabaseProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Native errors do not surface as return codes. The entry point records them in
        /// SWIGPendingException, and the check right after each call rethrows them as a managed
        /// exception, so the returned value is dropped on failure. Every method below follows this
        /// pattern.
        /// </summary>
        public uint GetDatabaseId() {
          uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetDatabaseId(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The format travels by handle. A null format becomes a zero handle through
        /// DatabaseFormat.getCPtr.
        /// </summary>
        public void CreateDatabase(DatabaseFormat db_format, uint max_person) {
          maci_dotnet_nativePINVOKE.DatabaseProxy_CreateDatabase(this.swigCPtr, DatabaseFormat.getCPtr(db_format), max_person);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void DestroyDatabase() {
          maci_dotnet_nativePINVOKE.DatabaseProxy_DestroyDatabase(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void EraseDatabase() {
          maci_dotnet_nativePINVOKE.DatabaseProxy_EraseDatabase(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native result is wrapped with ownership set to true, so disposing or collecting the
        /// StatusSet frees it.
        /// </summary>
        public StatusSet AddUsers(RecordSet set) {
          StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_AddUsers(this.swigCPtr, RecordSet.getCPtr(set)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Takes the StringVector wrapper directly. The array overload above builds one first.
        /// </summary>
        public StatusSet RemoveUsers(StringVector record_ids) {
          StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_RemoveUsers(this.swigCPtr, StringVector.getCPtr(record_ids)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public StatusSet UpdatePublicFields(RecordSet set) {
          StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_UpdatePublicFields(this.swigCPtr, RecordSet.getCPtr(set)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The returned field bytes come back as an owned ByteVector. The COM overload turns it
        /// into a byte array.
        /// </summary>
        public ByteVector RetrievePublicFieldByUserId(string user_id, uint field_index) {
          ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrievePublicFieldByUserId(this.swigCPtr, user_id, field_index), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public ByteVector RetrievePublicFieldByUserIndex(uint user_index, uint field_index) {
          ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrievePublicFieldByUserIndex(this.swigCPtr, user_index, field_index), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Returns one field for every stored record as an owned RecordSet.
        /// </summary>
        public RecordSet RetrieveAllPublicFields(uint field_index) {
          RecordSet ret = new RecordSet(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveAllPublicFields(this.swigCPtr, field_index), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The search data is passed by handle, and the match comes back as a new owned Record.
        /// </summary>
        public Record FindRecord(uint field_index, uint record_offset, ByteVector data) {
          Record ret = new Record(maci_dotnet_nativePINVOKE.DatabaseProxy_FindRecord(this.swigCPtr, field_index, record_offset, ByteVector.getCPtr(data)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Passes the RecordSet by handle and returns the StatusSet the native side builds.
        /// </summary>
        public StatusSet RetrieveUsers(RecordSet set) {
          StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveUsers(this.swigCPtr, RecordSet.getCPtr(set)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same shape as UpdatePublicFields: a RecordSet goes in and an owned StatusSet comes out.
        /// </summary>
        public StatusSet UpdateTerminal(RecordSet set) {
          StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_UpdateTerminal(this.swigCPtr, RecordSet.getCPtr(set)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Each of the counters that follow returns a plain uint straight from native code, with
        /// nothing to dispose.
        /// </summary>
        public uint GetMaxBioDataCount() {
          uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetMaxBioDataCount(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public uint GetUsedRecords() {
          uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetUsedRecords(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public uint GetFreeRecords() {
          uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetFreeRecords(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public uint GetMaxRecords() {
          uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetMaxRecords(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public uint GetFieldCount() {
          uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetFieldCount(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The native string is marshaled into a managed string by the P/Invoke layer, so the
        /// caller gets an ordinary .NET string.
        /// </summary>
        public string GetTimestamp() {
          string ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetTimestamp(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The bool is returned as is, unless a pending native exception is rethrown first.
        /// </summary>
        public bool IsValid() {
          bool ret = maci_dotnet_nativePINVOKE.DatabaseProxy_IsValid(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Each call returns a new owned DatabaseFormat wrapper, which the caller should dispose.
        /// </summary>
        public DatabaseFormat GetFormat() {
          DatabaseFormat ret = new DatabaseFormat(maci_dotnet_nativePINVOKE.DatabaseProxy_GetFormat(this.swigCPtr), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Takes the vector wrapper directly. The array overload builds one first.
        /// </summary>
        public void AddDynamicMessages(DynamicMessageVector set) {
          maci_dotnet_nativePINVOKE.DatabaseProxy_AddDynamicMessages(this.swigCPtr, DynamicMessageVector.getCPtr(set));
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Ids go in by handle, and the messages come back as an owned DynamicMessageVector.
        /// </summary>
        public DynamicMessageVector RetrieveDynamicMessages(StringVector record_ids) {
          DynamicMessageVector ret = new DynamicMessageVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveDynamicMessages(this.swigCPtr, StringVector.getCPtr(record_ids)), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void RemoveDynamicMessages(StringVector record_ids) {
          maci_dotnet_nativePINVOKE.DatabaseProxy_RemoveDynamicMessages(this.swigCPtr, StringVector.getCPtr(record_ids));
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The result is an owned StringVector. The COM overload copies it into an array.
        /// </summary>
        public StringVector RetrieveRecordIdsWithDynamicMessage() {
          StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveRecordIdsWithDynamicMessage(this.swigCPtr), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The result is built by the helper InstantiateConcreteUsersDetailedStatusObject, which
        /// receives the native pointer and the ownership flag, instead of by a direct constructor
        /// call.
        /// </summary>
        public UsersDetailedStatus GetUsersDetailedStatus() {
          UsersDetailedStatus ret = maci_dotnet_nativePINVOKE.InstantiateConcreteUsersDetailedStatusObject(maci_dotnet_nativePINVOKE.DatabaseProxy_GetUsersDetailedStatus(this.swigCPtr), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

    }

    /// <summary>
    /// COM registration for the date and time wrapper, exposed only through IDateTimeSettings.
    /// </summary>
    [System.Runtime.InteropServices.Guid ("78AAE1C1-00C9-4BE7-823E-BAB0A7D88C9F")]
    [System.Runtime.InteropServices.ComDefaultInterface (typeof (IDateTimeSettings))]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId ("MACI.DateTimeSettings")]
    [System.Runtime.InteropServices.ComVisible (true)]
    public class DateTimeSettings : IDateTimeSettings, IDisposable {
        /// <summary>
        /// Handle to the native settings object, zeroed once disposed.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Decides whether disposal deletes the native settings object.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing pointer. The public constructor below passes ownership as true.
        /// </summary>
        internal DateTimeSettings(System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Maps a null wrapper to a zero handle before native calls.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(DateTimeSettings obj) {
            return (obj == null)? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Hands over ownership the same way as DatabaseProxy.swigRelease: it throws if the memory
        /// is not owned, and otherwise returns the handle after a non-deleting Dispose.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(DateTimeSettings obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new System.ApplicationException("Cannot release ownership as memory is not owned");
                System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// Runs the native delete during collection if nobody disposed the object.
        /// </summary>
        ~DateTimeSettings() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The same locked, idempotent release as the other wrappers: native delete only while
        /// owned, then the handle is zeroed.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(this.swigCPtr.Handle != System.IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DateTimeSettings(this.swigCPtr);
                    }
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Creates a new native settings object and owns it. A construction error recorded natively
        /// is thrown only after the wrapper exists, and the finalizer then handles cleanup.
        /// </summary>
        public DateTimeSettings() : this(maci_dotnet_nativePINVOKE.new_DateTimeSettings(), true) {
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetDateTime() {
            // The date and time travel as a string marshaled by the P/Invoke layer.
            string ret = maci_dotnet_nativePINVOKE.DateTimeSettings_GetDateTime(this.swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }

        public void SetDateTime(string value) {
            // The string goes to native code as is. Rejection of a bad format can only appear as a
            // rethrown pending exception.
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetDateTime(this.swigCPtr, value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          }

        public TimeZoneSettings GetTimeZone() {
            // The time zone wrapper comes from the helper
            // InstantiateConcreteTimeZoneSettingsObject with ownership set to true.
            TimeZoneSettings ret = maci_dotnet_nativePINVOKE.InstantiateConcreteTimeZoneSettingsObject(maci_dotnet_nativePINVOKE.DateTimeSettings_GetTimeZone(this.swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }

        public void SetTimeZone(TimeZoneSettings value) {
            // Passes the time zone by handle. A null value becomes a zero handle.
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetTimeZone(this.swigCPtr, TimeZoneSettings.getCPtr(value));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          }

        public DateDisplayFormat GetDateDisplayFormat() {
            // The native int is cast to the enum. A C# cast does not reject values that match no
            // named member, so such values pass through unchanged.
            DateDisplayFormat ret = (DateDisplayFormat)maci_dotnet_nativePINVOKE.DateTimeSettings_GetDateDisplayFormat(this.swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }

        public void SetDateDisplayFormat(DateDisplayFormat value) {
            // The enum crosses to native code as its underlying int value.
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetDateDisplayFormat(this.swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          }

        public TimeDisplayFormat GetTimeDisplayFormat() {
            // Same int-to-enum cast as the date format, with no range check.
            TimeDisplayFormat ret = (TimeDisplayFormat)maci_dotnet_nativePINVOKE.DateTimeSettings_GetTimeDisplayFormat(this.swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }

        public void SetTimeDisplayFormat(TimeDisplayFormat value) {
            // Passed as an int, the same as the date display format.
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetTimeDisplayFormat(this.swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          }

        public TimeHourDisplayFormat GetHourDisplayFormat() {
            // Cast from the native int without validation.
            TimeHourDisplayFormat ret = (TimeHourDisplayFormat)maci_dotnet_nativePINVOKE.DateTimeSettings_GetHourDisplayFormat(this.swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }

        public void SetHourDisplayFormat(TimeHourDisplayFormat value) {
            // Passed to native code as an int.
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetHourDisplayFormat(this.swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          }

    }

    /// <summary>
    /// COM registration for the DESFire application wrapper, exposed only through
    /// IDesfireApplication.
    /// </summary>
    [System.Runtime.InteropServices.Guid ("1D45B287-88C8-4E24-910A-793F580A9E62")]
    [System.Runtime.InteropServices.ComDefaultInterface (typeof (IDesfireApplication))]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId ("MACI.DesfireApplication")]
    [System.Runtime.InteropServices.ComVisible (true)]
    public class DesfireApplication : IDesfireApplication, IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// Converts the native key map into an array of pairs for COM. The array is sized from
        /// Count, and CopyTo fills it from index 0, so a map with 2 keys gives an array of length
        /// 2.
        /// </summary>
        System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] IDesfireApplication.GetAccessKeys() {
            DesfireAccessKeysMap _ret = this.GetAccessKeys();
            System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] array = new System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[_ret.Count];
            _ret.CopyTo(array);
            return array;
        }

        /// <summary>
        /// Copies the native file vector into a DesfireFile array.
        /// </summary>
        DesfireFile[] IDesfireApplication.GetFiles() {
            return VectorTools.ToArray(this.GetFiles());
        }

        /// <summary>
        /// Adopts a native pointer. The three public constructors pass ownership as true.
        /// </summary>
        internal DesfireApplication(System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper becomes a zero handle.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(DesfireApplication obj) {
            return (obj == null)? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Ownership transfer with the same rules as the other wrappers: throw if not owned,
        /// otherwise clear the flag, dispose without deleting and return the old handle.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(DesfireApplication obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new System.ApplicationException("Cannot release ownership as memory is not owned");
                System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// The finalizer path frees the native application if Dispose was skipped.
        /// </summary>
        ~DesfireApplication() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Serialized, repeat-safe release of the native application.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(this.swigCPtr.Handle != System.IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DesfireApplication(this.swigCPtr);
                    }
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Each constructor overload calls a different native constructor entry point, numbered 0,
        /// 1 and 2. This one takes no arguments.
        /// </summary>
        public DesfireApplication() : this(maci_dotnet_nativePINVOKE.new_DesfireApplication__SWIG_0(), true) {
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Only the application id is supplied. The other values are left to the native
        /// constructor.
        /// </summary>
        public DesfireApplication(uint application_id) : this(maci_dotnet_nativePINVOKE.new_DesfireApplication__SWIG_1(application_id), true) {
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Sets id, key settings, cipher and diversification together. Both enums are passed as
        /// their int values.
        /// </summary>
        public DesfireApplication(uint application_id, uint application_key_settings, ContactlessCipherAlgo algo, ContactlessDiversifyAlgo diversify_algo) : this(maci_dotnet_nativePINVOKE.new_DesfireApplication__SWIG_2(application_id, application_key_settings, (int)algo, (int)diversify_algo), true) {
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The id is written to the native object as is.
        /// </summary>
        public void SetApplicationId(uint application_id) {
          maci_dotnet_nativePINVOKE.DesfireApplication_SetApplicationId(this.swigCPtr, application_id);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public uint GetApplicationId() {
          uint ret = maci_dotnet_nativePINVOKE.DesfireApplication_GetApplicationId(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The key settings are a raw uint passed through without interpretation on this side.
        /// </summary>
        public void SetApplicationKeySettings(uint settings) {
          maci_dotnet_nativePINVOKE.DesfireApplication_SetApplicationKeySettings(this.swigCPtr, settings);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public uint GetApplicationKeySettings() {
          uint ret = maci_dotnet_nativePINVOKE.DesfireApplication_GetApplicationKeySettings(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Passes the key number enum as an int, together with the key id.
        /// </summary>
        public void AddAccessKey(ContactlessDesfireAppKeyNumber key_number, uint key_id) {
          maci_dotnet_nativePINVOKE.DesfireApplication_AddAccessKey(this.swigCPtr, (int)key_number, key_id);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns an owned copy-out map. The COM overload turns it into a pair array.
        /// </summary>
        public DesfireAccessKeysMap GetAccessKeys() {
          DesfireAccessKeysMap ret = new DesfireAccessKeysMap(maci_dotnet_nativePINVOKE.DesfireApplication_GetAccessKeys(this.swigCPtr), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Passes the file by handle. A null file becomes a zero handle.
        /// </summary>
        public void AddFile(DesfireFile file) {
          maci_dotnet_nativePINVOKE.DesfireApplication_AddFile(this.swigCPtr, DesfireFile.getCPtr(file));
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns an owned DesfireFileVector of the application's files.
        /// </summary>
        public DesfireFileVector GetFiles() {
          DesfireFileVector ret = new DesfireFileVector(maci_dotnet_nativePINVOKE.DesfireApplication_GetFiles(this.swigCPtr), true);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The cipher enum crosses to native code as an int.
        /// </summary>
        public void SetCipherAlgo(ContactlessCipherAlgo algo) {
          maci_dotnet_nativePINVOKE.DesfireApplication_SetCipherAlgo(this.swigCPtr, (int)algo);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native int is cast to ContactlessCipherAlgo with no validation.
        /// </summary>
        public ContactlessCipherAlgo GetCipherAlgo() {
          ContactlessCipherAlgo ret = (ContactlessCipherAlgo)maci_dotnet_nativePINVOKE.DesfireApplication_GetCipherAlgo(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The diversification enum is passed as an int.
        /// </summary>
        public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
          maci_dotnet_nativePINVOKE.DesfireApplication_SetDiversifyAlgo(this.swigCPtr, (int)algo);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native int is cast back to ContactlessDiversifyAlgo unchecked.
        /// </summary>
        public ContactlessDiversifyAlgo GetDiversifyAlgo() {
          ContactlessDiversifyAlgo ret = (ContactlessDiversifyAlgo)maci_dotnet_nativePINVOKE.DesfireApplication_GetDiversifyAlgo(this.swigCPtr);
          if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

    }

}
