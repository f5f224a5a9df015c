/*
 * Presents a native vector of LogAction values as a .NET collection. Unlike the object vectors,
 * its elements are enum values that cross the boundary as int, so reading an element makes no
 * wrapper and has no ownership to track. The managed class keeps only the vector handle and an
 * ownership flag; count, add, read and write each make one native call. The nested enumerator
 * reads through the indexer and fails once the live count differs from the count taken at the
 * start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of LogAction; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("317429FA-BD16-5232-95D0-D01F4DA5B110")]
	public class LogActionVector : IDisposable, IEnumerable, IEnumerable<LogAction> {
		/// <summary>
		/// Native vector handle; HandleRef keeps this wrapper reachable during each call.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Only when true does Dispose call delete_LogActionVector.
		/// </summary>
		protected bool swigCMemOwn;

		internal LogActionVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(LogActionVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~LogActionVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Locked against a concurrent finalizer; the flag is cleared before the delete and the
		/// handle is zeroed after it, so repeated calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_LogActionVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Elements are unboxed to LogAction by the foreach cast, so a non-LogAction item throws
		/// InvalidCastException after earlier items were already added.
		/// </summary>
		public LogActionVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (LogAction elem in c) {
				this.Add(elem);
			}
		}

		public LogActionVector(IEnumerable<LogAction> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (LogAction elem in c) {
				this.Add(elem);
			}
		}

		public LogActionVector() : this(maci_dotnet_nativePINVOKE.new_LogActionVector(), true) {
		}

		public LogAction this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}

		public int Count {
			get {
				return (int)size();
			}
		}

		public void CopyTo(LogAction[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(LogAction[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// For example, arrayIndex 3 with Count 2 needs 5 slots, so an array of 5 works and an
			// array of 4 throws.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public LogAction[] ToArray() {
			LogAction[] array = new LogAction[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<LogAction> IEnumerable<LogAction>.GetEnumerator() {
			return new LogActionVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new LogActionVectorEnumerator(this);
		}

		public LogActionVectorEnumerator GetEnumerator() {
			return new LogActionVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class LogActionVectorEnumerator : IEnumerator, IEnumerator<LogAction>, IDisposable {
			private LogActionVector collectionRef;
			private int currentIndex;
			private object currentObject;
			private int currentSize;

			public LogActionVectorEnumerator(LogActionVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				// Snapshot of the count that MoveNext and Reset compare against to detect a
				// change.
				currentSize = collectionRef.Count;
			}

			public LogAction Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					// currentObject holds the boxed enum; it is null only after a failed move, a
					// Reset or a Dispose, never for a real element.
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (LogAction)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// With 3 elements, calls one to three succeed and the fourth fails; the walk also
				// stops as soon as the live count differs from the snapshot.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					currentObject = collectionRef[currentIndex];
				} else {
					currentObject = null;
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.LogActionVector_Clear(swigCPtr);
		}

		public void Add(LogAction x) {
			// The enum is sent as its int value.
			maci_dotnet_nativePINVOKE.LogActionVector_Add(swigCPtr, (int)x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.LogActionVector_size(swigCPtr);
		}

		private LogAction getitemcopy(int index) {
			// getitemcopy and getitem both return a plain value here, so the copy and indexer
			// paths give the same result.
			LogAction ret = (LogAction)maci_dotnet_nativePINVOKE.LogActionVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private LogAction getitem(int index) {
			// The native int is cast to LogAction without validation, so a number with no named
			// member is returned unchanged.
			LogAction ret = (LogAction)maci_dotnet_nativePINVOKE.LogActionVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, LogAction val) {
			// Replaces the element at index with the value's int form; an out-of-range index is
			// reported through the pending-exception check.
			maci_dotnet_nativePINVOKE.LogActionVector_setitem(swigCPtr, index, (int)val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
