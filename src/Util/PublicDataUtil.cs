/*
 * Accepts text only if it carries a valid RSA signature under an embedded public key, and returns
 * that text as UTF-8. decodeValue splits and decodes the input, and verify checks it against the
 * key imported into a temporary provider instance.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace DrataRo.Util
{
	public class PublicDataUtil
	{
		private static string mod64 = "pC+CuLlPJ2n7uJA3OgpzL/vf5AX/cX6nshAm8JKfHEjXN+DfFfEac6tj/enOIx1wabsvgW9WJ/BHyqsPkiYE3aSCa699+YpbQLeQm7ZyFKLBJo23u3y0sx7iMiaOT5UxZHqWuQI3Ngte8hIDfiu4ufYVJZAKJwyIDzFuy5PPGE8=";
		private static string exp64 = "AQAB";

		private static string SIGN_ALGORITHM = "SHA1";

		private const int PROV_RSA_FULL = 1;

		public static string decodeValue(string value)
		{
			if (value == null)
				return null;

			char[] separator = { ',' };
			// Expects exactly one comma, between the Base64 text and the Base64 signature; Base64
			// has no commas, so any other count means malformed input. Bad Base64 surfaces as a
			// FormatException from Convert.
			string[] splitData = value.Split(separator);

			if (splitData.Length != 2)
			{
				throw new Exception("LicenseCode is not in expected format.");
			}

			byte[] textBytes = System.Convert.FromBase64String(splitData[0]);
			byte[] signatureBytes = System.Convert.FromBase64String(splitData[1]);
			
				bool result = verify(textBytes, signatureBytes);
				if (!result)
				{
					throw new Exception("Signature verification failed.");
				}
			return Encoding.UTF8.GetString(textBytes);
		}

		/// <summary>
		/// Returns true only when both checks pass: the VerifyData check and the VerifyHash check
		/// on an explicitly computed SHA1 hash.
		/// </summary>
		private static bool verify(byte[] data, byte[] signature)
		{
			// create RSAParameters strucure to hold keys
			RSAParameters _publicKey = new RSAParameters();
			
			_publicKey.Modulus = System.Convert.FromBase64String(mod64);
			_publicKey.Exponent = System.Convert.FromBase64String(exp64);

			CspParameters cspparams = new CspParameters(PROV_RSA_FULL);
			
			
			cspparams.KeyContainerName = "DDSKeyContainer";
			cspparams.KeyNumber = (int)KeyNumber.Exchange;
			cspparams.ProviderType = PROV_RSA_FULL;
			cspparams.Flags = CspProviderFlags.UseDefaultKeyContainer;
			cspparams.ProviderName = "Microsoft Strong Cryptographic Provider";

			using (RSACryptoServiceProvider RSA = new
			 RSACryptoServiceProvider(cspparams))
			{
				try
				{
					// The imported key is not kept in the container, and Clear in finally releases
					// the provider even when a check throws.
					RSA.PersistKeyInCsp = false;

					SHA1Managed hash = new SHA1Managed();
					RSA.ImportParameters(_publicKey);
					bool Verified = RSA.VerifyData(data, CryptoConfig.MapNameToOID(SIGN_ALGORITHM), signature);
					if (!Verified)
						return false;
					byte[] hashBytes = hash.ComputeHash(data);
					return RSA.VerifyHash(hashBytes, CryptoConfig.MapNameToOID(SIGN_ALGORITHM), signature);
				}
				finally
				{
					RSA.PersistKeyInCsp = false;
					RSA.Clear();
				}
			}
		}
	}
}
