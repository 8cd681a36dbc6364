using System;

namespace DogSitter
{
	public enum ExceptionCode
	{
		ENCODING_ERROR,
		CannotParseDate
	}

	/// <summary>
	/// A fault in the program's own stored data, such as a corrupted registry value.
	/// </summary>
	public class InternalException : Exception
	{
		public InternalException(ExceptionCode code, string message, Exception inner)
			: base(code + ": " + message, inner)
		{
		}
	}
}
