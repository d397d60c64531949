/*
 * Provides Rijndael encryption and decryption of bytes and UTF-8 strings, with Base64 as the text
 * form of ciphertext, plus SHA-256 hex hashing and salted password hashes. An EncryptionHelper
 * builds its encryptor and decryptor once, and every string method funnels into Encrypt or
 * Decrypt, converting through UTFEncoder and Base64 around them. A stored password hash is a
 * 64-character hex salt followed by the 64-character hex SHA-256 of salt plus password, so
 * HashPassword and ValidatePassword must keep that layout in step.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PrideRel.Core.Encryption
{
    public class EncryptionHelper
    {
        private readonly ICryptoTransform EncryptorTransform;
        private readonly ICryptoTransform DecryptorTransform;
        private readonly UTF8Encoding UTFEncoder;

        readonly byte[] Key = new byte[32];
        readonly byte[] Vector = new byte[16];

        public EncryptionHelper()
        {
            //This is our encryption method
            var RM = new RijndaelManaged();
            // Both transforms are created once here and reused by every Encrypt and Decrypt call
            // on this instance, so the two directions share one key and IV.
            EncryptorTransform = RM.CreateEncryptor(Key, Vector);
            DecryptorTransform = RM.CreateDecryptor(Key, Vector);
            UTFEncoder = new UTF8Encoding();
        }

        /// <summary>
        /// Generates an encryption key.
        /// </summary>
        public static byte[] GenerateEncryptionKey()
        {
            // Static and independent of any instance: returns a random key from a new
            // RijndaelManaged.
            var RM = new RijndaelManaged();
            RM.GenerateKey();
            return RM.Key;
        }

        public static byte[] GenerateEncryptionVector()
        {
            var RM = new RijndaelManaged();
            RM.GenerateIV();
            return RM.IV;
        }

        #region Encryption Methods
        public string EncryptStringToString(string textValue)
        {
            return ByteArrToString(EncryptString(textValue));
		}

        public byte[] EncryptString(string textValue)
        {
            return Encrypt(UTFEncoder.GetBytes(textValue));
        }

        public string EncryptToString(byte[] bytes)
        {
			return ByteArrToString(Encrypt(bytes));
        }

        public byte[] Encrypt(byte[] bytes)
        {
            //Used to stream the data in and out of the CryptoStream.
            var memoryStream = new MemoryStream();

            /*
             * We will have to write the unencrypted bytes to the stream,
             * then read the encrypted result back from the stream.
             */
            #region Write the Bytes
            var cs = new CryptoStream(memoryStream,EncryptorTransform,CryptoStreamMode.Write);
            cs.Write(bytes,0,bytes.Length);
            // FlushFinalBlock pads and writes the last block; without it the tail would be missing
            // from memoryStream. With the default PKCS7 padding and 16-byte blocks, a 5-byte input
            // gives 16 bytes of output and a 16-byte input gives 32.
            cs.FlushFinalBlock();
            #endregion

            #region Read Encrypted Value Back Out Of The Stream
            // Rewind before reading, because writing left the position at the end of the
            // ciphertext.
            memoryStream.Position = 0;
            var encrypted = new byte[memoryStream.Length];
            memoryStream.Read(encrypted,0,encrypted.Length);
            #endregion

            //Clean up.
            cs.Close();
            memoryStream.Close();

            return encrypted;
        }

        #endregion

        #region Decryption Methods

        public string DecryptStringToString(string encryptedString)
        {
            return DecryptToString(StrToByteArray(encryptedString));
        }

        public byte[] DecryptString(string encryptedString)
        {
            return Decrypt(StrToByteArray(encryptedString));
        }

        public byte[] Decrypt(byte[] encryptedValue)
        {
            #region Write the encrypted value to the decryption stream
            var encryptedStream = new MemoryStream();
            var decryptStream = new CryptoStream(encryptedStream,DecryptorTransform,CryptoStreamMode.Write);
            decryptStream.Write(encryptedValue,0,encryptedValue.Length);
            // Flushing the final block checks and strips the padding; ciphertext of the wrong
            // length or with bad padding throws a CryptographicException here.
            decryptStream.FlushFinalBlock();
            #endregion

            #region Read the decrypted value from the stream.
            encryptedStream.Position = 0;
            var decryptedBytes = new byte[encryptedStream.Length];
            encryptedStream.Read(decryptedBytes,0,decryptedBytes.Length);
            encryptedStream.Close();
            #endregion
            return decryptedBytes;
        }

        public string DecryptToString(byte[] encryptedValue)
        {
            return UTFEncoder.GetString(Decrypt(encryptedValue));
        }

        #endregion 

        #region Convert Byte Arrays To Strings
        public byte[] StrToByteArray(string str)
        {
            // Throws FormatException when the text is not valid Base64, so bad input to the
            // string-based decrypt methods fails before any decryption.
            return System.Convert.FromBase64String(str);
        }

        public string ByteArrToString(byte[] byteArr)
        {
            return System.Convert.ToBase64String(byteArr);
        }

        #endregion
    }

    public static class HashingHelper {
        public static string Sha256Hex(string toHash) {
            var sha256 = new SHA256Managed();
            var toHashBytes = Encoding.UTF8.GetBytes(toHash);

            return BytesToHex(sha256.ComputeHash(toHashBytes));
        }

        public static string BytesToHex(byte[] toConvert) {

            // Each byte becomes two lowercase hex digits, e.g. 0x0A gives "0a", so the capacity is
            // exactly twice the byte count.
            var result = new StringBuilder(toConvert.Length * 2);

            foreach (var b in toConvert)
                result.Append(b.ToString("x2"));
            
            return result.ToString();
        }

        public static string GetRandomSalt() {
            var RNG = new RNGCryptoServiceProvider();
            // 32 random bytes become 64 hex characters, the salt width that ValidatePassword
            // slices off.
            var outByte = new byte[32];

            RNG.GetBytes(outByte);

            return BytesToHex(outByte);
        }
    }

    public class PasswordHelper {
        public static string HashPassword(string password) {
            var salt = HashingHelper.GetRandomSalt();
            var generatedHash = HashingHelper.Sha256Hex(salt + password);

            // A 64-character salt plus a 64-character SHA-256 hex gives the 128-character string
            // ValidatePassword expects.
            return salt + generatedHash;
        }

        public static bool ValidatePassword(string password, string correctHash) {
            if (correctHash.Length < 128) {
                throw new ArgumentException("correctHash must be 128 hex characters!");
            }

            // Characters beyond the first 128 are ignored. The salt is re-read from the stored
            // value so that the same salt-plus-password text is hashed again and compared with the
            // stored lowercase hex.
            var salt = correctHash.Substring(0, 64);
            var realHash = correctHash.Substring(64, 64);
            var generatedHash = HashingHelper.Sha256Hex(salt + password);

            return (String.Compare(realHash, generatedHash) == 0);
        }
    }
}
