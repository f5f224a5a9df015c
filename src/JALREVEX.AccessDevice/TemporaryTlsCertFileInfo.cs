/*
 * Wraps the CA and client certificate bytes in TemporaryDataFile objects so TLS code can read them
 * by file path through ITlsCertFileInfo, along with the client certificate password. Both files
 * are created in the constructor, and their names serve as the path properties until Dispose.
 * Dispose releases both files once, and from then on each path property returns String.Empty.
 */
using System;

namespace JALREVEX.AccessDevice
{
    internal sealed class TemporaryTlsCertFileInfo : ITlsCertFileInfo, IDisposable
    {
        #region Fields

        /// <summary>
        /// Holds the CA certificate data. It is nulled on dispose, so CaCertPath falls back to
        /// String.Empty.
        /// </summary>
        private TemporaryDataFile mCaCertFile;

        /// <summary>
        /// Holds the client certificate data. It follows the same lifetime rule as mCaCertFile.
        /// </summary>
        private TemporaryDataFile mClientCertFile;

        #endregion Fields


        #region Constructor

        //---------------------------------------------------------------------------
        public TemporaryTlsCertFileInfo(byte[] caCertData, byte[] clientCertData, String clientCertPassword)
        //---------------------------------------------------------------------------
        {
            // The CA file is created first and the client file second, each from its own byte
            // array.
            mCaCertFile = new TemporaryDataFile(caCertData);

            mClientCertFile = new TemporaryDataFile(clientCertData);

            // The password is held only in this property, not in a file, so it stays readable
            // after Dispose.
            ClientCertPassword = clientCertPassword;
        }
        #endregion Constructor


        #region Properties

        /// <summary>
        /// The path to the CA certificate that this instance owns.
        /// </summary>
        //-----------------------------------------------------------------------
        public String CaCertPath => mCaCertFile?.Name ?? String.Empty;
        //-----------------------------------------------------------------------


        /// <summary>
        /// The path to the client certificate that this instance owns.
        /// </summary>
        //-----------------------------------------------------------------------
        public String ClientCertPath => mClientCertFile?.Name ?? String.Empty;
        //-----------------------------------------------------------------------


        /// <summary>
        /// The password of the client certificate that this instance owns.
        /// </summary>
        //------------------------------------------
        public String ClientCertPassword { get; }
        //------------------------------------------


        #endregion Properties


        #region IDisposable Support
        //-----------------------------------------------------------------------
        private Boolean disposedValue = false;    // To detect redundant calls

        //-----------------------------------------------------------------------
        private void Dispose(Boolean disposing)
        //-----------------------------------------------------------------------
        {
            // This flag guard makes every Dispose call after the first do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    mCaCertFile?.Dispose();
                    // Nulling the field makes CaCertPath return String.Empty rather than the name
                    // of a released file.
                    mCaCertFile = null;

                    mClientCertFile?.Dispose();
                    mClientCertFile = null;
                }

                // The flag is set even when disposing is false, and in that case the files are
                // left untouched.
                disposedValue = true;
            }
        }

        //-----------------------------------------------------------------------
        public void Dispose()
        //-----------------------------------------------------------------------
        {
            // Do not modify this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
