/*
 * Encrypts and decrypts byte arrays with AES under a 256-bit key derived from the password by
 * PBKDF2 (Rfc2898DeriveBytes, fixed salt, 10000 iterations). Encrypt puts the random IV in front
 * of the ciphertext. Decrypt reads the first block-size bytes (16 for AES) back as the IV and
 * decrypts the rest, so both sides need the same password.
 */
namespace AvrFirmwareUploader
{
	using System;
	using System.Linq;
	using System.Security.Cryptography;

	/// <summary>
	/// AES encryption keyed from a password; the random IV is stored in front of the encrypted data.
	/// </summary>
	internal static class Crypto
	{
		private static readonly byte[] Salt = { 0x41, 0x56, 0x52, 0x20, 0x46, 0x55, 0x70, 0x6C };

		public static byte[] Encrypt(byte[] data, string password)
		{
			using (Aes aes = CreateAes(password))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				return aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
			}
		}

		public static byte[] Decrypt(byte[] data, string password)
		{
			using (Aes aes = CreateAes(password))
			{
				aes.IV = data.Take(aes.BlockSize / 8).ToArray();
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					return decryptor.TransformFinalBlock(data, aes.IV.Length, data.Length - aes.IV.Length);
				}
			}
		}

		private static Aes CreateAes(string password)
		{
			Aes aes = Aes.Create();
			using (var keyBytes = new Rfc2898DeriveBytes(password, Salt, 10000))
			{
				// Taking 32 bytes gives AES-256. The IV stays the random one Aes.Create made,
				// which Encrypt keeps and Decrypt overwrites.
				aes.Key = keyBytes.GetBytes(32);
			}
			return aes;
		}
	}
}
