using System;

namespace DogSitter
{
	public enum KnownExceptionCode
	{
		NO_INPUT_DEVICE_FOUND,
		INPUT_DEVICE_NOT_FOUND,
		CORRUPTED_FILE_ON_PLAYBACK,
		CANNOT_INITIALIZE_PLAYBACK_DEVICE
	}

	/// <summary>
	/// A fault of the user's machine or files that ExceptionHandler explains to the user.
	/// </summary>
	public class KnownException : Exception
	{
		public KnownException(KnownExceptionCode code, string message, Exception inner)
			: base(message, inner)
		{
			ExceptionCode = code;
		}

		public KnownExceptionCode ExceptionCode { get; private set; }
	}
}
