/*
 * Presents a native vector of JobcodeCategory objects as a .NET collection. The wrapper keeps only
 * a handle and an ownership flag, and each count, read, write and add is a native call through
 * maci_dotnet_nativePINVOKE. Elements come back in two ways: the indexer and the enumerator wrap
 * the native element without ownership, so disposing them deletes nothing, while CopyTo and
 * ToArray take owning copies. The nested enumerator snapshots the count and refuses to move once
 * the live count differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of JobcodeCategory; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("FD0459BF-E65E-588C-B5B2-A632B1A21756")]
	public class JobcodeCategoryVector : IDisposable, IEnumerable, IEnumerable<JobcodeCategory> {
		/// <summary>
		/// Native vector handle; HandleRef keeps this wrapper alive during each call that receives
		/// it.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Ownership flag; only an owned vector is passed to delete_JobcodeCategoryVector.
		/// </summary>
		protected bool swigCMemOwn;

		internal JobcodeCategoryVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(JobcodeCategoryVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~JobcodeCategoryVector() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The lock, the flag cleared before deletion and the handle zeroed afterwards together
		/// make a finalizer racing Dispose, or a second Dispose, do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_JobcodeCategoryVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		public JobcodeCategoryVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (JobcodeCategory elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Starts from an empty owned native vector and adds each category in enumeration order; a
		/// null source throws after that empty vector already exists.
		/// </summary>
		public JobcodeCategoryVector(IEnumerable<JobcodeCategory> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (JobcodeCategory elem in c) {
				this.Add(elem);
			}
		}

		public JobcodeCategoryVector() : this(maci_dotnet_nativePINVOKE.new_JobcodeCategoryVector(), true) {
		}

		public JobcodeCategory this[int index] {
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

		public void CopyTo(JobcodeCategory[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(JobcodeCategory[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// For example, arrayIndex 0 with Count 3 fits a 3-element array exactly, while
			// arrayIndex 1 needs 4 slots and throws.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// The loop re-reads Count from native code on every test.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public JobcodeCategory[] ToArray() {
			JobcodeCategory[] array = new JobcodeCategory[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<JobcodeCategory> IEnumerable<JobcodeCategory>.GetEnumerator() {
			return new JobcodeCategoryVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new JobcodeCategoryVectorEnumerator(this);
		}

		public JobcodeCategoryVectorEnumerator GetEnumerator() {
			return new JobcodeCategoryVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class JobcodeCategoryVectorEnumerator : IEnumerator, IEnumerator<JobcodeCategory>, IDisposable {
			private JobcodeCategoryVector collectionRef;
			private int currentIndex;
			private object currentObject;
			private int currentSize;

			public JobcodeCategoryVectorEnumerator(JobcodeCategoryVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public JobcodeCategory Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					// A failed MoveNext, Reset and Dispose all null currentObject, so Current
					// throws here instead of returning a stale category.
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (JobcodeCategory)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				int size = collectionRef.Count;
				// Comparing the live count with the snapshot stops the walk after any add or
				// clear, even when the next index would still be in range.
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
			/// Index and element are cleared before the count check, so even when Reset throws, the
			/// enumerator is back before the first element.
			/// </summary>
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
			maci_dotnet_nativePINVOKE.JobcodeCategoryVector_Clear(swigCPtr);
		}

		public void Add(JobcodeCategory x) {
			maci_dotnet_nativePINVOKE.JobcodeCategoryVector_Add(swigCPtr, JobcodeCategory.getCPtr(x));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.JobcodeCategoryVector_size(swigCPtr);
		}

		private JobcodeCategory getitemcopy(int index) {
			// Ownership is true, so disposing or finalizing the copy calls delete_JobcodeCategory
			// on it.
			JobcodeCategory ret = new JobcodeCategory(maci_dotnet_nativePINVOKE.JobcodeCategoryVector_getitemcopy(swigCPtr, index), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private JobcodeCategory getitem(int index) {
			// Ownership is false, so disposing this wrapper never calls delete_JobcodeCategory on
			// the element it refers to.
			JobcodeCategory ret = new JobcodeCategory(maci_dotnet_nativePINVOKE.JobcodeCategoryVector_getitem(swigCPtr, index), false);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, JobcodeCategory val) {
			// Passes the element's handle; a null category arrives as a zero handle.
			maci_dotnet_nativePINVOKE.JobcodeCategoryVector_setitem(swigCPtr, index, JobcodeCategory.getCPtr(val));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
