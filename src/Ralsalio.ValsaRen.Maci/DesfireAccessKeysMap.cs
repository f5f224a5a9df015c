/*
 * Presents a native map from DESFire application key numbers to uint values as a read-only
 * enumerable. Count asks the native side for the size. Enumeration walks positions 0 to Count-1,
 * reading each key by position and then its value by key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
	/// <summary>
	/// Wraps the native map from DESFire application key numbers to key identifiers.
	/// </summary>
	[Guid("DE09A978-B6C1-55DE-9914-4E82FAE60BAD")]
	public class DesfireAccessKeysMap : IDisposable, IEnumerable<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal DesfireAccessKeysMap(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(DesfireAccessKeysMap obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~DesfireAccessKeysMap() {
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
						maci_dotnet_nativePINVOKE.delete_DesfireAccessKeysMap(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		public int Count {
			get {
				return (int)maci_dotnet_nativePINVOKE.DesfireAccessKeysMap_size(swigCPtr);
			}
		}

		/// <summary>
		/// Writes from index 0 with no bounds check, so the array must hold at least Count entries
		/// or indexing throws IndexOutOfRangeException partway through.
		/// </summary>
		public void CopyTo(KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] array) {
			int i = 0;
			foreach (KeyValuePair<ContactlessDesfireAppKeyNumber, uint> entry in this)
				array[i++] = entry;
		}

		public IEnumerator<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> GetEnumerator() {
			// Count is read once, so entries added or removed on the native side during the loop
			// go unnoticed; an empty map yields nothing.
			int count = this.Count;
			for (int i = 0; i < count; i++) {
				ContactlessDesfireAppKeyNumber key = (ContactlessDesfireAppKeyNumber)maci_dotnet_nativePINVOKE.DesfireAccessKeysMap_getkey(swigCPtr, i);
				if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
				// The value is looked up by key cast to int, not by position; for a map holding
				// {2: 7} the pair yielded is (2, 7).
				uint value = maci_dotnet_nativePINVOKE.DesfireAccessKeysMap_getitem(swigCPtr, (int)key);
				if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
				yield return new KeyValuePair<ContactlessDesfireAppKeyNumber, uint>(key, value);
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
