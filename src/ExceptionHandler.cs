/*
 * Maps a few known failures to user-facing text and shows it in a message box whose title says the
 * program is closing. Both public methods go through getExceptionMessage, so a caller that checks
 * isKnownException first knows showInfoDialog will have text to show.
 */
using System;
using DogSitter.Sound;
using DogSitter;
using DrataRo.Ui;
using System.Windows.Forms;

namespace DrataRo
{
	class ExceptionHandler
	{
		internal static bool isKnownException(Exception e)
		{
			return getExceptionMessage(e) != null;
		}

		internal static void showInfoDialog(Exception e)
		{
			MessageBox.Show(getExceptionMessage(e), "Error occured. Closing DrataRo.");
		}

		/// <summary>
		/// Returns null for anything that is not a KnownException, or that carries a code other
		/// than the four handled here; the corrupted-file text also appends the exception's own
		/// message after a blank line.
		/// </summary>
		private static string getExceptionMessage(Exception e)
		{
			if (e is KnownException)
			{
				KnownException exception = (KnownException)e;
				if (exception.ExceptionCode == KnownExceptionCode.NO_INPUT_DEVICE_FOUND ||
					exception.ExceptionCode == KnownExceptionCode.INPUT_DEVICE_NOT_FOUND)
				{
					return "It seems that you don't have any microphone as a default input device. Configure a microphone as a default input device in Windows sound settings and restart the application.";
				}
				else if (exception.ExceptionCode == KnownExceptionCode.CORRUPTED_FILE_ON_PLAYBACK)
				{
					return "There is a corrupted audio file that prevents Digital Dogsitter from functioning correctly. Please remove it and restart." + "\n\n" + exception.Message;
				}
				else if (exception.ExceptionCode == KnownExceptionCode.CANNOT_INITIALIZE_PLAYBACK_DEVICE)
				{
					return "Unable to initialize DirectX Playback Audio device. Make sure you have a sound card enabled in your system.";
				}
			}

			return null;
		}
	}
}
