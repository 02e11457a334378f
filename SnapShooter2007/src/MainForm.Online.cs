/*
 * Checks for and installs program updates, installs downloaded extensions, sends feedback and
 * bug-report e-mails, and opens help topics, all from the main form. The update flow is a chain of
 * asynchronous WebClient callbacks: the check link fetches updates.xml, readUpdateList keeps the
 * entries that are newer than the installed files, downloadUpdate fetches them one at a time, and
 * the last completion installs them and restarts the program. The extension install and the update
 * flow share the abortUpdate flag, which their Cancel links set before cancelling the download.
 * Link texts such as "Cancel" double as the state that tells a click whether to start or cancel an
 * operation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using SSPlugin;
using External;

namespace SnapShooter_2007
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		private delegate void RefreshStatusStripFunc();

        #region Updates
        /// <summary>
        /// Click event on link to check for updates (also run on start); a second click cancels
        /// </summary>
        private void linkCheckUpdates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // While a check or download is running this link reads "Cancel", so a click here
            // cancels instead of starting. abortUpdate is set before CancelAsync so the completion
            // callbacks treat the result as a user abort and skip the error alert.
            if (this.linkCheckUpdates.Text == getString("Cancel"))
            {
                this.abortUpdate = true;
                this.webClientUpdate.CancelAsync();
                return;
            }

            // The flag is cleared first so that an abort left over from an earlier session does
            // not end this one as soon as its callback fires.
            this.abortUpdate = false;
            this.linkCheckUpdates.Text = getString("Cancel");
            this.labelUpdateStatus.Text = getString("Connecting to server");
            this.panelUpdateProgress.Visible = true;
            SystemManager.writeLog("(Update) Trying to connect to server: " + ((ServerObject)this.listApplicationServers.SelectedItem).Uri);
            // The list address is the selected server's Uri, the update path constant and
            // "updates.xml", joined with slashes. The result arrives in
            // webClientUpdate_OpenReadCompleted.
            this.webClientUpdate.OpenReadAsync(new Uri(((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerUpdateURL + "/updates.xml"));
        }

        /// <summary>
        /// Reads the server's update list, &lt;snapshooter&gt;&lt;file name="..."&gt;&lt;version/&gt;&lt;size/&gt;&lt;/file&gt;&lt;/snapshooter&gt;
        /// with names relative to the program folder, and returns the files whose listed version is above
        /// the version of the file installed in appDir (a missing file, or one without version info, counts as 0.0)
        /// </summary>
        internal static List<UpdateFile> readUpdateList(Stream list, string appDir, string serverUri)
        {
            List<UpdateFile> files = new List<UpdateFile>();
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the document cannot make it fetch external DTDs or
            // entities.
            doc.XmlResolver = null;
            doc.Load(list);
            foreach (XmlElement node in doc.SelectNodes("snapshooter/file"))
            {
                UpdateFile file = new UpdateFile();
                file.name = node.GetAttribute("name");
                // A missing version or size element, or text that Version or long.Parse cannot
                // read, throws here. The caller then reports the whole list as unavailable instead
                // of skipping the one entry.
                file.version = new Version(node["version"].InnerText);
                file.size = long.Parse(node["size"].InnerText);
                // FileVersion can be null for a file without version info, so both "no file" and
                // "no version" end up as null and fall back to "0.0" below.
                string installed = File.Exists(Path.Combine(appDir, file.name)) ? FileVersionInfo.GetVersionInfo(Path.Combine(appDir, file.name)).FileVersion : null;
                if (new Version(installed ?? "0.0") >= file.version)
                {
                    continue;
                }
                // Downloads are staged under AppUpdateDir with the same relative name, so
                // subfolders in the name are kept. remotePath mirrors the path used for the list.
                file.localPath = Path.Combine(AppStrings.AppUpdateDir, file.name);
                file.remotePath = serverUri + "/" + AppStrings.AppServerUpdateURL + "/" + file.name;
                files.Add(file);
            }
            return files;
        }

        /// <summary>
        /// Callback for the update list: offers the newer files and downloads the first one
        /// </summary>
        private void webClientUpdate_OpenReadCompleted(object sender, System.Net.OpenReadCompletedEventArgs e)
        {
            // Both a user abort and a network error land here. Only a real error is shown and
            // logged, and endUpdate is called either way to reset the controls.
            if (this.abortUpdate || e.Error != null)
            {
                if (!this.abortUpdate)
                {
                    AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Error);
                    SystemManager.writeLog("(Update) Failed to connect to server");
                    SystemManager.catchError(e.Error, true);
                }
                endUpdate("");
                return;
            }

            try
            {
                this.updateFiles = readUpdateList(e.Result, AppStrings.AppDir, ((ServerObject)this.listApplicationServers.SelectedItem).Uri);
            }
            catch (Exception err)
            {
                SystemManager.writeLog("(Update) Update list is missing or corrupt (" + err.Message + ")");
                endUpdate(getString("Version info not available."));
                return;
            }
            finally
            {
                // This runs on every path, including the return from the catch, so the response
                // stream is always closed once the list has been read or has failed.
                e.Result.Close();
            }

            if (this.updateFiles.Count == 0)
            {
                SystemManager.writeLog("(Update) Application is up to date");
                endUpdate(getString("Application is up to date!"));
                return;
            }

            string newFiles = "";
            foreach (UpdateFile file in this.updateFiles)
            {
                // Builds one line per file, for example "\nname 1.3 (size)". The lines are shown
                // in the prompt as they are and written to the log with the line breaks turned
                // into spaces.
                newFiles += "\n" + file.name + " " + file.version + " (" + ByteSizeFormatter.format(file.size, true) + ")";
            }
            SystemManager.writeLog("(Update) New updates found:" + newFiles.Replace("\n", " "));
            if (AlertBox.show(this, getString("New updates found. Download and install them now?") + "\n" + newFiles, MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                endUpdate("");
                return;
            }
            // Files are fetched one at a time starting at index 0. Each completion starts the next
            // one.
            downloadUpdate(0);
        }

        /// <summary>
        /// Downloads the update file at index into AppUpdateDir
        /// </summary>
        private void downloadUpdate(int index)
        {
            // The file name may contain subfolders, so the staging folder for this file is created
            // before the download writes to it.
            Directory.CreateDirectory(Path.GetDirectoryName(this.updateFiles[index].localPath));
            this.labelUpdateStatus.Text = getString("Downloading update") + ": " + this.updateFiles[index].name;
            // The index is passed as the user state so that webClientUpdate_DownloadFileCompleted
            // knows which file finished and which one comes next.
            this.webClientUpdate.DownloadFileAsync(new Uri(this.updateFiles[index].remotePath), this.updateFiles[index].localPath, index);
        }

        /// <summary>
        /// Ends an update session: removes the downloaded files and shows status
        /// </summary>
        private void endUpdate(string status)
        {
            try
            {
                // Deleting the whole staging folder discards any partial or finished downloads.
                // Errors such as a missing folder are ignored so the UI reset below always runs.
                Directory.Delete(AppStrings.AppUpdateDir, true);
            }
            catch (Exception) { }

            this.linkCheckUpdates.Text = getString("Check for updates now");
            this.labelUpdateStatus.Text = status;
            this.progressUpdates.Value = 0;
            this.labelUpdatePercentage.Text = "0%";
        }

        private void webClientUpdate_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage is per file, so the bar restarts from 0 for each file in a
            // multi-file update.
            this.progressUpdates.Value = e.ProgressPercentage;
            this.labelUpdatePercentage.Text = e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// Callback for a downloaded update file: downloads the next one, or installs them all into the
        /// program folder (a replaced file is kept as name.old) and restarts with the result argument
        /// </summary>
        private void webClientUpdate_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancel from linkCheckUpdates_LinkClicked arrives here with abortUpdate set and is
            // only logged. Any other error is shown, and both cases clean up through endUpdate.
            if (this.abortUpdate || e.Error != null)
            {
                if (!this.abortUpdate)
                {
                    AlertBox.show(this, getString("There was an error downloading the new update. Please try again at a later time."), MessageBoxIcon.Error);
                    SystemManager.writeLog("(Update) Error downloading file");
                    SystemManager.catchError(e.Error, true);
                }
                else
                {
                    SystemManager.writeLog("(Update) User aborted");
                }
                endUpdate("");
                return;
            }

            // UserState holds the index of the file just downloaded. Example with 3 files: index 1
            // finishes, 2 < 3, so index 2 is fetched. Index 2 finishes, 3 < 3 is false, so
            // installation begins.
            if ((int)e.UserState + 1 < this.updateFiles.Count)
            {
                downloadUpdate((int)e.UserState + 1);
                return;
            }

            // The alert is modal, so installation waits until the user closes it.
            AlertBox.show(this, getString("Application will now install the new update and then restart."), MessageBoxIcon.Information);
            bool result = true;
            try
            {
                foreach (UpdateFile file in this.updateFiles)
                {
                    string target = Path.Combine(AppStrings.AppDir, file.name);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // An existing target is renamed to name.old and its earlier .old copy is
                    // deleted first, because File.Move fails when the destination exists.
                    // File.Delete does not throw for a missing file.
                    if (File.Exists(target))
                    {
                        File.Delete(target + ".old");
                        File.Move(target, target + ".old");
                    }
                    File.Move(file.localPath, target);
                    SystemManager.writeLog("(Update) Installed " + file.name + " " + file.version);
                }
            }
            catch (Exception err)
            {
                // A failure stops at the file that failed. Files moved before it stay installed,
                // and the restart below still happens, with "false".
                result = false;
                SystemManager.writeLog("(Update) Error installing update");
                SystemManager.catchError(err, true);
            }
            // The new process gets "true" or "false" as its only argument, and this instance exits
            // right after starting it.
            Process.Start(Application.ExecutablePath, result.ToString().ToLower());
            Application.Exit();
        }
        #endregion

        #region Extensions
		/// <summary>
		/// Callback for downloading file from SnapShooter server
		/// </summary>
		private void webClientExtensions_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
		{
			// abortUpdate is shared with the update flow. Here it is set by the Cancel click in
			// linkInstallLanguage_LinkClicked.
			if (this.abortUpdate)
			{
				SystemManager.writeLog("(Extensions) User aborted");

				// delete temp folder
				try
				{
					// The downloaded package lives in AppTempDir. Removing the folder discards it
					// and any partial download.
					Directory.Delete(AppStrings.AppTempDir, true);
				}
				catch (Exception) { }
				
				this.linkInstallPlugin.Text = getString("Auto-install");
                this.linkDownloadPlugin.Enabled = true;
				this.linkRefreshPlugins.Enabled = true;
				this.progressInstallPlugin.Value = 0;
				this.progressInstallPlugin.Visible = false;
				this.labelInstallPluginProgress.Text = "0%";
				this.labelInstallPluginProgress.Visible = false;

                this.linkInstallLanguage.Text = getString("Auto-install");
                this.linkDownloadLanguage.Enabled = true;
                this.linkRefreshLanguages.Enabled = true;
                this.progressInstallLanguage.Value = 0;
                this.progressInstallLanguage.Visible = false;
                this.labelInstallLanguageProgress.Text = "0%";
                this.labelInstallLanguageProgress.Visible = false;

                return;
			}

			// check for errors
			if (e.Error != null)
			{
				// The alert comes before cleanup and logging, then both extension panels are reset
				// the same way as for an abort.
				AlertBox.show(this, getString("There was an error downloading the extension. Please try again at a later time."), MessageBoxIcon.Error);

				// delete temp folder
				try
				{
					Directory.Delete(AppStrings.AppTempDir, true);
				}
				catch (Exception) { }

				SystemManager.writeLog("(Extensions) Error downloading file");
				SystemManager.catchError(e.Error, true);

				this.linkInstallPlugin.Text = getString("Auto-install");
                this.linkDownloadPlugin.Enabled = true;
                this.linkRefreshPlugins.Enabled = true;
                this.progressInstallPlugin.Value = 0;
                this.progressInstallPlugin.Visible = false;
                this.labelInstallPluginProgress.Text = "0%";
                this.labelInstallPluginProgress.Visible = false;

                this.linkInstallLanguage.Text = getString("Auto-install");
                this.linkDownloadLanguage.Enabled = true;
                this.linkRefreshLanguages.Enabled = true;
                this.progressInstallLanguage.Value = 0;
                this.progressInstallLanguage.Visible = false;
                this.labelInstallLanguageProgress.Text = "0%";
                this.labelInstallLanguageProgress.Visible = false;

                return;
			}

			// decompress file
			try
			{
                // The folder name comes from the package file name without its extension. Example:
                // "Foo.zip" gives "Foo", and if that folder exists the loop tries "Foo (1)", "Foo
                // (2)" and so on until one is free.
                string packageName = Path.GetFileNameWithoutExtension(((ExtensionListViewItem)(e.UserState)).getPackage());
                string folderName = packageName;
                int n = 0;
                // make sure extension folder does not already exists
                while (Directory.Exists(AppStrings.AppPluginDir + "\\" + folderName))
                {
                    folderName = packageName + " (" + (++n) + ")";
                }

				FastZip fastZip             = new FastZip();

                if (!Directory.Exists(AppStrings.AppTempDir))
                {
                    Directory.CreateDirectory(AppStrings.AppTempDir);
                }
				
                // if download is a plugin create a new folder of plugins name
                if (((ExtensionListViewItem)(e.UserState)).getType() == ExtensionType.Plugin)
                {
                    // Every entry is checked before anything is extracted. An entry that would
                    // land outside the plugin folder throws, and nothing from this package is
                    // written.
                    checkArchiveEntries(AppStrings.AppTempDir + "\\" + ((ExtensionListViewItem)(e.UserState)).getPackage(), AppStrings.AppPluginDir + "\\" + folderName);
                    fastZip.ExtractZip(AppStrings.AppTempDir + "\\" + ((ExtensionListViewItem)(e.UserState)).getPackage(), AppStrings.AppPluginDir + "\\" + folderName, "");
                }
                // else install to the application folder
                else
                {
                    // Packages that are not plugins are checked against and extracted into the
                    // program's startup folder.
                    checkArchiveEntries(AppStrings.AppTempDir + "\\" + ((ExtensionListViewItem)(e.UserState)).getPackage(), Application.StartupPath);
                    fastZip.ExtractZip(AppStrings.AppTempDir + "\\" + ((ExtensionListViewItem)(e.UserState)).getPackage(), Application.StartupPath, "");
                }
                
                // mark extension as installed
				((ExtensionListViewItem)(e.UserState)).setInstalled(true);

				// refresh extension lists
				this.panelPluginListView.Update();
				// The installed flag set above changes how the item is drawn, so both list panels
				// are repainted.
				this.panelLanguageListView.Update();

				// In case it was enabled
				if (((ExtensionListViewItem)(e.UserState)).getType() == ExtensionType.Plugin)
					this.linkInstallPlugin.Enabled = false;
				else
					this.linkInstallLanguage.Enabled = false;

				SystemManager.writeLog("(Extensions) File downloaded and installed: " + ((ExtensionListViewItem)(e.UserState)).getPackage());
			}
			catch (Exception err)
			{
				AlertBox.show(this, getString("There was an error installing the extension."), MessageBoxIcon.Error);
				SystemManager.writeLog("(Extensions) Error decompressing archive");
				SystemManager.catchError(err, true);

				// After a failed install the item is still not installed, so its install link is
				// enabled again for a retry.
				if (((ExtensionListViewItem)(e.UserState)).getType() == ExtensionType.Plugin)
					this.linkInstallPlugin.Enabled = true;
				else
					this.linkInstallLanguage.Enabled = true;
			}
			finally
			{
				// delete temp folder
				try
				{
					// This finally block runs after both success and failure, so the temp folder
					// is removed and both the plugin and the language controls are reset in either
					// case.
					Directory.Delete(AppStrings.AppTempDir, true);
				}
				catch (Exception) { }


				// Session completed, reset buttons/progress
				SystemManager.writeLog("(Extensions) Completed");
				this.linkInstallPlugin.Text = getString("Auto-install");
                this.linkDownloadPlugin.Enabled = true;
				this.linkRefreshPlugins.Enabled = true;
				this.progressInstallPlugin.Value = 0;
				this.progressInstallPlugin.Visible = false;
				this.labelInstallPluginProgress.Text = "0%";
				this.labelInstallPluginProgress.Visible = false;

                this.linkInstallLanguage.Text = getString("Auto-install");
                this.linkDownloadLanguage.Enabled = true;
                this.linkRefreshLanguages.Enabled = true;
                this.progressInstallLanguage.Value = 0;
                this.progressInstallLanguage.Visible = false;
                this.labelInstallLanguageProgress.Text = "0%";
                this.labelInstallLanguageProgress.Visible = false;
			}
		}


		/// <summary>
		/// Makes sure every entry of the archive is extracted inside the target folder
		/// </summary>
		private static void checkArchiveEntries(string archive, string targetDir)
		{
			// A separator is appended so the prefix test below matches only the folder itself.
			// Without it, an entry resolving into a sibling such as "...\Foo2" would pass for the
			// base "...\Foo".
			string baseDir = Path.GetFullPath(targetDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			using (ZipFile zip = new ZipFile(archive))
			{
				foreach (ZipEntry entry in zip)
				{
					// GetFullPath resolves ".." segments, and Path.Combine returns the entry name
					// unchanged when it is rooted. Example: entry "..\x.dll" resolves to the
					// parent folder, fails the prefix test and throws.
					string entryPath = Path.GetFullPath(Path.Combine(baseDir, entry.Name));
					// The test ignores case, as Windows paths do.
					if (!entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
					{
						throw new InvalidDataException("Archive entry outside of target folder: " + entry.Name);
					}
				}
			}
		}


		/// <summary>
		/// Handler for catching clicks on extension item
		/// </summary>
		private void ExtensionListViewItem_Clicked(object sender)
		{
            // this item is installed. disable install link.
		    if (((ExtensionListViewItem)sender).isInstalled())
		    {
                // this item is a plugin
                if (((ExtensionListViewItem)sender).getType() == ExtensionType.Plugin)
                {
                    // Installed items keep their type's install link disabled, and items that are
                    // not installed enable it. The plugin and language links are handled
                    // separately by the item's type.
                    this.linkInstallPlugin.Enabled = false;
                }
                // this item is a language
                else
                {
                    this.linkInstallLanguage.Enabled = false;
                }
		    }
            // this plugin is not installed, enable install link.
            else
            {
                // this item is a plugin
                if (((ExtensionListViewItem)sender).getType() == ExtensionType.Plugin)
                {
                    this.linkInstallPlugin.Enabled = true;
                }
                // this item is a language
                else
                {
                    this.linkInstallLanguage.Enabled = true;
                }
            }
		}


		/// <summary>
		/// Click event on link to refresh language list
		/// </summary>
		private void linkRefreshLanguages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            try
            {
                // The wait cursor is reset to the default only in the catch below.
                Cursor.Current = Cursors.WaitCursor;

                SystemManager.writeLog("(Extensions) Trying to connect to server: " + ((ServerObject)this.listApplicationServers.SelectedItem).Uri);
                // The request is tagged with the user state "languages". This catch only sees
                // failures raised while starting the request, such as a bad Uri or a WebClient
                // that is already busy. Network errors arrive later in the completion event.
                webClientExtensions.OpenReadAsync(new Uri(((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerLanguagesURL + "/" + "languages.xml"), "languages");
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;

                AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Error);
                SystemManager.writeLog("(Extensions) Failed to connect to server");
                SystemManager.catchError(err, true);
            }
		}


		/// <summary>
		/// Click event on link to download a language
		/// </summary>
		private void linkDownloadLanguage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only the first selected item is used. Its package address is opened with
			// Process.Start, which hands it to the default handler for the URL.
			foreach (ExtensionListViewItem item in this.panelLanguageListView.Controls)
			{
				if (item.isSelected())
				{
					Process.Start(new Uri(((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerLanguagesURL + "/" + item.getPackage()).ToString());
					break;
				}
			}
		}


		/// <summary>
		/// Click event on link to install a language
		/// </summary>
		private void linkInstallLanguage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// reset abort status
			this.abortUpdate = false;

			// in case user pressed cancel
			if (this.linkInstallLanguage.Text == getString("Cancel"))
			{
				// This path sets abortUpdate back to true after the reset above, so
				// webClientExtensions_DownloadFileCompleted sees the cancel as a user abort.
				this.abortUpdate = true;
				this.webClientExtensions.CancelAsync();            
				return;
			}

			try
			{
				Uri remoteUri;
				string fileName;

				// Only the first selected item is downloaded. With no selection nothing starts and
				// the controls stay unchanged.
				foreach (ExtensionListViewItem item in this.panelLanguageListView.Controls)
				{
					if (item.isSelected())
					{
						// create temp directory if it doesn't exist
						if (!Directory.Exists(AppStrings.AppTempDir))
						{
							Directory.CreateDirectory(AppStrings.AppTempDir);		
						}

						remoteUri = new Uri(((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerLanguagesURL + "/" + item.getPackage());
						fileName = AppStrings.AppTempDir + "\\" + item.getPackage();
						// The item itself is passed as the user state, so the completion handler
						// knows the package name and its type and can mark the item installed.
						webClientExtensions.DownloadFileAsync(remoteUri, fileName, item);

                        // The controls switch to their busy state only after DownloadFileAsync has
                        // started without throwing. If it throws, the catch puts them back.
                        this.linkInstallLanguage.Text = getString("Cancel");
                        this.linkDownloadLanguage.Enabled = false;
                        this.linkRefreshLanguages.Enabled = false;
                        this.progressInstallLanguage.Value = 0;
                        this.progressInstallLanguage.Visible = true;
                        this.labelInstallLanguageProgress.Text = "0%";
                        this.labelInstallLanguageProgress.Visible = true;

						break;
					}
				}
			}
			catch (Exception)
			{
				AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Error);
                this.linkInstallLanguage.Text = getString("Auto-install");
                this.linkDownloadLanguage.Enabled = true;
                this.linkRefreshLanguages.Enabled = true;
                this.progressInstallLanguage.Value = 0;
                this.progressInstallLanguage.Visible = false;
                this.labelInstallLanguageProgress.Text = "0%";
                this.labelInstallLanguageProgress.Visible = false;
			}
		}
        #endregion


        #region Report
        /// <summary>
        /// Event run when someone toggles the extended report setting
        /// </summary>
        private void checkReportBugSendInfo_CheckedChanged(object sender, EventArgs e)
        {
            // The bold font marks the save-settings link after this option changes.
            this.linkSaveSettings.Font = new System.Drawing.Font(this.linkSaveSettings.Font, FontStyle.Bold);
            setStatus(Status.Off);
        }


        /// <summary>
        /// Event run when someone clicks the email link
        ///  </summary>
        private void linkReportEmailSend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // While a feedback mail is sending this link reads "Cancel". SendAsyncCancel then
            // raises smtpClient_SendCompleted with Cancelled set, which shows no alert and
            // restores the link.
            if (this.linkReportEmailSend.Text == "Cancel")
            {
                this.smtpClient.SendAsyncCancel();
                return;
            }

            // Messages shorter than 10 characters after trimming are refused. The subject is set
            // only when it is not blank.
            if (this.textReportEmailBody.Text.Trim().Length < 10)
            {
                AlertBox.show(this, getString("You must write a longer message."), MessageBoxIcon.Warning, MessageBoxButtons.OK);
                return;
            }

            MailMessage mail                         = new MailMessage(new MailAddress(AppStrings.AppEmailFrom, "SnapShooter 2007 User"), new MailAddress("feedback@snapshooter.example"));
            if (this.textReportEmailSubject.Text.Trim().Length > 0)
            {
                mail.Subject                         = this.textReportEmailSubject.Text;
            }
            mail.Body                                = this.textReportEmailBody.Text;
            // The feedback mail uses the system's default ANSI encoding, unlike the bug report,
            // which uses UTF-8.
            mail.BodyEncoding                        = System.Text.Encoding.Default;
            mail.SubjectEncoding                     = System.Text.Encoding.Default;

            try
            {
                this.linkReportEmailSend.Text        = "Cancel";
                this.progressEmail.Visible           = true;
                // The user state is null, so smtpClient_SendCompleted takes its else branch and
                // resets the feedback controls rather than the bug-report controls.
                this.smtpClient.SendAsync(mail, null);
            }
            catch (Exception err)
            {
                this.linkReportEmailSend.Text        = "Send!";
                this.progressEmail.Visible           = false;
                AlertBox.show(this, getString("Failed to send e-mail, please try again later."), MessageBoxIcon.Error, MessageBoxButtons.OK);
                SystemManager.writeLog("Failed to send e-mail: " + err.Message);
            }
        }


        /// <summary>
        ///  Callback when email has been sent
        /// </summary>
        private void smtpClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // There are three outcomes: success shows a thanks message, an error shows a failure
            // message, and a cancel shows nothing. In every case the controls of the form that
            // sent the mail are reset.
            if (e.Error == null && !e.Cancelled)
            {
                AlertBox.show(this, getString("E-mail sent! Thank you."), MessageBoxIcon.Information, MessageBoxButtons.OK);
            }
            else if (e.Error != null && !e.Cancelled)
            {
                AlertBox.show(this, getString("Failed to send e-mail, please try again later."), MessageBoxIcon.Error, MessageBoxButtons.OK);
            }

            // The bug report's mail is its own state; its attachments let go of the log files
            // here (under Mono, disposing the message alone leaves them open)
            if (e.UserState is MailMessage)
            {
                ((MailMessage)e.UserState).Attachments.Dispose();
                // The bug report passes its own MailMessage as user state, which is how this
                // branch tells the two senders apart.
                this.progressBug.Visible             = false;
                this.linkReportBugSend.Text          = "Send!";
            }
            else
            {
                this.progressEmail.Visible           = false;
                this.linkReportEmailSend.Text        = "Send!";
            }
        }


        /// <summary>
        /// Event run when someone clicks the 'Show bug reports' link
        /// </summary>
	    private void linkReportBugGotoList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	    {
            // get assembly info
            System.Reflection.AssemblyName assemblyInfo = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            // ToString(3) keeps major.minor.build, for example "1.2.3", giving "&version=1.2.3".
            string version     = "&version=" + assemblyInfo.Version.ToString(3);

            // The version parameter is appended directly after the bugs path constant, and the
            // result is opened with Process.Start.
            Process.Start(((ServerObject)this.listApplicationServers.SelectedItem).Uri.ToString() + "/" + AppStrings.AppServerBugsURL + version);
	    }


        /// <summary>
        /// Event run when someone clicks the 'Send' link for bug reports
        /// </summary>
        private void linkReportBugSend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The name must have at least 5 characters and the symptoms at least 20, both after
            // trimming. The solution and submitter fields may be empty.
            if (this.textBugName.Text.Trim().Length < 5)
            {
                AlertBox.show(this, getString("You must write a name with at least 5 characters."), MessageBoxIcon.Warning, MessageBoxButtons.OK);
                return;
            }
            if (this.textBugSymptoms.Text.Trim().Length < 20)
            {
                AlertBox.show(this, getString("You must write a longer description."), MessageBoxIcon.Warning, MessageBoxButtons.OK);
                return;
            }

            try
            {
                MailMessage mail            = new MailMessage(new MailAddress(AppStrings.AppEmailFrom, "SnapShooter 2007 User"), new MailAddress("support@snapshooter.example"));
                mail.Subject = "Bug report";
                mail.Body    = "Name:\n" + 
                    this.textBugName.Text + 
                    "\n\nSymptoms:\n" + 
                    this.textBugSymptoms.Text + 
                    "\n\nSolutions:\n" + 
                    this.textBugSolution.Text +
                    "\n\nSubmitted by:\n" +
                    this.textReportBugSubmitter.Text;

                mail.BodyEncoding = System.Text.Encoding.UTF8;
                mail.SubjectEncoding = System.Text.Encoding.UTF8;

                // add the log file
                if (this.checkReportBugSendInfo.Checked)
                {
                    if (File.Exists(AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile))
                    {
                        // The current log is copied to ".temp", overwriting any earlier copy, and
                        // the copy is attached rather than the live log. Program.Main deletes that
                        // copy after the form closes.
                        File.Copy(AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile, AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile + ".temp", true);
                        System.Net.Mail.Attachment attachment   = new System.Net.Mail.Attachment(AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile + ".temp", "text/plain");
                        attachment.ContentDisposition.CreationDate = System.DateTime.Now;
                        attachment.ContentDisposition.ModificationDate = System.DateTime.Now;
                        attachment.ContentDisposition.ReadDate = System.DateTime.Now;
                        mail.Attachments.Add(attachment);
                    }

                    if (File.Exists(AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile + ".prev"))
                    {
                        // The previous log is attached in place, without a copy.
                        System.Net.Mail.Attachment attachment   = new System.Net.Mail.Attachment(AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile + ".prev", "text/plain");
                        attachment.ContentDisposition.CreationDate = System.DateTime.Now;
                        attachment.ContentDisposition.ModificationDate = System.DateTime.Now;
                        attachment.ContentDisposition.ReadDate = System.DateTime.Now;
                        mail.Attachments.Add(attachment);
                    }    
                }

                // send mail async
                this.linkReportBugSend.Text = "Cancel";
                this.progressBug.Visible = true;
                // The message is also passed as the user state, so smtpClient_SendCompleted can
                // dispose its attachments and reset the bug-report controls.
                this.smtpClient.SendAsync(mail, mail);
            }
            catch (Exception err)
            {
                this.linkReportBugSend.Text = "Send!";
                this.progressBug.Visible = false;
                AlertBox.show(this, getString("Failed to send report, please try again later."), MessageBoxIcon.Error, MessageBoxButtons.OK);
                SystemManager.writeLog("Failed to send bug report: " + err.Message);
            }
        }


		/// <summary>
		/// Event run when someone clicks the 'Reset counters' link
		/// </summary>
		private void linkStatsResetCounters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// dateLastInstall is set to now after the counters are reset, and updateStatistics
			// then redraws the figures from the reset state.
			if (AlertBox.show(this, getString("Reset capture counters?"), MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SystemManager.resetCounters();

				// in case the settings haven't been saved
				Properties.Settings.Default.dateLastInstall = System.DateTime.Now;

				updateStatistics();
			}
		}
        #endregion


        #region Help
        /// <summary>
        /// Event run when users click the link for more languages
        /// </summary>
        private void linkGetMoreLanguages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Using online help
            if (Properties.Settings.Default.checkUseOnlineHelp_Checked)
            {
                // Online help opens the server's help path with the topic after "?". Offline help
                // opens the local help file at the same topic, after checking that the file
                // exists.
                Help.ShowHelp(this, ((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppHelpOnlineURL + "?language.htm");
            }
            // Using offline help
            else
            {
                // Check if help file exists
                if (!File.Exists(AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile))
                {
                    AlertBox.show(this, getString("Couldn't locate the help file. Download the help file from the website or enable online help."), MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    Help.ShowHelp(this, AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile, "language.htm");
                }
            }
        }


		/// <summary>
		/// Event run when users click 'what to do' link
		/// </summary>
		private void linkUserVariables_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // Using online help
            if (Properties.Settings.Default.checkUseOnlineHelp_Checked)
            {
                // Same online/offline choice as the language link, with the "name.htm" topic.
                Help.ShowHelp(this, ((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppHelpOnlineURL + "?name.htm");
            }
            // Using offline help
            else
            {
                // Check if help file exists
                if (!File.Exists(AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile))
                {
                    AlertBox.show(this, getString("Couldn't locate the help file. Download the help file from the website or enable online help."), MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    Help.ShowHelp(this, AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile, "name.htm");
                }
            }
		}
        #endregion





        /// <summary>
        /// Opens the help start page with no topic: the server's help path when online help is set,
        /// otherwise the local help file if it exists.
        /// </summary>
        private void picHelp_Click(object sender, EventArgs e)
        {
            // Using online help
            if (Properties.Settings.Default.checkUseOnlineHelp_Checked)
            {
                // The choice between online and offline help reads the saved setting in
                // Properties.Settings.Default, not the current state of the checkbox.
                Help.ShowHelp(this, ((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppHelpOnlineURL);
            }
            // Using offline help
            else
            {
                // Check if help file exists
                if (!File.Exists(AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile))
                {
                    AlertBox.show(this, getString("Couldn't locate the help file. Download the help file from the website or enable online help."), MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    Help.ShowHelp(this, AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile);
                }
            }
        }




        private void checkUseOnlineHelp_CheckedChanged(object sender, EventArgs e)
        {
            // As with the report option, a change here only marks the save-settings link in bold.
            this.linkSaveSettings.Font = new System.Drawing.Font(this.linkSaveSettings.Font, FontStyle.Bold);
            setStatus(Status.Off);
        }

        private void menuItemRemove_Click(object sender, EventArgs e)
        {
            // The context-menu entry reuses the preview remove handler and passes null sender and
            // args.
            picPreviewRemove_Click(null, null);
        }

        /// <summary>
        /// Does the same as linkUserVariables_LinkClicked: shows the "name.htm" help topic online
        /// or offline.
        /// </summary>
        private void linkShowUserVariables_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Using online help
            if (Properties.Settings.Default.checkUseOnlineHelp_Checked)
            {
                Help.ShowHelp(this, ((ServerObject)this.listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppHelpOnlineURL + "?name.htm");
            }
            // Using offline help
            else
            {
                // Check if help file exists
                if (!File.Exists(AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile))
                {
                    AlertBox.show(this, getString("Couldn't locate the help file. Download the help file from the website or enable online help."), MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    Help.ShowHelp(this, AppStrings.AppHelpDir + "\\" + AppStrings.AppHelpFile, "name.htm");
                }
            }
        }

        /// <summary>
        /// Event called when user clicks mouse on plugins listview
        /// </summary>
        private void listPlugins_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks open the plugin context menu, at the current cursor position.
            if (((e.Button & MouseButtons.Right) != MouseButtons.Right) || (this.listPlugins.SelectedItems == null))
            {
                return;
            }

            this.menuPluginSettings.Show(Cursor.Position);
        }

        private void menuItemChangeTimeout_Click(object sender, EventArgs e)
        {
            // get the plugin by the current guid (name) as the index
            SnapShooterPlugin plugin = null;
            try
            {
                // get the plugin by guid which is hidden in the object name
                plugin = PluginManager.getPlugin(new Guid(this.listPlugins.SelectedItems[0].Name));
                // check if the plugin could load
                if (plugin != null)
                {
                    // set the plugin delay time value
                    ChangeTimeoutForm f = new ChangeTimeoutForm(plugin.getTimeout());
                    // The dialog starts at the plugin's current timeout, and the new value is
                    // applied only when the user confirms with OK.
                    if (f.ShowDialog(this) == DialogResult.OK)
                        plugin.setTimeout(f.timeout);
                }
                else
                {
                    SystemManager.writeLog("Plugin error: plugin not found (GUID: " + this.listPlugins.SelectedItems[0].Name + ")");
                }
            }
            catch (Exception err) 
            {
                AlertBox.show(this, getString("Plugin error") + ": " + err.Message, MessageBoxIcon.Error);
                // plugin is still null when the lookup itself failed, so in that case only the
                // alert is shown and nothing is logged.
                if (plugin != null)
                {
                    SystemManager.writeLog("Plugin error: " + plugin.getName() + " (File: " + plugin.getFilename() + ", GUID: " + plugin.getGuid().ToString() + ")");
                }
            }
        }

        private void menuItemShowSettings_Click(object sender, EventArgs e)
        {
            // get the plugin by the current guid (name) as the index
            SnapShooterPlugin plugin = null;
            try
            {
                // get the plugin by guid which is hidden in the object name
                plugin = PluginManager.getPlugin(new Guid(this.listPlugins.SelectedItems[0].Name));
                // check if the plugin could load
                if (plugin != null)
                {
                    // show the plugin settings
                    plugin.setup();
                }
                else
                {
                    SystemManager.writeLog("Plugin error: plugin not found (GUID: " + this.listPlugins.SelectedItems[0].Name + ")");
                }
            }
            catch (Exception err)
            {
                AlertBox.show(this, getString("Plugin error") + ": " + err.Message, MessageBoxIcon.Error);
                if (plugin != null)
                {
                    // This detailed log line is written only when the plugin was found and its
                    // setup call threw.
                    SystemManager.writeLog("Plugin error: " + plugin.getName() + " (File: " + plugin.getFilename() + ", GUID: " + plugin.getGuid().ToString() + ")");
                }
            }
        }
    }
}
