/*
 * Encodes strings reversibly as Base64 text of Rijndael ciphertext and decodes them back. The key
 * is derived once when the class loads and, together with the fixed IV, is shared by both
 * directions, so equal inputs always give equal output.
 */
using System;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Text;

namespace DrataRo.Util
{
	public class DataUtil
	{
		private static byte[] SALT = ASCIIEncoding.ASCII.GetBytes("ifsd94nDc%");
		private static byte[] IV = ASCIIEncoding.ASCII.GetBytes("jK86F53(%dlfh3#@kfgspejhH843dhfj");
		private static PasswordDeriveBytes password = new PasswordDeriveBytes("HjaetfJ!32k2bB0#244", SALT, "SHA1", 2);
		/// <summary>
		/// 32 bytes give the 256-bit key that CreateCipher expects; the IV is also 32 bytes,
		/// matching the 256-bit block.
		/// </summary>
		private static byte[] keyBytes = password.GetBytes(32);

		public static string encodeValue(string value)
		{
			if (value == null)
				return null;

			byte[] toEncryptArray = Encoding.UTF8.GetBytes(value);
			RijndaelManaged rm = CreateCipher();
			ICryptoTransform cTransform = rm.CreateEncryptor(keyBytes, IV);
			byte[] encryptedBytes = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
			return Convert.ToBase64String(encryptedBytes);
		}

		private static RijndaelManaged CreateCipher()
		{
			return new RijndaelManaged
			{
				KeySize = 256,
				BlockSize = 256,
				Padding = PaddingMode.PKCS7,
				Mode = CipherMode.CBC
			};
		}


		/// <summary>
		/// Null passes through. Only bad Base64 is wrapped as an ENCODING_ERROR; decryption
		/// failures propagate unchanged.
		/// </summary>
		public static string decodeValue(string value)
		{
			try
			{
				if (value == null)
					return null;
				byte[] toDecryptArray = Convert.FromBase64String(value);
				RijndaelManaged rm = CreateCipher();
				ICryptoTransform cTransform = rm.CreateDecryptor(keyBytes, IV);
				byte[] decryptedBytes = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
				return Encoding.UTF8.GetString(decryptedBytes);
			}
			catch (FormatException ex)
			{
				throw new DogSitter.InternalException(DogSitter.ExceptionCode.ENCODING_ERROR, "The value stored in registry was corrupted.", ex);
			}
		}
	}
}
