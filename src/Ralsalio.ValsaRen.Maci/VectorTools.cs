using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{

	/// <summary>
	/// Conversions of output vectors from CSharp wrapper to standard formats 
	/// </summary>
    [Guid("3F503616-4949-3640-961A-EE0E75A48D3C")]
	public static class VectorTools
	{
		/// <summary>
		/// Converts a <c>ByteVector</c> to a <c>System.Byte[]</c> value
		/// </summary>
		public static System.Byte[] ToArray(ByteVector vec)
		{
			// Any exception, including one from a null vec, is caught and turned into an empty
			// array. A failed copy therefore looks the same as an empty vector. The other
			// overloads let exceptions reach the caller.
			try
			{
				// Sized to Count so CopyTo has exactly one slot per element. An empty vector gives
				// a zero-length array.
				System.Byte[] bytes = new System.Byte[vec.Count];
				vec.CopyTo(bytes);

				return bytes;
			}
			catch(System.Exception)
			{
				return System.Array.Empty<System.Byte>();
			}
		  
		}

		/// <summary>
		/// Converts a <c>ByteVectorVector</c> to a <c>object[]</c> value
		/// </summary>
		public static System.Object[] ToArray(ByteVectorVector vec)
		{
			// No exception is caught here, unlike the ByteVector overload.
			ByteVector[] bytevecs = new ByteVector[vec.Count];
			vec.CopyTo(bytevecs);

			// Each entry is a byte array stored in an object slot, so callers must cast it, e.g.
			// (byte[])result[0].
			object[] arrays = new object[vec.Count];
			for(System.UInt32 i = 0; i < vec.Count; ++i)
			{
				// A new array for every entry. An empty inner vector gives a zero-length array,
				// never null.
				System.Byte[] bytes = new System.Byte[bytevecs[i].Count];
				bytevecs[i].CopyTo(bytes);

				arrays[i] = bytes;
			}
			
			return arrays;
		}

		/// <summary>
		/// Converts a <c>StringVector</c> to a <c>System.String[]</c> value
		/// </summary>
		public static System.String[] ToArray(StringVector vec)
		{
			// This and the overloads below all follow one pattern. The array is sized to Count and
			// filled by CopyTo, and an empty vector yields a zero-length array.
			System.String[] array = new System.String[vec.Count];
			vec.CopyTo(array);

			return array;
		}

		/// <summary>
		/// Converts a <c>UnsignedIntVector</c> to a <c>UInt32[]</c> value
		/// </summary>
		public static System.UInt32[] ToArray(UnsignedIntVector vec)
		{
			System.UInt32[] array = new System.UInt32[vec.Count];
			vec.CopyTo(array);

			return array;
		}

		/// <summary>
		/// Converts a <c>TerminalPeripheralVector</c> to a <c>TerminalPeripheral[]</c> value
		/// </summary>
		public static TerminalPeripheral[] ToArray(TerminalPeripheralVector vec)
		{
			TerminalPeripheral[] array = new TerminalPeripheral[vec.Count];
			vec.CopyTo(array);

			return array;
		}


		/// <summary>
		/// Converts a <c>DesfireFileVector</c> to a <c>DesfireFile[]</c> value
		/// </summary>
		public static DesfireFile[] ToArray(DesfireFileVector vec)
		{
			DesfireFile[] array = new DesfireFile[vec.Count];
			vec.CopyTo(array);

			return array;
		}

		/// <summary>
		/// Converts a <c>DesfireApplicationVector</c> to a <c>DesfireApplication[]</c> value
		/// </summary>
		public static DesfireApplication[] ToArray(DesfireApplicationVector vec)
		{
			DesfireApplication[] array = new DesfireApplication[vec.Count];
			vec.CopyTo(array);

			return array;
		}

		/// <summary>
		/// Converts a <c>AccessScheduleVector</c> to a <c>AccessSchedule[]</c> value
		/// </summary>
		public static AccessSchedule[] ToArray(AccessScheduleVector vec)
		{
			AccessSchedule[] array = new AccessSchedule[vec.Count];
			vec.CopyTo(array);
			return array;
		}
		
		/// <summary>
		/// Converts a <c>HolidayScheduleVector</c> to a <c>HolidaySchedule[]</c> value
		/// </summary>
		public static HolidaySchedule[] ToArray(HolidayScheduleVector vec)
		{
			HolidaySchedule[] array = new HolidaySchedule[vec.Count];
			vec.CopyTo(array);
			return array;
		}

		/// <summary>
		/// Converts a <c>TimeRangeVector</c> to a <c>TimeRange[]</c> value
		/// </summary>
		public static TimeRange[] ToArray(TimeRangeVector vec)
		{
			TimeRange[] array = new TimeRange[vec.Count];
			vec.CopyTo(array);
			return array;
		}

		/// <summary>
		/// Converts a <c>VideoPhoneParametersVector</c> to a <c>VideoPhoneParameters[]</c> value
		/// </summary>
		public static VideoPhoneParameters[] ToArray(VideoPhoneParametersVector vec)
		{
			VideoPhoneParameters[] array = new VideoPhoneParameters[vec.Count];
			vec.CopyTo(array);
			return array;
		}

		/// <summary>
		/// Converts a <c>JobCodeCategoryVector</c> to a <c>JobcodeCategory[]</c> value
		/// </summary>
		public static JobcodeCategory[] ToArray(JobcodeCategoryVector vec)
		{
			JobcodeCategory[] array = new JobcodeCategory[vec.Count];
			vec.CopyTo(array);
			return array;
		}

		/// <summary>
		/// Converts a <c>FileDetailsPtrVector</c> to a <c>FileDetails[]</c> value
		/// </summary>
		public static FileDetails[] ToArray(FileDetailsPtrVector vec)
		{
			FileDetails[] array = new FileDetails[vec.Count];
			vec.CopyTo(array);
			return array;
		}


		/// <summary>
		/// Converts a <c>ConfigurationEventVector</c> to a <c>ConfigurationEvent[]</c> value
		/// </summary>
		public static ConfigurationEvent[] ToArray(ConfigurationEventVector vec)
		{
			ConfigurationEvent[] array = new ConfigurationEvent[vec.Count];
			vec.CopyTo(array);

			return array;
		}
		/// <summary>
		/// Converts a <c>IpRangeVector</c> to a <c>IpRange[]</c> value
		/// </summary>
		public static IpRange[] ToArray(IpRangeVector vec)
		{
			IpRange[] array = new IpRange[vec.Count];
			vec.CopyTo(array);

			return array;
		}

		/// <summary>
		/// Converts a <c>WifiSettingsVector</c> to a <c>WifiSettings[]</c> value
		/// </summary>
		public static WifiSettings[] ToArray(WifiSettingsVector vec)
		{
			WifiSettings[] array = new WifiSettings[vec.Count];
			vec.CopyTo(array);

			return array;
		}
		/// <summary>
		/// Converts a <c>DynamicMessageVector</c> to a <c>DynamicMessage[]</c> value
		/// </summary> 
		public static DynamicMessage[] ToArray(DynamicMessageVector vec)
		{
			DynamicMessage[] array = new DynamicMessage[vec.Count];
			vec.CopyTo(array);

			return array;
		}

		/// <summary>
		/// Copies any vector whose element type is named by the caller, e.g. ToArray&lt;TimeRange&gt;(vec).
		/// </summary>
		public static T[] ToArray<T>(System.Collections.Generic.IEnumerable<T> vec)
		{
			return new System.Collections.Generic.List<T>(vec).ToArray();
		}



	}

	
}
