/*
 * Decides at startup whether the program may run. A stored license is accepted when its owner
 * matches the saved registered name and it has not expired. Otherwise the trial check is tried,
 * and failing that, the user is asked to enter a license. A valid stored license close to expiry
 * prompts renewal. Licenses live in application settings as the encoded string plus the owner
 * name, and the encoded form decodes to "name,expiry date". isTrial records which path succeeded.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using DrataRo.Properties;
using DogSitter.Util;
using DogSitterCore.Communication;

namespace DrataRo.Util {

	public class LicenceChecker {

		public LicenceChecker(HttpMessageSender messageSender) {
			this.messageSender= messageSender;
		}

		/// <summary>
		/// Starts true and becomes false only when a stored or newly entered license is accepted.
		/// </summary>
		bool isTrial = true;
		HttpMessageSender messageSender;

		public bool IsTrial() {
			return isTrial;
		}

		/// <summary>
		/// Returns true when a license or the trial is accepted. An InternalException from the
		/// trial check or the license steps shows a message box and returns false. Closing the
		/// entry form without a valid license also returns false.
		/// </summary>
		public bool checkLicence() {
			try {
				if (isRegistered()) {
					string owner = getRegisteredTo();
					License regLicense = getStoredLicense();

					bool validLicense = LicenceChecker.isValidLicense(owner, regLicense);

					if (validLicense) {
						isTrial = false;
						checkExpiresSoon(regLicense, messageSender);
						return true;
					}
				}

				// A stored license that fails validation ends up here, so an expired or mismatched
				// license can still run as a trial.
				try {
					if (TrialChecker.CheckTrial()) {
						isTrial = true;
						return true;
					}
				} catch (DogSitter.InternalException e) {
					Logger.Warn("Trial cheking failed. " + e.Message);
					MessageBox.Show("The trial check failed. If you have trouble running your free " +
					"trial, please contact info@product-support.example for a trial license.", "License Failure - Digital Dogsitter",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				if (register(messageSender)) {
					isTrial = false;
					return true;
				}

			} catch (DogSitter.InternalException e) {
				Logger.Warn("License cheking failed. " + e.Message);
				MessageBox.Show("The License check failed. ", "License Failure - Digital Dogsitter",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return false;
		}
			


		private static void checkExpiresSoon(License license, HttpMessageSender messageSender) {
			TimeSpan timeRemaining = license.expires.Subtract(System.DateTime.Now);
			// TimeSpan.Days drops partial days; for example, 6 days 23 hours remaining gives 6 and
			// shows the warning.
			if (timeRemaining.Days < 7) {
				ExpireSoonWarnView view = new ExpireSoonWarnView(timeRemaining.Days);
				try {
					view.StartPosition = FormStartPosition.CenterParent;
					DialogResult result = view.ShowDialog();
					if (result == DialogResult.Yes) {
						// The result of re-registering is ignored here, because the current
						// license has already been accepted.
						register(messageSender);
					}
				} finally {
					view.Dispose();
				}
			}
		}

		/// <summary>
		/// Shows the entry form prefilled with the saved name. After each invalid entry the form is
		/// shown again, until a valid license is stored or the form closes with any result other
		/// than OK.
		/// </summary>
		public static bool register(HttpMessageSender messageSender) {
			string aliasName = getRegisteredTo();

			EnterLicenseForm licenseForm = new EnterLicenseForm(aliasName,messageSender);
			try {

				licenseForm.StartPosition = FormStartPosition.CenterParent;
				DialogResult dialogResult = licenseForm.ShowDialog();

				while (dialogResult == DialogResult.OK) {  //can't store until i know that it is valid
					string name = licenseForm.getEmail();
					string code = licenseForm.getLicenseCode();
					License licenseStruct = constructLicense(code);
					
					if (isValidLicense(name, licenseStruct)) {
						storeLicense(licenseStruct);
						// Registration is sent on a background thread, so the dialog flow does not
						// wait on the HTTP call and the thread does not keep the process alive at
						// exit.
						new Thread(() => messageSender.SendRegistration(code)) {IsBackground = true}.Start();
						messageSender.SendUsageStatisticsAsync("registeredLicense");
						return true;
					}
					//not valid
					MessageBox.Show("The license is not valid. Make sure you provide the email you " +
						"used to purchase the license, and the license code you were given.",
						"License Failure - Digital Dogsitter",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
					licenseForm.reset();
					dialogResult = licenseForm.ShowDialog();
					// Sent only after the reopened form has been closed again.
					messageSender.SendUsageStatisticsAsync("tryingToRegisterInvalidLicense");
				}
			} finally {
				licenseForm.Dispose();
			}
			return false;
		}

		private static void storeLicense(License license) {
			Settings.Default.Data6 = license.encoded;
			Settings.Default.registeredTo = license.owner;
			Settings.Default.Save();
		}

		public static IFormatProvider FORMAT_PROVIDER = new CultureInfo("en-US", true);

		public static bool isRegistered() {
			string registeredTo = getRegisteredTo();
			return registeredTo != "-"; //invalid name, all valid names are not surrounded with '-', this supports empty names
		}

		public static bool isValidLicense(string owner, License license) {
			// Accepted only when owner equals license.owner exactly (case-sensitive) and now is
			// not later than expires; an expiry of exactly now still passes.
			if (owner != license.owner || DateTime.Now.CompareTo(license.expires) > 0) {
				return false;
			}
			return true;
		}

		public static License getStoredLicense() {
			string licenseStr = Settings.Default.Data6;
			License license = LicenceChecker.constructLicense(licenseStr);
			return license;
		}

		private static License constructLicense(string licenseStr) {
			// If decoding throws, line stays empty, splits into a single element, and the invalid
			// license is returned.
			string line = "";
			try {
				line = PublicDataUtil.decodeValue(licenseStr);
			} catch (Exception e) {
				Logger.Warn("Trying to decode invalid license string  - Error: " + e.Message);
			}
			string[] values = line.Split(',');
			// Exactly two fields are required, so a name that contains a comma also produces the
			// invalid license.
			if (values.Length != 2) {
				return LicenceChecker.createInvalidLicense();
			}
			string name = values[0];

			DateTime expireDate;
			try {
				// Tries US culture first, then an explicit US-style month/day pattern, and finally
				// the same pattern with the current culture. An exception from the last attempt is
				// not caught here.
				expireDate = DateTime.Parse(values[1], FORMAT_PROVIDER);
			} catch (Exception) {
				try {
					expireDate = DateTime.ParseExact(values[1], "M/d/yyyy h:m:s tt", FORMAT_PROVIDER);
				} catch (Exception) {
					expireDate = DateTime.ParseExact(values[1], "M/d/yyyy h:m:s tt", null);
				}
			}

			return new License(name, expireDate, licenseStr);
			
		}

		public static License createInvalidLicense() {
			// An expiry one hour in the past makes isValidLicense reject this license whatever
			// owner is passed.
			return new License("no-one", System.DateTime.Now.AddHours(-1), "");
		}

		public static string getRegisteredTo() {
			return Settings.Default.registeredTo;
		}
	}
}
