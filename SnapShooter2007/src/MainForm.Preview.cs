/*
 * Drives the preview pane of the main form and its extension pages. propParameters.SelectedObject
 * holds the selected ImageDataObject, whose image and edited pair decides what picPreview shows:
 * plugin runs store their result in edited, and undo drops it to bring back image. Each plugin
 * call wraps one bitmap in PluginData and uses only element 0 of what comes back. The extension
 * pages start asynchronous WebClient reads and downloads; OpenReadCompleted turns the server's XML
 * into list items for plugins or languages, depending on the user-state tag. One progress handler
 * feeds both install bars. Settings handlers only bold the save link and set the status to Off.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using System.Reflection;
using System.Net;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Specialized;

namespace SnapShooter_2007
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Looks up the plugin by the text of sender, used as the item key in menuPlugins.Items.
		/// The toolbar wrappers below pass plain strings, so each string must match the Name of a
		/// menu item.
		/// </summary>
		private void menuItem_Click(Object sender, EventArgs e)
		{
			// This return comes before the try, so suspend is never entered and never needs
			// releasing.
			if ((picPreview.Image == null) || (External.PluginManager.getNumPlugins() == 0))
			{
				return;
			}
			try
			{
				// Paired with suspend(false) in the finally block, so the suspension is lifted
				// even when a plugin throws.
				External.SystemManager.suspend(true);

				External.PluginToolStripMenuItem ti = null;
				SSPlugin.SnapShooterPlugin pl = null;

				// The string indexer returns null when no item has that key, and that case is
				// turned into an error shown to the user.
				if ((ti = (External.PluginToolStripMenuItem)menuPlugins.Items[sender.ToString()]) == null)
				{
					throw new Exception(getString("Plugin/menu disagree") + ": " + sender.ToString());
				}
				if ((pl = External.PluginManager.getPlugin(ti.pluginGuid)) == null)
				{
					throw new Exception(getString("Selected plugin doesn't exist in PluginManager") + ": " + sender.ToString() + ")");
				}

				External.ImageDataObject ido = (External.ImageDataObject)propParameters.SelectedObject;

				// #t, #d, #w and #m are unboxed below without checks, so they must already hold
				// ints; a missing key gives null, the cast throws and the catch shows the message.
				ListDictionary counters = External.SystemManager.getCounters();
				counters["#s"] = 1; // (#s)elected number of shots
				counters["#p"] = 0; // number of images in image folder, including this capture
				// Counts files for each Format name, e.g. the member Jpg gives the pattern
				// "*.jpg". With 3 jpg files and 2 of another format, #p ends as 5 + 1 = 6.
				foreach (string s in Enum.GetNames(typeof(External.Format)))
				{
					counters["#p"] = (int)counters["#p"] + System.IO.Directory.GetFiles(External.SystemManager.getCaptureProperties().path, "*." + s.ToLower()).Length;
				}
				counters["#p"] = (int)counters["#p"] + 1;

				{
					// The current edited version is passed in when there is one, so plugins stack:
					// a watermark run after grayscale marks the grayscale result.
					Bitmap[] bitmaps = { ido.edited != null ? ido.edited : ido.image };
					// The counters are passed in the order #t, #p, #d, #w, #m, together with the
					// assembly version, the server version, the parsed name and Explicit mode.
					SSPlugin.PluginData pd = new SSPlugin.PluginData(Assembly.GetExecutingAssembly().GetName().Version, External.SystemManager.getServerVersion(), bitmaps, ido.quality, External.SystemManager.parseName(ido.name), null, (SSPlugin.PluginData.CaptureMethod)External.SystemManager.getCaptureProperties().captureMethod, SSPlugin.PluginData.CaptureMode.Explicit, (SSPlugin.PluginData.Format)ido.format, ido.size, (int)counters["#t"], (int)counters["#p"], (int)counters["#d"], (int)counters["#w"], (int)counters["#m"]);
					Bitmap[] retBitmaps = pl.run(pd);
					// A null array and a null first element both mean the plugin made no change.
					if (retBitmaps == null || retBitmaps[0] == null)
					{
						// The item keeps its shown image
						bitmaps = null;
					}
					else
					{
						// ido.image is never replaced, so undo can still return to the capture as
						// taken.
						ido.edited = retBitmaps[0];
						picPreview.Image = ido.edited;
						retBitmaps = null;
					}
				}
			}
			catch (Exception ex)
			{
				// The message goes to the user first, then the exception goes to catchError.
				External.AlertBox.show(this, ex.Message, MessageBoxIcon.Hand);
				External.SystemManager.catchError(ex, true);
			}
			finally
			{
				// Runs on success and on failure, so the size label always matches what is finally
				// shown.
				updatePreviewSizeDisc();
				External.SystemManager.suspend(false);
			}
		}

		/// <summary>
		/// Marks settings as unsaved only when the chosen server differs from the saved one. The
		/// cast assumes every list item is a ServerObject.
		/// </summary>
		private void listApplicationServers_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (((ServerObject)listApplicationServers.SelectedItem).Uri != Properties.Settings.Default.listApplicationServers_SelectedItem.ToString())
			{
				linkSaveSettings.Font = new Font(linkSaveSettings.Font, FontStyle.Bold);
				setStatus(External.Status.Off);
			}
		}

		private void linkRemoveAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (External.AlertBox.show(this, "Really remove all captured images in the list?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				picPreview.removeAllImages();
			}
		}

		private void picPreviewRemove_Click(object sender, System.EventArgs e)
		{
			if (propParameters.SelectedObject != null)
			{
				// Removes the item by the index stored on the selected ImageDataObject.
				picPreview.removeImage(((External.ImageDataObject)propParameters.SelectedObject).index);
			}
		}

		private void picPreviewUp_Click(object sender, System.EventArgs e)
		{
			picPreview.scrollLeft();
		}

		private void picPreviewDown_Click(object sender, System.EventArgs e)
		{
			picPreview.scrollRight();
		}

		private void menuItemPlaceInClipboard_Click(object sender, System.EventArgs e)
		{
			if (picPreview.Image != null)
			{
				Clipboard.SetImage(picPreview.Image);
			}
		}
		
		/// <summary>
		/// Drops the plugin edits and also resets size and quality. The reset happens even with
		/// nothing edited, so it undoes grid changes as well.
		/// </summary>
		private void picPreviewUndo_Click(object sender, System.EventArgs e)
		{
			if ((picPreview.Image == null) || (propParameters.SelectedObject == null))
			{
				return;
			}
			try
			{
				External.ImageDataObject ido = (External.ImageDataObject)propParameters.SelectedObject;

				if (ido.edited != null)
				{
					// A plugin may give back the original image itself, which stays
					if (ido.edited != ido.image) ido.edited.Dispose();
					ido.edited = null;
					picPreview.Image = ido.image;
				}

				// Size goes back to the capture's own dimensions and quality to the capture
				// default. Refresh makes the grid show these values.
				ido.size = ido.image.Size;
				ido.quality = External.SystemManager.getCaptureProperties().quality;

				propParameters.Refresh();
			}
			catch (Exception ex)
			{
				External.SystemManager.catchError(ex);
			}
		}

		/// <summary>
		/// Shows a resized preview in a modal dialog without storing anything on the item.
		/// </summary>
		private void picPreviewZoom_Click(object sender, System.EventArgs e)
		{
			if ((picPreview.Image == null) || (propParameters.SelectedObject == null))
			{
				return;
			}

			SSPlugin.SnapShooterPlugin pl = External.PluginManager.getPlugin(pluginResizeQualityGuid);
			External.ImageDataObject ido = (External.ImageDataObject)propParameters.SelectedObject;

			if (pl == null)
			{
				return;
			}

			try
			{
				// The plugin works on a copy, so disposing it later leaves the displayed image
				// intact.
				Bitmap[] bitmaps = { new Bitmap(picPreview.Image) };
				// This call passes no version data and zero for every counter.
				SSPlugin.PluginData pd = new SSPlugin.PluginData(null, null, bitmaps, ido.quality, ido.name, null, SSPlugin.PluginData.CaptureMethod.Window, SSPlugin.PluginData.CaptureMode.Normal, (SSPlugin.PluginData.Format)ido.format, ido.size, 0, 0, 0, 0, 0);
				Bitmap[] retBitmaps = pl.run(pd);
				if (retBitmaps == null || retBitmaps[0] == null)
				{
					bitmaps[0].Dispose();
					bitmaps = null;
				}
				else
				{
					PreviewForm pf = new PreviewForm(retBitmaps[0]);
					pf.ShowDialog(this);
					// ShowDialog returns only after the dialog closes, so both bitmaps can be
					// disposed here.
					bitmaps[0].Dispose();
					retBitmaps[0].Dispose();
					bitmaps = null;
					retBitmaps = null;
				}
				GC.Collect();
			}
			catch (Exception ex)
			{
				External.SystemManager.catchError(ex);
			}
		}

		private void picPreviewGrayscale_Click(object sender, System.EventArgs e)
		{
			// These wrappers send a fixed key through menuItem_Click with a null EventArgs, which
			// that method never reads.
			menuItem_Click("Grayscale", null);
		}

		private void picPreviewSave_Click(object sender, System.EventArgs e)
		{
			menuItem_Click("Save", null);
		}

		private void listLanguages_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (listLanguages.SelectedItem.ToString() != Properties.Settings.Default.listLanguages_SelectedItem)
			{
				linkSaveSettings.Font = new Font(linkSaveSettings.Font, FontStyle.Bold);
				setStatus(External.Status.Off);
			}
		}

		private void listHotkeys_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (listHotkeys.SelectedItem.ToString() != Properties.Settings.Default.listHotkeys_SelectedItem)
			{
				linkSaveSettings.Font = new Font(linkSaveSettings.Font, FontStyle.Bold);
				setStatus(External.Status.Off);
			}
		}

		private void checkCaptureClientArea_CheckedChanged(object sender, EventArgs e)
		{
			linkSaveSettings.Font = new Font(linkSaveSettings.Font, FontStyle.Bold);
			setStatus(External.Status.Off);
		}

		private void picAbout_MouseUp(object sender, MouseEventArgs e)
		{
			// A bitwise test, so only presses that include the left button open the About dialog.
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				AboutForm af = new AboutForm();
				af.ShowDialog();
			}
		}

		private void picPreviewWatermark_Click(object sender, EventArgs e)
		{
			menuItem_Click("Watermark", null);
		}

		private void picPreviewPrint_Click(object sender, EventArgs e)
		{
			menuItem_Click("Print", null);
		}

		/// <summary>
		/// Called after the user edits size or quality in the grid. It re-runs the resize plugin
		/// only when the target size differs from the shown image.
		/// </summary>
		private void propParameters_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			SSPlugin.SnapShooterPlugin pl = External.PluginManager.getPlugin(pluginResizeQualityGuid);
			External.ImageDataObject ido = (External.ImageDataObject)propParameters.SelectedObject;

			if (pl == null)
			{
				return;
			}

			// When only quality changes and the size matches, no plugin runs, but the label still
			// reflects the new quality because the size estimate encodes with ido.quality.
			if (ido.size == picPreview.Image.Size)
			{
				updatePreviewSizeDisc();
				return;
			}

			try
			{
				// An unedited item points edited at the original for the call, so the plugin
				// always receives the current version.
				if (ido.edited == null)
				{
					ido.edited = ido.image;
				}
				Bitmap[] bitmaps = { ido.edited };
				SSPlugin.PluginData pd = new SSPlugin.PluginData(null, null, bitmaps, ido.quality, ido.name, null, SSPlugin.PluginData.CaptureMethod.Window, SSPlugin.PluginData.CaptureMode.Explicit, (SSPlugin.PluginData.Format)ido.format, ido.size, 0, 0, 0, 0, 0);
				Bitmap[] retBitmaps = pl.run(pd);
				if (retBitmaps == null || retBitmaps[0] == null)
				{
					// The item keeps its shown image; an unedited one stays unedited
					if (ido.edited == ido.image) ido.edited = null;
					bitmaps = null;
				}
				else
				{
					ido.edited = retBitmaps[0];
					picPreview.Image = ido.edited;
					// Clearing the slot only drops the reference; the bitmap is not disposed,
					// since it may be ido.image.
					bitmaps[0] = null;
					bitmaps = null;
					retBitmaps = null;
				}
				GC.Collect();
			}
			catch (Exception ex)
			{
				External.SystemManager.catchError(ex);
			}
			finally
			{
				updatePreviewSizeDisc();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Estimates the saved file size by encoding the shown image in memory at the target size
		/// and format. Jpg also uses the item's quality, and the label shows the byte length.
		/// </summary>
		private void updatePreviewSizeDisc()
		{
			// With prediction off or nothing selected, the label is blanked instead of computed.
			if (!Properties.Settings.Default.checkPredictSize_Checked || (picPreview.Image == null) || (propParameters.SelectedObject == null))
			{
				labelPreviewDiscSize.Text = "";
				return;
			}
			MemoryStream ms = new MemoryStream();
			try
			{
				External.ImageDataObject ido = (External.ImageDataObject)propParameters.SelectedObject;
				System.Drawing.Imaging.EncoderParameters ep = (ido.format == External.Format.Jpg) ? SSPlugin.ImageCompression.getJpegCompressionParameter(ido.quality) : null;
				Size size = ido.size;
				// A zero side falls back to the shown image's side without keeping the aspect
				// ratio, e.g. ido.size 800x0 on a 1024x768 image encodes at 800x768.
				Size setSize = new Size(size.Width > 0 ? size.Width : picPreview.Image.Size.Width, size.Height > 0 ? size.Height : picPreview.Image.Size.Height);
				Bitmap bmpResized = new Bitmap(picPreview.Image, setSize);
				bmpResized.Save(ms, SSPlugin.ImageCompression.getImageCodec(ido.format.ToString()), ep);
				ms.Position = 0;
				if (ep != null)
				{
					ep.Dispose();
				}
				bmpResized.Dispose();

				labelPreviewDiscSize.Text = External.ByteSizeFormatter.format(ms.Length, true);
			}
			catch (Exception)
			{
				labelPreviewDiscSize.Text = "";
			}
			finally
			{
				ms.Close();
			}
		}

		private void propParameters_SelectedObjectsChanged(object sender, EventArgs e)
		{
			updatePreviewSizeDisc();
		}

		private void checkPredictSize_CheckedChanged(object sender, EventArgs e)
		{
			linkSaveSettings.Font = new Font(linkSaveSettings.Font, FontStyle.Bold);
			setStatus(External.Status.Off);
		}

		/// <summary>
		/// Slots other than 0 and 1 set no text but still trigger a refresh. Invoke blocks until
		/// the refresh has run on the form's thread.
		/// </summary>
		private void setStatusText(int slot, String text)
		{
			// The capture mode
			if (slot == 0)
			{
				if (toolStripStatusLabelMode != null)
				{
					toolStripStatusLabelMode.Text = text;
				}
			}
			// The queue count
			else if (slot == 1)
			{
				if (toolStripStatusLabelQueue != null)
				{
					toolStripStatusLabelQueue.Text = text;
				}
			}
			// Safe invocation
			this.Invoke(refreshStatusStripFunc);
		}

		private void refreshStatusStrip()
		{
			if (statusStrip1 != null)
			{
				statusStrip1.Refresh();
			}
		}

		/// <summary>
		/// Returns the localized text for a key. A missing or failing lookup is logged and the key
		/// itself is returned, so the text appears in the key's wording.
		/// </summary>
		private String getString(String str)
		{
			try
			{
				string ret = resourceManager.GetString(str);
				if (ret == null)
				{
					throw new Exception();
				}
				return ret;
			}
			catch (Exception)
			{
				External.SystemManager.writeLog("Resource missing: \"" + str + "\"");
				return str;
			}
		}

		/// <summary>
		/// Unlike getString there is no fallback value: a missing resource is logged and null is
		/// returned, so callers must handle null.
		/// </summary>
		private Image getImage(String image)
		{
			try
			{
				Image ret = (Image)resourceManager.GetObject(image);
				if (ret == null)
				{
					throw new Exception();
				}
				return ret;
			}
			catch (Exception)
			{
				External.SystemManager.writeLog("Resource missing: \"" + image + "\"");
				return null;
			}
		}

		private void linkDownloadPlugins_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each page link shows its panel and records its page index, 0 to 4, in
			// numCurrentStartPage.
			changePage(panelDownloadPlugins);
			Properties.Settings.Default.numCurrentStartPage = 0;
		}

		private void linkDownloadLanguages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			changePage(panelDownloadLanguages);
			Properties.Settings.Default.numCurrentStartPage = 1;
		}

		private void linkReportBug_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			changePage(panelReportBug);
			Properties.Settings.Default.numCurrentStartPage = 2;
		}

		private void linkSendEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			changePage(panelReportEmail);
			Properties.Settings.Default.numCurrentStartPage = 3;
		}
		
		private void linkStats_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			changePage(panelStats);
			// Statistics are reloaded before the index is stored, so the page shows current
			// counts.
			updateStatistics();
			Properties.Settings.Default.numCurrentStartPage = 4;
		}

		/// <summary>
		/// Bars 0 to 3 take the total, today, this-week and this-month counts. Nothing happens
		/// while barObjects is null.
		/// </summary>
		private void updateStatistics()
		{
			if (barObjects == null)
			{
				return;
			}
			barObjects[0].count = Properties.Settings.Default.numImagesTotal;
			barObjects[1].count = Properties.Settings.Default.numImagesToday;
			barObjects[2].count = Properties.Settings.Default.numImagesThisWeek;
			barObjects[3].count = Properties.Settings.Default.numImagesThisMonth;
			foreach (External.BarObject o in barObjects)
			{
				barChartPanel1.setBar(o);
			}
			// The date uses the "MMM dd yyyy" pattern with current-culture month names.
			labelStatisticsHeading.Text = getString("Here you can view statistics over the number of images you have captured.") + " (" + getString("Since") + " " + Properties.Settings.Default.dateLastInstall.ToString("MMM dd yyyy") + ").";
		}
		
		private void panelPluginListView_ControlAdded(object sender, ControlEventArgs e)
		{
			// From the fourth added item on, the panel width is fixed at 431.
			if (panelPluginListView.Controls.Count > 3)
			{
				panelPluginListView.Width = 431;
			}
		}

		/// <summary>
		/// Requests server Uri + "/" + the plugins path + "/plugins.xml", tagged "plugins" so
		/// OpenReadCompleted picks the plugin branch. That handler restores the cursor.
		/// </summary>
		private void linkRefreshPlugins_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				External.SystemManager.writeLog("(Extensions) Trying to connect to server: " + ((ServerObject)listApplicationServers.SelectedItem).Uri);
				webClientExtensions.OpenReadAsync(new Uri(((ServerObject)listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerPluginsURL + "/plugins.xml"), "plugins");
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				External.AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Hand);
				External.SystemManager.writeLog("(Extensions) Failed to connect to server");
				External.SystemManager.catchError(ex, true);
			}
		}

		private void linkDownloadPlugin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the package URL of the first selected item with the system's default handler,
			// then stops.
			foreach (External.ExtensionListViewItem ei in panelPluginListView.Controls)
			{
				if (ei.isSelected())
				{
					Process.Start(new Uri(((ServerObject)listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerPluginsURL + "/" + ei.getPackage()).ToString());
					break;
				}
			}
		}

		private void linkInstallPlugin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link doubles as a cancel button: while a download runs its text is "Cancel", and
			// a click sets abortUpdate and cancels the WebClient instead of starting another
			// download.
			abortUpdate = false;

			if (linkInstallPlugin.Text == getString("Cancel"))
			{
				abortUpdate = true;
				webClientExtensions.CancelAsync();
				return;
			}

			try
			{
				foreach (External.ExtensionListViewItem ei in panelPluginListView.Controls)
				{
					if (ei.isSelected())
					{
						if (!System.IO.Directory.Exists(AppStrings.AppTempDir))
						{
							System.IO.Directory.CreateDirectory(AppStrings.AppTempDir);
						}
						
						Uri packageUri = new Uri(((ServerObject)listApplicationServers.SelectedItem).Uri + "/" + AppStrings.AppServerPluginsURL + "/" + ei.getPackage());
						// The package name comes from the server XML. A name resolving outside
						// AppTempDir, e.g. "..\x.zip", is rejected before anything is written.
						String packagePath = AppStrings.AppTempDir + "\\" + ei.getPackage();
						if (!isPathInsideFolder(AppStrings.AppTempDir, packagePath))
						{
							throw new Exception("Invalid package name: " + ei.getPackage());
						}

						// ei is passed as user state, so the download's completion events receive
						// the item as UserState.
						webClientExtensions.DownloadFileAsync(packageUri, packagePath, ei);

						// The UI switches to its in-progress state only after the download has
						// started; break limits each click to the first selected item.
						linkInstallPlugin.Text = getString("Cancel");
						linkDownloadPlugin.Enabled = false;
						linkRefreshPlugins.Enabled = false;
						progressInstallPlugin.Value = 0;
						progressInstallPlugin.Visible = true;
						labelInstallPluginProgress.Text = "0%";
						labelInstallPluginProgress.Visible = true;

						break;
					}
				}
			}
			catch (Exception)
			{
				External.AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Hand);
				linkInstallPlugin.Text = getString("Auto-install");
				linkDownloadPlugin.Enabled = true;
				linkRefreshPlugins.Enabled = true;
				progressInstallPlugin.Value = 0;
				progressInstallPlugin.Visible = false;
				labelInstallPluginProgress.Text = "0%";
				labelInstallPluginProgress.Visible = false;
			}
		}

		/// <summary>
		/// Handles both list downloads. The table is local to each call and only detects repeated
		/// entries within one response.
		/// </summary>
		private void webClientExtensions_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
		{
			Cursor.Current = Cursors.Default;

			if (e.Error != null)
			{
				External.AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Hand);
				External.SystemManager.writeLog("(Extensions) The server connection failed");
				External.SystemManager.catchError(e.Error, true);
				return;
			}

			Hashtable extensionListViewItemTable = new Hashtable();

			if (e.UserState.ToString() == "plugins")
			{
				XPathDocument doc = null;
				XPathNavigator nav = null;
				try
				{
					// DTDs are ignored and no resolver is set, so no external content is fetched
					// while parsing. The finally closes the response stream on both paths.
					doc = new XPathDocument(XmlReader.Create(e.Result, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
					nav = doc.CreateNavigator();
				}
				catch (Exception ex)
				{
					External.AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Hand);
					External.SystemManager.writeLog("(Extensions) The server connection failed");
					External.SystemManager.catchError(ex, true);
					return;
				}
				finally
				{
					e.Result.Close();
				}
				try
				{
					// Starts at the first plugin element under the snapshooter root; the loop then
					// walks the following siblings.
					nav = nav.SelectSingleNode("snapshooter/plugin");
					if (nav == null)
					{
						throw new Exception();
					}
					extensionListViewItemTable.Clear();
					// The panel is cleared only once a first entry exists, so an empty list leaves
					// the old items showing.
					panelPluginListView.Controls.Clear();
					do
					{
						String plName = nav.GetAttribute("name", "");
						// A malformed guid throws and ends the whole listing in the catch below;
						// items added so far stay in the panel.
						Guid plGuid = new Guid(nav.GetAttribute("guid", ""));
						// Duplicates are matched by guid. A later duplicate still overwrites the
						// table entry, but only the first one is shown.
						bool plNotFound = !extensionListViewItemTable.ContainsKey(plGuid.ToString());
						if (!plNotFound)
						{
							External.SystemManager.writeLog("(Extensions) Duplicate extension found: " + plName);
						}
						else
						{
							External.SystemManager.writeLog("(Extensions) Found extension: " + plName);
						}
						XPathNavigator child = nav.CreateNavigator();
						Version version = null;
						String author = "";
						String desc = "";
						String file = "";
						String size = "0";
						// Only version, author, description, package and size may appear as
						// children; any other name aborts the rest of the list.
						if (child.MoveToFirstChild())
						{
							do
							{
								if (child.Name == "version")
								{
									version = new Version(child.Value);
								}
								else if (child.Name == "author")
								{
									author = child.Value;
								}
								else if (child.Name == "description")
								{
									desc = child.Value;
								}
								else if (child.Name == "package")
								{
									file = child.Value;
								}
								else if (child.Name == "size")
								{
									size = child.Value;
								}
								else
								{
									throw new Exception("XML integrity error");
								}
							}
							while (child.MoveToNext());
						}

						SSPlugin.SnapShooterPlugin pl = External.PluginManager.getPlugin(plGuid);
						External.ExtensionListViewItem ei = null;
						try
						{
							// Size text is read as a byte count; text that fails to parse is shown
							// raw, e.g. "2 KB" stays as it is.
							size = External.ByteSizeFormatter.format(long.Parse(size), true);
						}
						catch (Exception)
						{
						}

						// Plugin isn't installed
						if (pl == null)
						{
							ei = new External.ExtensionListViewItem(plName + " " + version.ToString(3) + " (" + size + ")", author, desc, file, false);
						}
						// Plugin is installed
						else
						{
							if (pl.getName() != plName)
							{
								External.SystemManager.writeLog("(Extensions) Plugin GUID/name mismatch: " + pl.getName() + "/" + plName);
							}
							ei = new External.ExtensionListViewItem(pl.getName() + " " + pl.getVersion().ToString(3) + " (" + size + ")", pl.getAuthor(), pl.getDescription(), file, true);
						}
						ei.Clicked += new External.ExtensionListViewItem.ClickedHandler(ExtensionListViewItem_Clicked);

						extensionListViewItemTable[plGuid.ToString()] = ei;
						if (plNotFound) // Don't add duplicates
						{
							panelPluginListView.Controls.Add(ei);
						}
					}
					while (nav.MoveToNext());
					labelDownloadPluginsHeading.Text = getString("The plugins you already have installed are marked with a check. You must restart the application after installing a plugin to use it.");
				}
				catch (Exception ex)
				{
					External.SystemManager.writeLog("(Extensions) No extensions found, or XML is corrupt (" + ex.Message + ")");
				}
			}
			else if (e.UserState.ToString() == "languages")
			{
				XPathDocument doc = null;
				XPathNavigator nav = null;
				try
				{
					doc = new XPathDocument(XmlReader.Create(e.Result, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
					nav = doc.CreateNavigator();
				}
				catch (Exception ex)
				{
					External.AlertBox.show(this, getString("There was an error connecting to the server. A firewall could be blocking the program or the selected server is simply down for the moment."), MessageBoxIcon.Hand);
					External.SystemManager.writeLog("(Extensions) The server connection failed");
					External.SystemManager.catchError(ex, true);
					return;
				}
				finally
				{
					e.Result.Close();
				}
				try
				{
					// Languages are keyed by name instead of guid and have no version or
					// description.
					nav = nav.SelectSingleNode("snapshooter/language");
					if (nav == null)
					{
						throw new Exception();
					}
					extensionListViewItemTable.Clear();
					panelLanguageListView.Controls.Clear();
					do
					{
						String lnName = nav.GetAttribute("name", "");
						bool lnNotFound = !extensionListViewItemTable.ContainsKey(lnName);
						if (!lnNotFound)
						{
							External.SystemManager.writeLog("(Extensions) Duplicate extension found: " + lnName);
						}
						else
						{
							External.SystemManager.writeLog("(Extensions) Found extension: " + lnName);
						}
						XPathNavigator child = nav.CreateNavigator();
						String author = "", file = "", size = "0";
						if (child.MoveToFirstChild())
						{
							do
							{
								if (child.Name == "author")
								{
									author = child.Value;
								}
								else if (child.Name == "package")
								{
									file = child.Value;
								}
								else if (child.Name == "size")
								{
									size = child.Value;
								}
								else
								{
									throw new Exception("XML integrity error");
								}
							}
							while (child.MoveToNext());
						}

						External.ExtensionListViewItem ei = null;
						try
						{
							size = External.ByteSizeFormatter.format(long.Parse(size), true);
						}
						catch (Exception)
						{
						}
						bool lnInstalled = false;
						// A language counts as installed when its name exactly equals an entry in
						// listLanguages, whose items are read as strings.
						foreach (String s in listLanguages.Items)
						{
							if (lnName == s)
							{
								lnInstalled = true;
							}
						}
						ei = new External.ExtensionListViewItem(lnName + " (" + size + ")", author, "", file, lnInstalled);
						ei.setType(External.ExtensionType.Language);
						ei.Clicked += new External.ExtensionListViewItem.ClickedHandler(ExtensionListViewItem_Clicked);

						extensionListViewItemTable[lnName] = ei;
						if (lnNotFound) // Don't add duplicates
						{
							panelLanguageListView.Controls.Add(ei);
						}
					}
					while (nav.MoveToNext());
					labelDownloadLanguagesHeading.Text = getString("The languages you already have installed are marked with a check. You must restart the application after installing a language to use it.");
				}
				catch (Exception ex)
				{
					External.SystemManager.writeLog("(Extensions) No extensions found, or XML is corrupt (" + ex.Message + ")");
				}
			}
		}

		/// <summary>
		/// Reports whether path resolves to somewhere strictly inside folder. The base path gets a
		/// trailing separator, so a sibling such as "Temp2" does not match "Temp", and the length
		/// check rejects the folder itself. Matching ignores case; e.g. C:\A\Tmp\..\x.zip resolves
		/// to C:\A\x.zip and gives false.
		/// </summary>
		private static bool isPathInsideFolder(String folder, String path)
		{
			String basePath = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			String fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
		}

		/// <summary>
		/// One WebClient serves both install pages, so each progress event updates the plugin and
		/// language bars alike.
		/// </summary>
		private void webClientExtensions_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			progressInstallPlugin.Value = e.ProgressPercentage;
			labelInstallPluginProgress.Text = e.ProgressPercentage.ToString() + "%";
			progressInstallLanguage.Value = e.ProgressPercentage;
			labelInstallLanguageProgress.Text = e.ProgressPercentage.ToString() + "%";
		}
	}
}
