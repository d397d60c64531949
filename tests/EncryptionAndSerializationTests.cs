/*
 * Checks that text survives encryption and decryption, that hashes, salts, keys and password
 * hashes come out at fixed lengths or known values, and that a quality change message survives
 * binary serialization with its text intact.
 */
using System;
using PrideRel.Core;
using PrideRel.Core.Encryption;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using PrideRel.Core.Serialization;
using PrideRel.Core.Utility;
using Xunit;

namespace PrideRel.Tests
{
	public class EncryptionAndSerializationTests : TestQualities
	{
		#region Encryption and passwords
		[Fact]
		public void EncryptionHelper_RoundTripsText()
		{
			var helper = new EncryptionHelper();

			var secret = helper.EncryptStringToString("The Bazaar listens.");

			Assert.NotEqual("The Bazaar listens.", secret);
			// Decrypting with a fresh helper works, so the key and vector come from something
			// other than the helper instance that encrypted.
			Assert.Equal("The Bazaar listens.", new EncryptionHelper().DecryptStringToString(secret));
			Assert.Equal(32, EncryptionHelper.GenerateEncryptionKey().Length);
			Assert.Equal(16, EncryptionHelper.GenerateEncryptionVector().Length);
		}

		[Fact]
		public void Hashes_AreTheStandardDigestsInLowerHex()
		{
			// The expected value is SHA-256 of "abc" in lowercase hex, so an uppercase or
			// differently encoded digest fails.
			Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", HashingHelper.Sha256Hex("abc"));
			// 32 hex characters make a 128-bit digest of "abc", also lowercase.
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CryptoUtility.Hash("abc"));
			Assert.Equal(64, HashingHelper.GetRandomSalt().Length);
		}

		[Fact]
		public void Password_ValidatesOnlyTheRightOne_AndRefusesAShortHash()
		{
			var hash = PasswordHelper.HashPassword("correct horse");

			Assert.Equal(128, hash.Length);
			Assert.True(PasswordHelper.ValidatePassword("correct horse", hash));
			Assert.False(PasswordHelper.ValidatePassword("wrong horse", hash));
			// Hashing the same password twice gives different hashes, yet both validate, so each
			// hash carries its own random part.
			Assert.NotEqual(hash, PasswordHelper.HashPassword("correct horse"));
			// A hash one character short throws instead of returning false.
			Assert.Throws<ArgumentException>(() => PasswordHelper.ValidatePassword("correct horse", hash.Substring(1)));
		}
		#endregion

		#region Message serialization
		[Fact]
		public void BinarySerialize_BringsAMessageBackWithItsText()
		{
			var message = new StandardQualityChangeMessage(Thing(2, "Clue"), 1, 2);

			// Serialized through the interface type, yet the concrete message type comes back.
			var bytes = SerializationHelper.BinarySerialize<ICoreMessage>(message);
			var back = SerializationHelper.BinaryDeserialize<ICoreMessage>(bytes);

			Assert.IsType<StandardQualityChangeMessage>(back);
			Assert.Equal(message.ToString(), back.ToString());
			// Prior level 1 and change 2 give "+2" and a new level of 1 + 2 = 3.
			Assert.Equal("Clue +2 (现在 3)", back.CombatMessage);
		}
		#endregion
	}
}
