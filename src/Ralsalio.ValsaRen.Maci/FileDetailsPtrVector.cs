/*
 * Presents a native vector of FileDetails as a .NET collection, with every read, write and count
 * passed through maci_dotnet_nativePINVOKE. Element wrappers are built by
 * InstantiateConcreteFileDetailsObject instead of the FileDetails constructor. Indexer and
 * enumerator reads pass ownership false and view the stored element; CopyTo and ToArray pass true
 * and receive copies to dispose. Add and setitem pass only the element's handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of FileDetails; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("E0C33B1A-1009-56C8-AC61-0B08E255DA51")]
	public class FileDetailsPtrVector : IDisposable, IEnumerable, IEnumerable<FileDetails> {
		private HandleRef swigCPtr;
		/// <summary>
		/// When false, Dispose clears the handle without deleting the native vector, leaving it to
		/// whoever owns it.
		/// </summary>
		protected bool swigCMemOwn;

		internal FileDetailsPtrVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(FileDetailsPtrVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~FileDetailsPtrVector() {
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
						maci_dotnet_nativePINVOKE.delete_FileDetailsPtrVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Creates an empty owned native vector first, then adds in enumeration order; a null
		/// collection throws before any element is added, but a failing element leaves the earlier
		/// ones in place.
		/// </summary>
		public FileDetailsPtrVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (FileDetails elem in c) {
				this.Add(elem);
			}
		}

		public FileDetailsPtrVector(IEnumerable<FileDetails> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (FileDetails elem in c) {
				this.Add(elem);
			}
		}

		public FileDetailsPtrVector() : this(maci_dotnet_nativePINVOKE.new_FileDetailsPtrVector(), true) {
		}

		/// <summary>
		/// Indexes are not range-checked here; they go straight to the native getitem and setitem,
		/// and only an error the native side marks as pending is thrown.
		/// </summary>
		public FileDetails this[int index] {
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

		public void CopyTo(FileDetails[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(FileDetails[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// The bounds test runs once before copying; with Count 2 and an array of length 2,
			// arrayIndex 0 fits while arrayIndex 1 throws because 1 + 2 > 2.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		/// <summary>
		/// Sizes the array from one Count read and fills it with owned copies through CopyTo.
		/// </summary>
		public FileDetails[] ToArray() {
			FileDetails[] array = new FileDetails[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<FileDetails> IEnumerable<FileDetails>.GetEnumerator() {
			return new FileDetailsPtrVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new FileDetailsPtrVectorEnumerator(this);
		}

		public FileDetailsPtrVectorEnumerator GetEnumerator() {
			return new FileDetailsPtrVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class FileDetailsPtrVectorEnumerator : IEnumerator, IEnumerator<FileDetails>, IDisposable {
			private FileDetailsPtrVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Size seen when the enumerator was built; MoveNext compares it with the live Count on
			/// every step.
			/// </summary>
			private int currentSize;

			public FileDetailsPtrVectorEnumerator(FileDetailsPtrVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public FileDetails Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (FileDetails)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			/// <summary>
			/// Example: for a vector of 2, calls give index 0, then 1, then false; if an Add raises
			/// the size to 3 between calls, the next call returns false at once.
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
			maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Clear(swigCPtr);
		}

		public void Add(FileDetails x) {
			maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Add(swigCPtr, FileDetails.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.FileDetailsPtrVector_size(swigCPtr);
		}

		/// <summary>
		/// Wraps an owned copy, so disposing the returned FileDetails deletes only the copy and not
		/// the element in the vector.
		/// </summary>
		private FileDetails getitemcopy(int index) {
			FileDetails ret = maci_dotnet_nativePINVOKE.InstantiateConcreteFileDetailsObject(maci_dotnet_nativePINVOKE.FileDetailsPtrVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Wraps the stored element without ownership, so disposing the result never deletes the
		/// element from the vector.
		/// </summary>
		private FileDetails getitem(int index) {
			FileDetails ret = maci_dotnet_nativePINVOKE.InstantiateConcreteFileDetailsObject(maci_dotnet_nativePINVOKE.FileDetailsPtrVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, FileDetails val) {
			maci_dotnet_nativePINVOKE.FileDetailsPtrVector_setitem(swigCPtr, index, FileDetails.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
