/*
 * Wraps a native vector of DesfireFile with list-style access. The indexer, Add and Clear act
 * directly on native storage, while CopyTo and ToArray build independent copies. Elements read
 * through the indexer or the enumerator are wrappers that do not own their native memory; copies
 * own theirs and release it on disposal. The nested enumerator walks by index and stops once the
 * vector's size differs from the size seen at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of DesfireFile; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("A0AF5675-2358-5FCD-93C5-AD4FC94CD8D9")]
	public class DesfireFileVector : IDisposable, IEnumerable, IEnumerable<DesfireFile> {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal DesfireFileVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(DesfireFileVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~DesfireFileVector() {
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
						maci_dotnet_nativePINVOKE.delete_DesfireFileVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// this() creates the native vector before the null check. The foreach casts each item to
		/// DesfireFile, so a foreign item throws InvalidCastException after earlier items were
		/// already added.
		/// </summary>
		public DesfireFileVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (DesfireFile elem in c) {
				this.Add(elem);
			}
		}

		public DesfireFileVector(IEnumerable<DesfireFile> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (DesfireFile elem in c) {
				this.Add(elem);
			}
		}

		public DesfireFileVector() : this(maci_dotnet_nativePINVOKE.new_DesfireFileVector(), true) {
		}

		public DesfireFile this[int index] {
			get {
				// Wraps the pointer from native getitem with ownership false, so disposing the
				// returned object never frees that element. getitemcopy is the owning path used by
				// CopyTo.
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

		public void CopyTo(DesfireFile[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(DesfireFile[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Checks that every element fits: with array length 5, arrayIndex 3 and Count 3, 3 + 3
			// = 6 > 5 throws before anything is copied.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// Count is re-read from the native side on each pass. Each element is fetched as an
			// owned copy, so the array stays usable after the vector changes or is disposed.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public DesfireFile[] ToArray() {
			DesfireFile[] array = new DesfireFile[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<DesfireFile> IEnumerable<DesfireFile>.GetEnumerator() {
			return new DesfireFileVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new DesfireFileVectorEnumerator(this);
		}

		public DesfireFileVectorEnumerator GetEnumerator() {
			return new DesfireFileVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class DesfireFileVectorEnumerator : IEnumerator, IEnumerator<DesfireFile>, IDisposable {
			private DesfireFileVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Size captured at creation, which MoveNext compares against to detect Add or Clear.
			/// Replacing an element through the indexer keeps the size, so that goes unnoticed.
			/// </summary>
			private int currentSize;

			public DesfireFileVectorEnumerator(DesfireFileVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public DesfireFile Current {
				get {
					// The checks run in this order, so before the first move the message is always
					// the not-started one. After MoveNext returns false, currentObject is null, so
					// Current throws.
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (DesfireFile)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Both conditions must hold. For a 3-element vector the moves succeed at indices
				// 0, 1 and 2 and the fourth returns false; an empty vector returns false at once.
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
				// The position is cleared before the size check, so even when this throws the
				// enumerator is back at its start.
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
			maci_dotnet_nativePINVOKE.DesfireFileVector_Clear(swigCPtr);
		}

		public void Add(DesfireFile x) {
			maci_dotnet_nativePINVOKE.DesfireFileVector_Add(swigCPtr, DesfireFile.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.DesfireFileVector_size(swigCPtr);
		}

		private DesfireFile getitemcopy(int index) {
			DesfireFile ret = new DesfireFile(maci_dotnet_nativePINVOKE.DesfireFileVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private DesfireFile getitem(int index) {
			DesfireFile ret = new DesfireFile(maci_dotnet_nativePINVOKE.DesfireFileVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, DesfireFile val) {
			maci_dotnet_nativePINVOKE.DesfireFileVector_setitem(swigCPtr, index, DesfireFile.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
