/*
 * Provides a Thrift transport over a file stream whose direction is fixed at construction: in read
 * mode only Read passes data through, and in write mode only Write does, while calls in the other
 * direction do nothing. Read, Write and Flush throw TTransportException NotOpen when the stream is
 * null, either after Close or when the bool-only constructor was used. EncryptContent and
 * DecryptContent handle whole files with AES-128 in ECB mode. They build a 16-byte key from an
 * optional string through GetBytesFromString, and use the key field when that string is null or
 * empty.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
    public class ManualStream : TTransport
    {
        protected Stream _mainStream;
        protected bool _isReadMode;
        private byte[] DEFAULT_ENCRYPTION_KEY = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private bool _IsDisposed = false;

        /// <summary>
        /// Leaves _mainStream null, so a subclass must assign the protected field before Read in
        /// read mode, Write in write mode, or Flush will work.
        /// </summary>
        public ManualStream(bool readFile)
        {
            _isReadMode = readFile;
        }

        public ManualStream(String streamPath, bool readFile)
        {
            // Read mode opens the file or creates it, keeping its content, while write mode
            // truncates or creates it. Both modes use ReadWrite access.
            _mainStream = new FileStream(streamPath, readFile ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.ReadWrite);
            _isReadMode = readFile;
        }

        public Stream MainStream { get { return _mainStream; } }

        public bool IsReadMode { get { return _isReadMode; } }

        /// <summary>
        /// Reports true even when the stream is null or closed.
        /// </summary>
        public override bool IsOpen { get { return true; } }

        public override void Open() { }

        public override void Close()
        {
            if (_mainStream is not null)
            {
                _mainStream.Close();
                // Nulling the field makes later calls throw NotOpen, and it lets a second Close do
                // nothing.
                _mainStream = null;
            }
        }

        public override int Read(byte[] buf, int off, int len)
        {
            // A transport in write mode returns 0 bytes here, which callers may read as the end of
            // data.
            if (!IsReadMode)
            {
                return 0;
            }

            if (MainStream == null)
            {
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Cannot read from null inputstream");
            }
            else
            {
                return MainStream.Read(buf, off, len);
            }
        }

        public override void Write(byte[] buf, int off, int len)
        {
            // Writes in read mode are dropped without any error.
            if (IsReadMode)
            {
                return;
            }

            if (MainStream == null)
            {
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Cannot write to null outputstream");
            }
            else
            {
                MainStream.Write(buf, off, len);
            }
        }

        public override void Flush()
        {
            if (MainStream == null)
            {
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Cannot flush null outputstream");
            }
            MainStream.Flush();
        }

        public void EncryptContent(string tempFilePath, string fileName, string encryptionKey = null)
        {
            try
            {
                byte[] encryptKey = DEFAULT_ENCRYPTION_KEY;
                byte[] responseByte = System.IO.File.ReadAllBytes(tempFilePath);
                // Empty input is rejected before any cipher work.
                if (responseByte.Length is 0)
                    throw new Exception("Invalid file content");

                if (!string.IsNullOrEmpty(encryptionKey))
                {
                    encryptKey = GetBytesFromString(encryptionKey);
                }

                byte[] encryptedByte = Encrypt(responseByte, encryptKey);
                System.IO.File.WriteAllBytes(fileName, encryptedByte);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps up to 16 characters, one byte each, through Convert.ToByte(char), which throws
        /// OverflowException for a character above 255. Shorter strings leave the trailing bytes
        /// zero and longer strings are cut off. For example, "abc" gives 0x61, 0x62, 0x63 followed
        /// by 13 zero bytes.
        /// </summary>
        private static byte[] GetBytesFromString(string str)
        {
            int strLen = str.Length;
            int k = 0;
            var encKey = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                if (k < strLen)
                {
                    encKey[i] = Convert.ToByte(str[k]);
                    k++;
                }
                else
                {
                    continue;
                }
            }
            return encKey;
        }

        private static string GetStringFromBytes(byte[] bytes)
        {
            var chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// The argument order is the reverse of EncryptContent: the cipher text is read from
        /// responseFile and the plain text is written to tempFile.
        /// </summary>
        public void DecryptContent(string tempFile, string responseFile, string decryptionKey)
        {
            try
            {
                byte[] decryptKey = DEFAULT_ENCRYPTION_KEY;
                byte[] responseByte = System.IO.File.ReadAllBytes(responseFile);
                if (responseByte.Length is 0)
                {
                    throw new Exception("Invalid file content");
                }

                if (!string.IsNullOrEmpty(decryptionKey))
                {
                    decryptKey = GetBytesFromString(decryptionKey);
                }

                byte[] decryptedbyte = Decrypt(responseByte, decryptKey);
                System.IO.File.WriteAllBytes(tempFile, decryptedbyte);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!_IsDisposed)
            {
                if (disposing)
                {
                    if (MainStream is not null)
                        MainStream.Dispose();
                }
            }
            // The flag is set even when disposing is false, so a later Dispose(true) will not
            // dispose the stream.
            _IsDisposed = true;
        }

        /// <summary>
        /// The key must be 16 bytes to match KeySize 128, which GetBytesFromString always yields.
        /// ECB ignores the IV. The default PKCS7 padding rounds output up to the next multiple of
        /// 16, so 20 bytes become 32 and 16 bytes also become 32.
        /// </summary>
        private static byte[] Encrypt(byte[] input, byte[] key)
        {
            AesManaged aesAlgo = new AesManaged
            {
                KeySize = 128,
                Key = key,
                BlockSize = 128,
                Mode = CipherMode.ECB,
                IV = new byte[16]
            };
            var encryptedBytes = aesAlgo.CreateEncryptor(aesAlgo.Key, aesAlgo.IV)
               .TransformFinalBlock(input, 0, input.Length);
            return encryptedBytes;
        }

        private static byte[] Decrypt(byte[] responseByte, byte[] key)
        {
            AesManaged aesAlgo = new AesManaged
            {
                KeySize = 128,
                Key = key,
                BlockSize = 128,
                Mode = CipherMode.ECB,
                IV = new byte[16]
            };
            // Input whose length is not a multiple of 16, or padding that does not check out under
            // the given key, makes TransformFinalBlock throw a CryptographicException.
            var decryptedBytes = aesAlgo.CreateDecryptor(aesAlgo.Key, aesAlgo.IV)
                .TransformFinalBlock(responseByte, 0, responseByte.Length);
            return decryptedBytes;
        }
    }
}
