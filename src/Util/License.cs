/*
 * Value holding a license's owner name, its expiry time, and the encoded string it was decoded
 * from; the encoded string is what gets stored.
 */
using System;

namespace DrataRo.Util {
	public struct License {
		public License(string registeredTo, DateTime date, string licenseCode) {
			owner = registeredTo;
			expires = date;
			encoded = licenseCode;
		}
		public string owner;
		public DateTime expires;
		public string encoded;
	}
}
