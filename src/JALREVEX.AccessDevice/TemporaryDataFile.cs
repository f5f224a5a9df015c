using System;
using System.IO;

namespace JALREVEX.AccessDevice
{
    /// <summary>
    /// Writes the given data to a new temporary file; the file is deleted on Dispose.
    /// </summary>
    internal sealed class TemporaryDataFile : IDisposable
    {
        /// <summary>
        /// The full path of the temporary file.
        /// </summary>
        public String Name { get; private set; }

        public TemporaryDataFile(byte[] data)
        {
            Name = Path.GetTempFileName();
            File.WriteAllBytes(Name, data);
        }

        public void Dispose()
        {
            if (Name != null)
            {
                File.Delete(Name);
                Name = null;
            }
        }
    }
}
