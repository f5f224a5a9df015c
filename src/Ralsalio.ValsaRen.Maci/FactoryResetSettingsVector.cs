/*
 * Exposes a native vector of FactoryResetSettings values as a .NET collection. Unlike the object
 * vectors, elements cross the boundary as int: Add and setitem cast the enum to int, and getitem
 * and getitemcopy cast the returned int back. So any number round-trips, and no element wrapper
 * needs disposing. Count, the indexer and the enumerator query the native side on each call, and
 * the managed side keeps no copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps a native vector of FactoryResetSettings; enumerating it reads the elements from the native side.
	/// </summary>
	[Guid("879E03DB-1017-570A-9E71-60D2E366B149")]
	public class FactoryResetSettingsVector : IDisposable, IEnumerable, IEnumerable<FactoryResetSettings> {
		private HandleRef swigCPtr;
		/// <summary>
		/// Set for vectors created here or handed over with ownership; Dispose deletes the native
		/// vector only then, clearing the flag first so the delete runs once.
		/// </summary>
		protected bool swigCMemOwn;

		internal FactoryResetSettingsVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(FactoryResetSettingsVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~FactoryResetSettingsVector() {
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
						maci_dotnet_nativePINVOKE.delete_FactoryResetSettingsVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// foreach casts each non-generic item to FactoryResetSettings; an item of another type
		/// throws InvalidCastException partway through, leaving the items before it added.
		/// </summary>
		public FactoryResetSettingsVector(IEnumerable c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (FactoryResetSettings elem in c) {
				this.Add(elem);
			}
		}

		public FactoryResetSettingsVector(IEnumerable<FactoryResetSettings> c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (FactoryResetSettings elem in c) {
				this.Add(elem);
			}
		}

		public FactoryResetSettingsVector() : this(maci_dotnet_nativePINVOKE.new_FactoryResetSettingsVector(), true) {
		}

		/// <summary>
		/// Both directions go through an int cast of the enum, so reading returns a value, not a
		/// view into the vector; a changed value is stored only when set back through the indexer.
		/// </summary>
		public FactoryResetSettings this[int index] {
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

		public void CopyTo(FactoryResetSettings[] array) {
			CopyTo(array, 0);
		}

		public void CopyTo(FactoryResetSettings[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			// Example: with Count 4, arrayIndex 1 needs an array of at least 5 elements; a
			// length-4 array throws because 1 + 4 > 4.
			if (arrayIndex + this.Count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			// getitemcopy returns a plain value here, and Count is fetched again from the native
			// side on each loop test.
			for (int i = 0; i < this.Count; i++)
				array[arrayIndex + i] = getitemcopy(i);
		}

		public FactoryResetSettings[] ToArray() {
			FactoryResetSettings[] array = new FactoryResetSettings[this.Count];
			this.CopyTo(array);
			return array;
		}

		IEnumerator<FactoryResetSettings> IEnumerable<FactoryResetSettings>.GetEnumerator() {
			return new FactoryResetSettingsVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new FactoryResetSettingsVectorEnumerator(this);
		}

		public FactoryResetSettingsVectorEnumerator GetEnumerator() {
			return new FactoryResetSettingsVectorEnumerator(this);
		}

		/// <summary>
		/// Enumerates the vector by index; fails once the vector's size changes.
		/// </summary>
		public sealed class FactoryResetSettingsVectorEnumerator : IEnumerator, IEnumerator<FactoryResetSettings>, IDisposable {
			private FactoryResetSettingsVector collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Count taken when the enumerator is built; a later Add or Clear that changes the size
			/// ends the enumeration, while setting an element in place keeps the size and goes
			/// unnoticed.
			/// </summary>
			private int currentSize;

			public FactoryResetSettingsVectorEnumerator(FactoryResetSettingsVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}

			public FactoryResetSettings Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (FactoryResetSettings)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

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
			/// Restores the start position before checking the size, so the enumerator is rewound
			/// even when it then throws.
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
			maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Clear(swigCPtr);
		}

		public void Add(FactoryResetSettings x) {
			// The value is sent as its int, and a pending native failure is rethrown as a managed
			// exception.
			maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Add(swigCPtr, (int)x);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			return maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_size(swigCPtr);
		}

		private FactoryResetSettings getitemcopy(int index) {
			FactoryResetSettings ret = (FactoryResetSettings)maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_getitemcopy(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private FactoryResetSettings getitem(int index) {
			FactoryResetSettings ret = (FactoryResetSettings)maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_getitem(swigCPtr, index);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, FactoryResetSettings val) {
			maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_setitem(swigCPtr, index, (int)val);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
