using System;
using System.IO;
using System.Windows.Forms;

namespace DrataRo.Util {
	class VersionMigrator {

		private SettingsManager settingsManager;

		string exampleFeedbackPath = ".\\demo\\";     
		
		public VersionMigrator(SettingsManager settingsManager) {
			this.settingsManager = settingsManager;
		}

		internal void runMigrator() {
			string thisVersion = DogSitterCore.Ui.MainController.GetProductVersion();
			string migratedToVersion = DrataRo.Properties.Settings.Default.migratedToVersion;
			if (new Version(migratedToVersion) < new Version(thisVersion)) {
				migrate(migratedToVersion, thisVersion);
			}
		}


		private void migrate(string migratedToVersion, string thisVersion) {

			if (migratedToVersion == null || migratedToVersion.Equals("0.0.0.0")) {
				copyFeedbackFromProgramFilesToAppdata();
				// After the copy, the folder is missing only when the program-folder source did
				// not exist, so the demo files are used only in that case.
				if (!feedbackFolderExists()) {
					initExampleFeedbackFiles();
				}
			}
			if (migratedToVersion == null || new Version(migratedToVersion) < new Version("1.7.3.2")) {
				WelcomeForm form = new WelcomeForm(settingsManager);
				form.StartPosition = FormStartPosition.CenterParent;
				form.ShowDialog();
				form.Dispose();
			}

			DrataRo.Properties.Settings.Default.migratedToVersion = thisVersion;
			DrataRo.Properties.Settings.Default.Save();
		}

		private bool feedbackFolderExists() {
			string feedbackFolderName = getNegativeFeedbackDir();
			return Directory.Exists(feedbackFolderName);
		}
		private string getNegativeFeedbackDir() {
			return Path.Combine(settingsManager.getFeedbackDir(), "negative/");
		}

		private void copyFeedbackFromProgramFilesToAppdata() {
			// A relative path like this resolves against the current working directory.
			string programFilesPath = ".\\feedback\\negative\\";
			copyFilesFromFolderToAnother(programFilesPath, getNegativeFeedbackDir());
		}

		public void initExampleFeedbackFiles() {
			copyFilesFromFolderToAnother(exampleFeedbackPath, getNegativeFeedbackDir());
		}

		public void copyFilesFromFolderToAnother(string fromPath, string targetPath) {
			if (Directory.Exists(fromPath)) {
				if (!Directory.Exists(targetPath)) {
					Directory.CreateDirectory(targetPath);
				}

				string[] files = Directory.GetFiles(fromPath);
				foreach (string fileName in files) {
					string onlyName = Path.GetFileName(fileName);
					string destination = Path.Combine(targetPath, onlyName);
					// Existing files with the same name are overwritten; only top-level files are
					// copied, not subfolders.
					File.Copy(fileName, destination, true);
				}
			}
		}
	}
}
