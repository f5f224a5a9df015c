/*
 * Derives and loads the secret keys a contactless card reader needs for iClass, DESFire (3DES and
 * AES), SEOS, MIFARE Classic, MIFARE Plus, L1, USB and AES device keys. Each card type has two
 * routes to its keys. ReadXKeysFromFile deserializes keys from an XML file and checks their count
 * and byte lengths. GetXKeysConfig derives the same shape of keys from a passphrase through a
 * GenerateX helper. Most file readers first ask the host's selected device, cast to ICryptoDevice,
 * whether that key type is configurable. Failures are shown in a MessageBox and logged through the
 * host, with every text looked up by key in the shared ResourceManager.
 */
using System;
using System.Resources;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using JALREVEX.PluginLoader;
using JALREVEX.Interfaces;
using System.Windows;
using System.Collections.Generic;
using System.Linq;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
	/// <summary>
	/// Holds no state besides the resource manager, so its methods can be called in any order and
	/// each derivation depends only on its arguments and the static base texts.
	/// </summary>
	class KeyManager
	{
		#region iClass
		/// <summary>
		/// These ASCII base texts are appended after the UTF-8 passphrase and hashed with SHA-1 in
		/// GenerateDESFire3DESKey, one text per DESFire key role. Changing any byte changes every
		/// key derived for that role, so it would no longer match keys derived earlier or saved to
		/// files.
		/// </summary>
		readonly internal static byte[] DESFIRE_3DES_PICC_MASTERKEY_BASETEXT = Encoding.ASCII.GetBytes("DES3 DESfire card key base text");
		readonly internal static byte[] DESFIRE_3DES_APP_MASTERKEY_BASETEXT = Encoding.ASCII.GetBytes("DES3 DESfire appli key base text");
		readonly internal static byte[] DESFIRE_3DES_APP_READKEY_BASETEXT = Encoding.ASCII.GetBytes("DES3 DESfire file key base text");
		/// <summary>
		/// Sixteen-byte arrays passed as the PBKDF2 salt in GenerateDESFireAESKey, one array per
		/// DESFire key role. Their contents feed every AES key derived later, so they must stay
		/// fixed for regenerated keys to match.
		/// </summary>
		readonly internal static byte[] DESFIRE_AES_PICC_MASTERKEY_BASETEXT = new byte[16];
		readonly internal static byte[] DESFIRE_AES_APP_MASTERKEY_BASETEXT = new byte[16];
		readonly internal static byte[] DESFIRE_AES_APP_READKEY_BASETEXT = new byte[16];
		/// <summary>
		/// Used as the first 16 bytes of a 20-byte salt, with a 4-byte key index appended by
		/// GenerateMifarePlusKey and GenerateIClassKey respectively.
		/// </summary>
		readonly internal static byte[] MIFARE_PLUS_BASETEXT = new byte[16];
		readonly internal static byte[] ICLASS_BASETEXT = new byte[16];
		/// <summary>
		/// Chosen by GetAESKeyConfig according to the AesKeyId, and used directly as the PBKDF2
		/// salt.
		/// </summary>
		readonly internal static byte[] OSDP_SCBK_BASETEXT = new byte[16];
		readonly internal static byte[] CARD_DATA_KEY_BASETEXT = new byte[16];
		/// <summary>
		/// Produces an eight-digit year-month-day, a literal T (escaped so it is not read as a
		/// format specifier) and a six-digit hour-minute-second. It stamps each generated iClass
		/// and MIFARE key entry.
		/// </summary>
		public const string MA_DATE_FORMAT = "yyyyMMdd\\THHmmss";
		/// <summary>
		/// Source of every user-visible and logged message; the methods look texts up by fixed keys
		/// such as "MESSAGEBOX_HEADER".
		/// </summary>
		private readonly ResourceManager mResourceManager;
		/// <summary>
		/// The resource manager is stored as is and used on every error path, so it has to be
		/// non-null before any read method hits an error.
		/// </summary>
		public KeyManager(ResourceManager resourceManager)
        {
			mResourceManager = resourceManager;
        }
		#region KEYS RETRIEVING FROM FILE
		/// <summary>
		/// Loads exactly nine iClass key entries from an XML file. It returns false when the device
		/// cannot take iClass keys, when the file is empty, when the count is wrong or when reading
		/// fails. It throws for an empty file name or a missing file.
		/// </summary>
		public bool ReadIClassKeysFromFile(IPluginHost pluginhost, string fileFullName, out List<IClassKey> key_list)
		{
			key_list = null;

			// Returns before any file access, leaving key_list null, when no device is selected or
			// the device refuses iClass configuration.
			if(!IsIClassConfigurable(pluginhost))
				return false;

			String errorMessage;

			// This check and the existence check below run outside the try block, so their
			// exceptions reach the caller instead of being turned into a false return.
			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);
			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					// A zero-length file would make the XmlSerializer throw. Checking EndOfStream
					// first lets an empty file get the "not loaded" message instead of the generic
					// read error.
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(List<IClassKey>));
						// Malformed XML or a wrong root element throws here and ends in the catch
						// below, which sets key_list to null and returns false.
						key_list = (List<IClassKey>)serializer.Deserialize(reader);
						// Nine matches the number of slots GetIClassKeysConfig generates. On this
						// path key_list still holds the deserialized list when false is returned.
						if (key_list.Count != 9)
						{
							MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
							pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
							return false;
						}
					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
				}
			}

			catch (Exception ex)
			{
				// Clears any partly assigned list, so callers never see a half-read result after
				// an exception.
				key_list = null;
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Derives nine iClass key pairs, indices 0 to 8, from one passphrase, all stamped with the
		/// same date. cryptoDevice is the host's selected device when it implements ICryptoDevice
		/// and null otherwise; this method only hands it back.
		/// </summary>
		internal bool GetIClassKeysConfig(IPluginHost pluginhost, String passPhrase, DateTime date, out ICryptoDevice cryptoDevice, out List<IClassKey> key_list)
		{
			cryptoDevice = pluginhost.GiveSelectedDevice() as ICryptoDevice;
			key_list = new List<IClassKey>(9);
			try
			{
				// Each index gives a distinct salt suffix, so every slot gets its own key A and
				// key B from the same passphrase.
				for (int i = 0; i < 9; i++)
				{
					//Key A generation
					GenerateIClassKey(passPhrase, ICLASS_BASETEXT, i, out byte[] keyA);
					// Setting the sign bit separates key B's index from key A's. For i = 3, key A
					// uses 0x00000003 and key B uses 0x80000003; on a little-endian machine the
					// appended bytes are 03 00 00 00 and 03 00 00 80.
					int hmacIndex = i | int.MinValue; // Set msb to 1 for HMAC key index
					//Key B generation
					GenerateIClassKey(passPhrase, ICLASS_BASETEXT, hmacIndex, out byte[] keyB);
					// Entry fields in order are the slot number, key A, key B, the formatted date,
					// an empty string and zero.
					key_list.Add(new IClassKey((uint)i, keyA, keyB, date.ToString(MA_DATE_FORMAT), "", 0));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return true;
		}
		/// <summary>Checks if iClass keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsIClassConfigurable(IPluginHost pluginhost)
		{
			// The pattern match yields false both when nothing is selected and when the selected
			// device is not an ICryptoDevice, so no null check is needed. The other
			// IsXConfigurable methods follow the same shape.
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.isIClassConfigurable() : false;
		}
		/// <summary>
		/// Builds a 20-byte salt from the 16 base bytes followed by the 4 bytes of the index. It
		/// runs PBKDF2 over the passphrase with that salt and returns the first 8 output bytes.
		/// </summary>
		internal void GenerateIClassKey(string passPhrase, byte[] baseText, int diversifyingIndex, out byte[] key)
		{
			byte[] rfc2898DeriveBaseTextDiversification = new byte[baseText.Length + 4];

			// BitConverter uses the machine's byte order, so the salt bytes, and with them the
			// keys, depend on the platform's endianness.
			byte[] bDiversifyingIndex = BitConverter.GetBytes(diversifyingIndex);

			Buffer.BlockCopy(baseText, 0, rfc2898DeriveBaseTextDiversification, 0, baseText.Length);
			Buffer.BlockCopy(bDiversifyingIndex, 0, rfc2898DeriveBaseTextDiversification, baseText.Length, bDiversifyingIndex.Length);

			// Rfc2898DeriveBytes with a string password encodes it as UTF-8 and, with this
			// constructor, uses HMAC-SHA1 for 4096 iterations. The same passphrase, salt and count
			// always give the same bytes, which is what lets keys be regenerated.
			Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(passPhrase, rfc2898DeriveBaseTextDiversification, 4096);

			key = rfc.GetBytes(8);
		}

		/// <summary>
		/// Loads the three 16-byte DESFire 3DES keys from an XML-serialized DESFireKeyEntity. It
		/// follows the same rules as the iClass reader: a device check, thrown exceptions for a bad
		/// file name, and false for empty or invalid content.
		/// </summary>
		internal bool ReadDESFire3DESKeysFromFile(IPluginHost pluginhost, string fileFullName, out DESFireKeyEntity entity)
		{
			// Starting with all three keys null means every early false return hands the caller an
			// entity that holds no usable key.
			entity = new DESFireKeyEntity
			{
				PICC_MasterKey = null,
				APP_MasterKey = null,
				APP_ReadKey = null
			};

			if (!IsDESFireConfigurable(pluginhost))
				return false;

			String errorMessage;

			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);

			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(DESFireKeyEntity));
						entity = (DESFireKeyEntity)serializer.Deserialize(reader);
					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
																					mResourceManager.GetString("MESSAGEBOX_HEADER"),
																					MessageBoxButton.OK,
																					MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}

					// Elements missing from the XML leave the matching properties null, and a null
					// entity is also possible, so each one is checked before the length test reads
					// .Length.
					if (entity == null || entity.APP_MasterKey == null || entity.APP_ReadKey == null || entity.PICC_MasterKey == null)
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
					// Each key must be exactly 16 bytes, the length GetDESFire3DESKeysConfig
					// produces.
					if (entity.APP_MasterKey.Length != 16 || entity.PICC_MasterKey.Length != 16 || entity.APP_ReadKey.Length != 16)
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				// Unlike the early false returns, the exception path sets entity itself to null.
				entity = null;
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Derives the PICC master, application master and application read keys from one
		/// passphrase, each with its own base text so the three differ. The entity is filled only
		/// after all three are generated and pass the length check, so a false return leaves it
		/// empty.
		/// </summary>
		internal bool GetDESFire3DESKeysConfig(string passPhrase, out DESFireKeyEntity entity)
		{
			entity = new DESFireKeyEntity();

			try
			{
				//PICC Master key generation
				GenerateDESFire3DESKey(passPhrase, DESFIRE_3DES_PICC_MASTERKEY_BASETEXT, out byte[] Master_Picc);

				//APP Master key generation
				GenerateDESFire3DESKey(passPhrase, DESFIRE_3DES_APP_MASTERKEY_BASETEXT, out byte[] Master_App);

				//APP Read key generation
				GenerateDESFire3DESKey(passPhrase, DESFIRE_3DES_APP_READKEY_BASETEXT, out byte[] App_Read);

				if (Master_Picc.Length != 16 || Master_App.Length != 16 || App_Read.Length != 16)
				{
					return false;
				}

				entity.APP_MasterKey = Master_App;
				entity.APP_ReadKey = App_Read;
				entity.PICC_MasterKey = Master_Picc;

			}
			catch (Exception ex)
			{
				throw ex;
			}

			return true;
		}

		/// <summary>Checks if DESFire keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsDESFireConfigurable(IPluginHost pluginhost)
		{
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.isDESFireConfigurable() : false;
		}

		internal void GenerateDESFire3DESKey(string passPhrase, byte[] salt, out byte[] key)
		{
			try
			{
				byte[] bytePassPhrase = Encoding.UTF8.GetBytes(passPhrase);

				//To salt data we add Passphrase and Salt and convert it into a byte
				byte[] saltedData = new byte[salt.Length + bytePassPhrase.Length];
				// Passphrase bytes come first and the base text second. Swapping the order would
				// change the hash and so every derived 3DES key.
				Buffer.BlockCopy(bytePassPhrase, 0, saltedData, 0, bytePassPhrase.Length);
				Buffer.BlockCopy(salt, 0, saltedData, bytePassPhrase.Length, salt.Length);

				using (var sha = new SHA1CryptoServiceProvider())
				{
					// SHA-1 yields 20 bytes and the first 16 form the key; for a 5-byte passphrase
					// plus a 31-byte base text, 36 bytes are hashed.
					key = sha.ComputeHash(saltedData).Take(16).ToArray();
				}
			}
			catch (Exception)
			{
				key = new byte[16];
				throw; //rethrow improves debugging on device
			}
		}

		/// <summary>
		/// Applies the same checks as the 3DES reader to the same DESFireKeyEntity type, so the
		/// file format alone does not show whether its keys are 3DES or AES.
		/// </summary>
		internal bool ReadDESFireAESKeysFromFile(IPluginHost pluginhost, string fileFullName, out DESFireKeyEntity entity)
		{
			entity = new DESFireKeyEntity
			{
				PICC_MasterKey = null,
				APP_MasterKey = null,
				APP_ReadKey = null
			};

			if (!IsDESFireConfigurable(pluginhost))
				return false;

			String errorMessage;

			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);

			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(DESFireKeyEntity));
						entity = (DESFireKeyEntity)serializer.Deserialize(reader);
					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
						mResourceManager.GetString("MESSAGEBOX_HEADER"),
						MessageBoxButton.OK,
						MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}

					if (entity == null || entity.APP_MasterKey == null || entity.APP_ReadKey == null || entity.PICC_MasterKey == null)
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
										mResourceManager.GetString("MESSAGEBOX_HEADER"),
										MessageBoxButton.OK,
										MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
					if (entity.PICC_MasterKey.Length != 16 || entity.APP_MasterKey.Length != 16 || entity.APP_ReadKey.Length != 16)
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
										mResourceManager.GetString("MESSAGEBOX_HEADER"),
										MessageBoxButton.OK,
										MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				entity = null;
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Unlike the iClass and MIFARE Plus helpers, no index is appended: the base text is the
		/// whole salt. The result is the first 16 bytes of PBKDF2-HMAC-SHA1 with 4096 iterations.
		/// </summary>
		internal void GenerateDESFireAESKey(string passPhrase, byte[] salt, out byte[] key)
		{
			Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(passPhrase, salt, 4096);

			key = rfc.GetBytes(16);
		}

		/// <summary>
		/// AES counterpart of GetDESFire3DESKeysConfig. It uses PBKDF2 instead of a single SHA-1
		/// hash and one AES base text per key role.
		/// </summary>
		internal bool GetDESFireAESKeysConfig(string passPhrase, out DESFireKeyEntity entity)
		{
			entity = new DESFireKeyEntity();

			try
			{
				//PICC Master key generation
				GenerateDESFireAESKey(passPhrase, DESFIRE_AES_PICC_MASTERKEY_BASETEXT, out byte[] Master_Picc);

				//APP Master key generation
				GenerateDESFireAESKey(passPhrase, DESFIRE_AES_APP_MASTERKEY_BASETEXT, out byte[] Master_App);

				//APP Read key generation
				GenerateDESFireAESKey(passPhrase, DESFIRE_AES_APP_READKEY_BASETEXT, out byte[] App_Read);

				if (Master_Picc.Length != 16 || Master_App.Length != 16 || App_Read.Length != 16)
				{
					return false;
				}

				entity.APP_MasterKey = Master_App;
				entity.APP_ReadKey = App_Read;
				entity.PICC_MasterKey = Master_Picc;
			}

			catch (Exception ex)
			{
				throw ex;
			}
			return true;
		}
		/// <summary>
		/// Loads three 16-byte SEOS keys (ENC, MAC, AUTH). It has no device-capability check, so it
		/// reads the file whatever device is selected.
		/// </summary>
		internal bool ReadSEOSKeysFromFile(IPluginHost pluginhost, string fileFullName, out SeosKeyEntity entity)
		{
			entity = new SeosKeyEntity
			{
				ENC_SEOSKey = null,
				MAC_SEOSKey = null,
				AUTH_SEOSKey = null
			};

			String errorMessage;

			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);

			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(SeosKeyEntity));
						entity = (SeosKeyEntity)serializer.Deserialize(reader);
					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}

					// Any of the three keys missing from the XML fails the load before the lengths
					// are read.
					if (entity == null || entity.ENC_SEOSKey == null || entity.MAC_SEOSKey == null || entity.AUTH_SEOSKey == null)
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
					if (entity.ENC_SEOSKey.Length != 16 || entity.MAC_SEOSKey.Length != 16 || entity.AUTH_SEOSKey.Length != 16)
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				entity = null;
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Loads the 40 MIFARE Classic key entries from XML. Every key A and key B must be 6 bytes,
		/// matching GenerateMifareClassicKey's output.
		/// </summary>
		internal bool ReadMifareClassicKeysFromFile(IPluginHost pluginhost, string fileFullName, out List<MifareKey> key_list)
		{
			key_list = null;

			if(!IsMifareClassicConfigurable(pluginhost))
				return false;

			String errorMessage;

			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);
			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(List<MifareKey>));
						key_list = (List<MifareKey>)serializer.Deserialize(reader);
						// If an entry's keyA or keyB is null, the lambda throws a
						// NullReferenceException. The catch below then reports it as an unreadable
						// file and returns false.
						MifareKey invalidKeyALength = key_list.Find(x => x.keyA.Length != 6);
						MifareKey invalidKeyBLength = key_list.Find(x => x.keyB.Length != 6);
						// The list fails if any single condition fails; for example, 40 entries
						// with one 5-byte key B are rejected.
						if (key_list.Count != 40 || invalidKeyALength != null || invalidKeyBLength != null)
						{
							MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
							pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
							return false;
						}

					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), null);
						return false;
					}

				}


			}
			catch (Exception ex)
			{
				key_list = null;
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Derives 40 key pairs for slots 0 to 39, tagged with the CRYPTO1 algorithm. A false
		/// return leaves key_list holding only the entries built before the failing slot.
		/// </summary>
		internal bool GetMifareClassicKeysConfig(String passPhrase, DateTime date, out List<MifareKey> key_list)
		{
			key_list = new List<MifareKey>(40);
			try
			{
				for (int i = 0; i < 40; i++)
				{
					GenerateMifareClassicKey(passPhrase, i, out byte[] keyA);
					// The same sign-bit trick as the iClass generator: slot 7 uses index
					// 0x00000007 for key A and 0x80000007 for key B.
					int hmacIndex = i | int.MinValue; // Set msb to 1 for HMAC key index
					GenerateMifareClassicKey(passPhrase, hmacIndex, out byte[] keyB);

					if (keyA.Length != 6 || keyB.Length != 6)
					{
						return false;
					}

					key_list.Add(new MifareKey((uint)i, ContactlessCipherAlgo.CRYPTO1, keyA, keyB, date.ToString(MA_DATE_FORMAT), "", 0));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return true;
		}
		/// <summary>Checks if MifareClassic keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsMifareClassicConfigurable(IPluginHost pluginhost)
		{
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.isMifareClassicConfigurable() : false; 
		}

		/// <summary>
		/// Hashes the UTF-8 passphrase followed by the four index bytes with SHA-1 and keeps the
		/// first 6 bytes. For the passphrase "ab" and index 1 on a little-endian machine, the
		/// hashed input is 61 62 01 00 00 00.
		/// </summary>
		internal void GenerateMifareClassicKey(string passPhrase, int diversifyingIndex, out byte[] key)
		{
			try
			{
				byte[] saltedPassPhrase = Encoding.UTF8.GetBytes(passPhrase);		
				byte[] bDiversifyingIndex = BitConverter.GetBytes(diversifyingIndex);

				byte[] saltedData = new byte[bDiversifyingIndex.Length + saltedPassPhrase.Length];
				Buffer.BlockCopy(saltedPassPhrase, 0, saltedData, 0, saltedPassPhrase.Length);
				Buffer.BlockCopy(bDiversifyingIndex, 0, saltedData, saltedPassPhrase.Length, bDiversifyingIndex.Length);

				using (var sha = new SHA1CryptoServiceProvider())
				{
					key = sha.ComputeHash(saltedData).Take(6).ToArray();
				}
			}
			catch (Exception)
			{
				// The exception is rethrown, so callers never receive this zeroed array as a key.
				key = new byte[6];
				throw; //rethrow improves debugging on device
			}
		}
		/// <summary>
		/// Loads 40 MIFARE Plus key entries from XML. It checks them like the Classic reader,
		/// except that each key must be 16 bytes.
		/// </summary>
		internal bool ReadMifarePlusKeysFromFile(IPluginHost pluginhost, string fileFullName, out List<MifareKey> key_list)
		{
			key_list = null;

			if (!IsMifarePlusConfigurable(pluginhost))
				return false;

			String errorMessage;

			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);
			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(List<MifareKey>));
						key_list = (List<MifareKey>)serializer.Deserialize(reader);
						MifareKey invalidKeyALength = key_list.Find(x => x.keyA.Length != 16);
						MifareKey invalidKeyBLength = key_list.Find(x => x.keyB.Length != 16);
						if (key_list.Count != 40 || invalidKeyALength != null || invalidKeyBLength != null)
						{
							MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
							// Unlike most readers, this log call attaches a new Exception carrying
							// the message text, so the log entry has an exception object even
							// though nothing was thrown.
							pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"), new Exception(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE")));
							return false;
						}

					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), new Exception(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE")));
						return false;
					}

				}

			}
			catch (Exception ex)
			{
				key_list = null;
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Derives 40 AES-128 key pairs for slots 0 to 39 through GenerateMifarePlusKey, using the
		/// same key A and key B index scheme as the iClass and Classic generators.
		/// </summary>
		internal bool GetMifarePlusKeysConfig(String passPhrase, DateTime date, out List<MifareKey> key_list)
		{
			key_list = new List<MifareKey>(40);
			try
			{
				for (int i = 0; i < 40; i++)
				{
					GenerateMifarePlusKey(passPhrase, MIFARE_PLUS_BASETEXT, i, out byte[] keyA);
					int hmacIndex = i | int.MinValue; // Set msb to 1 for HMAC key index
					GenerateMifarePlusKey(passPhrase, MIFARE_PLUS_BASETEXT, hmacIndex, out byte[] keyB);

					if (keyA.Length != 16 || keyB.Length != 16)
					{
						return false;
					}

					key_list.Add(new MifareKey((uint)i, ContactlessCipherAlgo.AES128, keyA, keyB, date.ToString(MA_DATE_FORMAT), "", 0));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return true;
		}
		/// <summary>Checks if MifarePlus keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsMifarePlusConfigurable(IPluginHost pluginhost)
		{
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.isMifarePlusConfigurable() : false;
		}

		/// <summary>
		/// Builds the salt the same way as GenerateIClassKey, base text then four index bytes, but
		/// returns 16 PBKDF2 bytes instead of 8.
		/// </summary>
		internal void GenerateMifarePlusKey(string passPhrase, byte[] baseText, int diversifyingIndex, out byte[] key)
		{
			byte[] rfc2898DeriveBaseTextDiversification = new byte[baseText.Length + 4];

			byte[] bDiversifyingIndex = BitConverter.GetBytes(diversifyingIndex);

			Buffer.BlockCopy(baseText, 0, rfc2898DeriveBaseTextDiversification, 0, baseText.Length);
			Buffer.BlockCopy(bDiversifyingIndex, 0, rfc2898DeriveBaseTextDiversification, baseText.Length, bDiversifyingIndex.Length);

			Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(passPhrase, rfc2898DeriveBaseTextDiversification, 4096);

			key = rfc.GetBytes(16);
		}

		/// <summary>
		/// Loads the L1 primary and secondary keys from an XML list of byte arrays. It needs
		/// exactly two entries and checks neither array's length.
		/// </summary>
		internal bool ReadL1KeysFromFile(IPluginHost pluginhost, string fileFullName, out byte[] primaryKey, out byte[] secondaryKey)
		{
			primaryKey = null;
			secondaryKey = null;

			if (!IsL1KeysConfigurable(pluginhost))
				return false;

			String errorMessage;

			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);
			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(List<byte[]>));
						List<byte[]> list = (List<byte[]>)serializer.Deserialize(reader);
						// With exactly two entries, the first is the primary key and the last the
						// secondary key. Any other count is rejected by the check below.
						primaryKey = list.FirstOrDefault();
						secondaryKey = list.LastOrDefault();
						if (list.Count != 2 || primaryKey == null || secondaryKey == null)
						{
							MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
							pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"), new Exception(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE")));
							return false;
						}

					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), new Exception(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE")));
						return false;
					}

				}

			}
			catch (Exception ex)
			{
				// Neither output is reset here, so primaryKey and secondaryKey keep whatever was
				// assigned before the exception.
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		/// <summary>Checks if L1 keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsL1KeysConfigurable(IPluginHost pluginhost)
		{
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.IsL1KeyConfigurable() : false; 
		}

		/// <summary>
		/// Generate L1 key from ASCII string
		/// </summary>
		/// <param name="passPhrase">Up to 16 characters string passphrase</param>
		/// <returns>16 byte key generated from ASCII string</returns>

		internal byte[] GenerateL1Key(String passPhrase)
		{
			// Copies one byte per character for at most 16 characters and leaves the rest of the
			// 16-byte array zero. "abc" gives 61 62 63 followed by 13 zero bytes, and characters
			// after the 16th are dropped. Convert.ToByte throws an OverflowException for a
			// character above 255, and a null passPhrase throws when .Length is read.
			int passPhraseLength = passPhrase.Length;
			int pointer = 0;
			byte[] key = new byte[16];
			for (int i = 0; i < 16; i++)
			{
				if (pointer < passPhraseLength)
				{
					key[i] = Convert.ToByte(passPhrase[pointer]);
					pointer++;
				}
			}
			return key;
		}

		/// <summary>
		/// Both keys come from GenerateL1Key, which always returns 16 bytes; exceptions from it,
		/// such as a non-Latin-1 character, reach the caller.
		/// </summary>
		internal bool GetL1KeysConfig(string primaryKey, string secondaryKey, out byte[] L1_PRIMARY, out byte[] L1_SECONDARY)
		{
			L1_PRIMARY = new byte[16];
			L1_SECONDARY = new byte[16];
			try
			{
				L1_PRIMARY = GenerateL1Key(primaryKey);
				L1_SECONDARY = GenerateL1Key(secondaryKey);

				if (L1_SECONDARY.Length != 16 || L1_PRIMARY.Length != 16)
				{
					return false;
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}

			return true;
		}
		/// <summary>
		/// Loads one USB key, the first byte array in an XML list. Passing ConnectionRequired as
		/// false skips the device gate, so the file can be read with no capable device selected.
		/// </summary>
		internal bool ReadUSBKeysFromFile(IPluginHost pluginhost, string fileFullName, out byte[] usbKeyByte, bool ConnectionRequired = true)
		{
			usbKeyByte = null;

			// The single & evaluates both sides, so the device is always queried. The method stops
			// early only when the device is not USB-configurable and a connection is required.
			if (!IsUSBKeysConfigurable(pluginhost)& ConnectionRequired)
				return false;

			String errorMessage;
			if (string.IsNullOrEmpty(fileFullName))
			{
				errorMessage = mResourceManager.GetString("FILE_NAME_EMPTY");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new ArgumentException(errorMessage, nameof(fileFullName));
			}

			FileInfo fileInfo = new FileInfo(fileFullName);
			if (!fileInfo.Exists)
			{
				errorMessage = mResourceManager.GetString("ERRMSG_KEY_FILE_NOT_FOUND");
				pluginhost.Log(EnumLogLevel.ERROR, errorMessage, null);
				throw new FileNotFoundException(errorMessage, fileInfo.FullName);
			}
			try
			{
				using (StreamReader reader = new StreamReader(fileFullName))
				{
					if (!reader.EndOfStream) //no file tostart with // 20210521
					{// build sttucture from XmlSerialiazation
						XmlSerializer serializer = new XmlSerializer(typeof(List<byte[]>));
						List<byte[]> list = (List<byte[]>)serializer.Deserialize(reader);
						// Extra entries after the first are ignored, and the key's length is not
						// checked.
						usbKeyByte = list.FirstOrDefault();
						if (list.Count == 0 || usbKeyByte == null)
						{
							MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
							pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"), new Exception(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE")));
							return false;
						}

					}
					else
					{
						MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE"),
														mResourceManager.GetString("MESSAGEBOX_HEADER"),
														MessageBoxButton.OK,
														MessageBoxImage.Error);
						pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_KEY_COUNT_NOT_CORRECT"), new Exception(mResourceManager.GetString("ERRMSG_KEY_NOT_LOADED_FROM_FILE")));
						return false;
					}

				}

			}
			catch (Exception ex)
			{
				pluginhost.Log(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"), ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_FILE_COULD_NOT_BE_READ"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"),
					MessageBoxButton.OK,
					MessageBoxImage.Error);
				// Unlike the other readers, after logging and showing the message this one
				// rethrows the exception rather than returning false.
				throw;
			}
			return true;
		}
		/// <summary>Checks if USB keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsUSBKeysConfigurable(IPluginHost pluginhost)
		{
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.isUSBKeyConfigurable() : false; 
		}

		/// <summary>
		/// Generate USB key from ASCII string
		/// </summary>
		/// <param name="usbKeyString">Up to 16 characters string passphrase</param>
		/// <returns>True if a 16 byte key was generated</returns>
		internal bool GetUSBKeysConfig(String usbKeyString, out byte[] usbKeyByte)
		{
			// Uses the same character-to-byte padding as the L1 keys, so "key" yields 6B 65 79
			// followed by 13 zero bytes.
			usbKeyByte = new byte[16];
			try
			{
				usbKeyByte = GenerateL1Key(usbKeyString);
				if (usbKeyByte.Length != 16)
				{
					return false;
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}

			return true;
		}

		/// <summary>Checks if AES keys can be configured on the connected reader device.</summary>
		/// <param name="pluginhost"></param>
		/// <returns>True if configurable</returns>
		public bool IsAESKeyConfigurable(IPluginHost pluginhost)
		{
			return (pluginhost.GiveSelectedDevice() is ICryptoDevice cD) ? cD.isAESKeyConfigurable() : false; 
		}

		/// <summary>
		/// Generate the AES key selected by id from a passphrase
		/// </summary>
		/// <param name="aesKeyString">String passphrase</param>
		/// <returns>True if a 16 byte key was generated</returns>

		internal bool GetAESKeyConfig(String aesKeyString, AesKeyId id, out AESKeyEntity entity)
		{
			// Chooses the base text for the requested AES key and derives it with the DESFire AES
			// PBKDF2 helper. Any other AesKeyId returns false with an empty entity.
			entity = new AESKeyEntity(); 
			try
			{
				byte[] aesKey;
				// Only OSDP_SECURE_CHANNEL_BASE_KEY and CARD_DATA_KEY have a base text. The two
				// ids give different keys from one passphrase only as far as their base texts
				// differ.
				switch (id)
				{
					case AesKeyId.OSDP_SECURE_CHANNEL_BASE_KEY:
						GenerateDESFireAESKey(aesKeyString, OSDP_SCBK_BASETEXT, out aesKey);
						break;
					case AesKeyId.CARD_DATA_KEY:
						GenerateDESFireAESKey(aesKeyString, CARD_DATA_KEY_BASETEXT, out aesKey);
						break;

					default:
						return false;
				}

				if (aesKey == null || aesKey.Length != 16)
				{
					return false;
				}

				entity.AESKey = aesKey;
			}
			catch (Exception ex)
			{
				// Setting entity to null before rethrowing means that a caller catching the
				// exception never holds a partly filled entity.
				entity = null;
				throw ex;
			}
			return true;
		}
		#endregion
		#endregion
	}
}
