/*
 * Presents a native byte vector to .NET as an enumerable collection. Each instance holds a handle
 * to the native vector and a flag saying whether it must delete it, and every read, write, add or
 * size query is a call through maci_dotnet_nativePINVOKE. Calls that can fail are followed by a
 * check of SWIGPendingException, which rethrows on the managed side an error raised during the
 * native call. ByteVectorEnumerator reads by index and stops as soon as Count differs from the
 * count it saw at the start. Dispose or the finalizer deletes the native vector once, and only
 * when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of byte; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("54E55348-14E8-5693-9439-6545A97605B3")]
	public class ByteVector : IDisposable, IEnumerable, IEnumerable<byte> {
		/// <summary>
		/// Handle to the native vector. HandleRef ties it to this wrapper, so the wrapper stays
		/// reachable for the duration of each native call. Dispose sets it to zero.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when Dispose must delete the native vector. It is cleared just before the delete,
		/// so the delete happens at most once.
		/// </summary>
		protected bool swigCMemOwn;

		internal ByteVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Lets other wrappers pass this vector to native calls. A null wrapper becomes a zero
		/// handle instead of throwing.
		/// </summary>
		internal static HandleRef getCPtr(ByteVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ByteVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs under a lock on this instance, so Dispose and the finalizer cannot both delete. The
		/// handle is zeroed whether or not this wrapper owned it.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ByteVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Appends a non-generic sequence element by element. The foreach casts each element to
		/// byte, so a sequence holding values of another type throws InvalidCastException part way
		/// through.
		/// </summary>
		public ByteVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (byte elem in c) {
				this.Add(elem);
			}
		}

		public ByteVector(IEnumerable<byte> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (byte elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Allocates an empty native vector and marks it as owned.
		/// </summary>
		public ByteVector() : this(maci_dotnet_nativePINVOKE.new_ByteVector(), true) {
		}

		public byte this[int index] {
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

		public void CopyTo(byte[] array) {
			CopyTo(array, 0);
		}

		/// <summary>
		/// Checks the whole range before writing anything. With Count 3, an array of length 4 and
		/// arrayIndex 2, 2 + 3 = 5 exceeds 4, so it throws and the array is left untouched.
		/// </summary>
		public void CopyTo(byte[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		/// <summary>
		/// An empty vector yields an empty array.
		/// </summary>
		public byte[] ToArray() {
			byte[] array = new byte[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<byte> IEnumerable<byte>.GetEnumerator() {
			return new ByteVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new ByteVectorEnumerator(this);
		}

		/// <summary>
		/// Returns the concrete enumerator, so foreach binds to it directly without going through
		/// the interfaces.
		/// </summary>
		public ByteVectorEnumerator GetEnumerator() {
			return new ByteVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class ByteVectorEnumerator : IEnumerator, IEnumerator<byte>, IDisposable {
			private ByteVector collectionRef;
			/// <summary>
			/// -1 before the first successful MoveNext; otherwise the index last read.
			/// </summary>
			private int currentIndex;
			/// <summary>
			/// Boxed byte of the current element. Null means there is none, and Current then
			/// throws.
			/// </summary>
			private object currentObject;
			/// <summary>
			/// Count when the enumerator was created. MoveNext stops once the live Count differs
			/// from it.
			/// </summary>
			private int currentSize;

			public ByteVectorEnumerator(ByteVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public byte Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (byte)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Reads Count again on each call. With a snapshot of 3, if an Add brings it to 4, the
			/// next call returns false and clears currentObject.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					currentObject = collectionRef[currentIndex];
				} else {
					currentObject = null;
				}
				return moveOkay;
			}

			/// <summary>
			/// Clears the position first, then throws if the count changed. currentSize is not
			/// refreshed, so this enumerator cannot walk a resized vector again.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Only forgets the position; the vector is not touched.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}

		public void Clear() {
			maci_dotnet_nativePINVOKE.ByteVector_Clear(swigCPtr);
		}

		/// <summary>
		/// Appends natively, then rethrows any error the native call left pending.
		/// </summary>
		public void Add(byte x) {
			maci_dotnet_nativePINVOKE.ByteVector_Add(swigCPtr, x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.ByteVector_size(swigCPtr);
		}

		/// <summary>
		/// Used by CopyTo. It reads the same way getitem does.
		/// </summary>
		private byte getitemcopy(int index) {
			byte ret = maci_dotnet_nativePINVOKE.ByteVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private byte getitem(int index) {
			byte ret = maci_dotnet_nativePINVOKE.ByteVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, byte val) {
			maci_dotnet_nativePINVOKE.ByteVector_setitem(swigCPtr, index, val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
