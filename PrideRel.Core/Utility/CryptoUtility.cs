/*
 * Hashes a string with MD5 over the bytes of the system default encoding and returns the digest as
 * lowercase hex.
 */
using System;

namespace PrideRel.Core.Utility
{
	public class CryptoUtility
	{
        public static string Hash(string stringToHash)
        {
            byte[] preHash, postHash;
            System.Security.Cryptography.HashAlgorithm hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
            preHash = System.Text.Encoding.Default.GetBytes(stringToHash);
            postHash = hasher.ComputeHash(preHash);
            // BitConverter gives dash-separated pairs, so removing the dashes and lowercasing
            // leaves 32 hex characters for the 16-byte digest.
            string hashedStr = BitConverter.ToString(postHash);
            hashedStr = hashedStr.Replace("-", "");
            hashedStr = hashedStr.ToLowerInvariant();
            return hashedStr;
        }
	}
}
