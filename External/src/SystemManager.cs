using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Timers;
using System.Resources;
using System.Text.RegularExpressions;
using KeyboardHookInterface;
using SSPlugin;
using System.Net.NetworkInformation;
using System.Management;
using External;

namespace External {

	/// <summary>
	/// Encapsulates and provides functionality for all systems used by SnapShooter 2007.
	/// </summary>
	public static class SystemManager {

		public delegate ListDictionary UpdateCountersFunc(ListDictionary counters);

		public delegate void ExplicitCaptureFunc();

		public delegate void SetStatusFunc(Status status);

		public delegate void SetStatusTextFunc(int slot, string text);

		// Resource manager needed for getString
		private static ResourceManager resourceManager;

		// For AlertBox/ErrorBox
		private static IWin32Window owner;

		// Application version provided by client
		private static Version clientVersion;

		// Last error cached for retry button
		private static Exception lastError;

		// Image queue component
		private static Thread processThread;
		private static Queue<Image[]> imageQueue;

		// Hook component
		private static KeyboardHook hook;

		// Timer component
		private static System.Timers.Timer timer;
		
		// Counter component
		private static ListDictionary counters;

		// Capture component
		private static CaptureProperties captureProperties;

		// Used to suspend image queue processing
		private static bool suspended;
		private static bool silentPlugins;

		// Log file
		private static LogFile logger = new LogFile();

		// Used for alert messages from deep within systems etc.
		public static UpdateCountersFunc updateCounters;
		public static ExplicitCaptureFunc explicitCapture;
		public static SetStatusFunc setStatus;
		public static SetStatusTextFunc setStatusText;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowText(IntPtr hwnd, StringBuilder text, int maxCount);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern void GlobalMemoryStatus(ref MemoryStatus s);

		public static bool init(IWin32Window app, SetStatusFunc setStatusFunc, SetStatusTextFunc setStatusTextFunc, UpdateCountersFunc updateCountersFunc, ExplicitCaptureFunc explicitCaptureFunc, Version version) {
			
			updateCounters = updateCountersFunc;
			explicitCapture = explicitCaptureFunc;
			setStatus = setStatusFunc;
			setStatusText = setStatusTextFunc;

			resourceManager = new ResourceManager("External.Strings", Assembly.GetAssembly(typeof(SystemManager)));

            // Create the timer
			timer = new System.Timers.Timer();
			// The timer stays disabled until the hotkey toggles it in automatic mode; its Interval
			// is set later by setCaptureProperty.
			timer.Enabled = false;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);

            // Create property handler
			captureProperties = new CaptureProperties();

			// Initiate counters
			counters = new ListDictionary();
			// Counters are keyed by the same "#x" tokens that parseName looks for inside {}
			// sections of the name.
			counters["#t"] = 0;
			counters["#d"] = 0;
			counters["#w"] = 0;
			counters["#m"] = 0;
			// "#s" starts at 1 because it is a 1-based screen number; process overwrites it per
			// image.
			counters["#s"] = 1;
			counters["#p"] = 0;

			// Create the image queue thread
			imageQueue = new Queue<Image[]>();
			// The thread is only created here; initSystems starts it. Starting it twice throws, so
			// initSystems must run at most once per init.
			processThread = new Thread(new ThreadStart(queueWatcher));
			processThread.Name = "SnapShooter2007Thread_QueueWatcher";

			logger.open(SSApplicationStrings.AppLogDir + "\\" + SSApplicationStrings.ApplicationLogFile);
			logger.enableTimestamp(false);

			clientVersion = version;
			// Everything starts suspended, so hotkey, timer and clipboard captures are ignored
			// until the client calls suspend(false).
			suspended = true;
			silentPlugins = true;

            // Write application info to log

            writeLog("Log for SnapShooter 2007 initiated " + DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToShortTimeString());
            writeLog("");

			writeLog("Client version: " + clientVersion.ToString());
			writeLog("Server version: " + Assembly.GetAssembly(typeof(SystemManager)).GetName().Version.ToString());
			writeLog("");

            writeLog("Operating system: " + Environment.OSVersion);
			writeLog(".NET runtime: " + Environment.Version.ToString());

            try
            {
                ManagementClass processor = new ManagementClass("Win32_Processor");
                string processorName = "";

                foreach (ManagementObject mo in processor.GetInstances())
                {
                    // Only the first processor's name is kept, so on machines with several sockets
                    // one line is logged.
                    if (processorName.Length == 0)
                        processorName = mo.Properties["Name"].Value.ToString().Trim();
                }

                processor.Dispose();

                writeLog("Processor: " + processorName);
            }
            catch (Exception)
            {
                writeLog("Processor: Unknown");
            }

            try
            {
                MemoryStatus memoryStatus = new MemoryStatus();
                GlobalMemoryStatus(ref memoryStatus);

                writeLog("Memory load: " + memoryStatus.dwMemoryLoad + "%");
                // Byte counts are divided twice by 1024 to give megabytes, e.g. 4294967296 bytes
                // becomes 4096mb.
                writeLog("Available physical memory: " + (memoryStatus.dwAvailPhys / 1024 / 1024) + "mb/" + (memoryStatus.dwTotalPhys / 1024 / 1024) + "mb");
                writeLog("Available page file memory: " + (memoryStatus.dwAvailPageFile / 1024 / 1024) + "mb/" + (memoryStatus.dwTotalPageFile / 1024 / 1024) + "mb");
            }
            catch (Exception)
            {
                // The fallback text says kb while the normal lines say mb, and no memory load line
                // is written.
                writeLog("Available physical memory: 0kb/0kb");
                writeLog("Available page file memory: 0kb/0kb");
            }
            
            writeLog("Network available: " + NetworkInterface.GetIsNetworkAvailable());
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

			// owner is assigned here, after all logging, so a null app still gets a full system
			// log; the caller only learns of it from the false return.
			if ((owner = app) == null)
				return false;

			return true;
		}

        private static void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            writeLog("Network availability changed, available: " + e.IsAvailable);
        }

		/// <summary>
		/// Initiates all the different enabled systems in SnapShooter.
		/// </summary>
		/// <returns></returns>
		public static bool initSystems() {

			// The queue stays suspended through init; a failed hook install returns false with the
			// thread never started.
			suspend(true);

			writeLog("");
			writeLog("Client running with hotkey" + captureProperties.hotkeyMods + captureProperties.hotkey + " in " + captureProperties.captureMode.ToString().ToLower() + " mode");
			writeLog(silentPlugins ? "Server running with silent plugins" : "Server running with verbose plugins");
			writeLog("");
			// Timestamps are off for the header block and switched on here so all later entries
			// carry one.
			logger.enableTimestamp(true);
			writeLog("System manager initiated");

			// The delegates are checked only here, after init has already stored them; other
			// methods call them without checking.
			if (updateCounters == null || explicitCapture == null || setStatus == null || setStatusText == null) {
				writeLog("A delegate was null");
				return false;
			}

			setStatusText(0, "[" + getString(captureProperties.captureMode.ToString().ToLower()) + "]");

			// Install the keyboard hook
			try {

				hook = new KeyboardHook();
				hook.KeyboardEvent +=new KeyboardHook.KeyboardEventHandler(hook_KeyboardEvent);
				hook.install();
				writeLog("Keyboard hook installed");

			}
			catch(Exception e) {

				writeLog("Failed to install keyboard hook");
				catchError(e);
				return false;

			}

			// Start image processing thread
			processThread.Start();

			// Initiate done, start capturing
			writeLog("All systems initiated");
			return true;
		}

		/// <summary>
		/// Shuts down the systems in SnapShooter 2007.
		/// </summary>
		public static void deInitSystems() {

			// Suspending first stops the watcher loop and the capture paths from enqueuing while
			// parts are disposed.
			suspend(true);

			try {

                // Stop timer
				timer.Enabled = false;
				timer.Dispose();

				// Remove hook
				if (hook != null) {
                    hook.Dispose();
                    writeLog("Keyboard hook uninstalled");
                }

				// Terminate the image processing thread
				processThread.Abort();
				if (!processThread.Join(1000)) {
					writeLog("Thread timeout: " + processThread.Name);
					// On timeout the reference is dropped without waiting further, so the thread
					// may still be running when the log closes.
					processThread = null;
				} else {
					writeLog("Thread terminated: " + processThread.Name);
				}

			} catch(Exception e) {
                catchError(e, true);
			}

			// Close the logfile
			if (logger != null) {
                // logger.write is called directly rather than writeLog, but both only need a
                // non-null logger.
                logger.write("System manager shut down");
                logger.write("All systems shut down");
				logger.enableTimestamp(false);
				logger.write("");
                logger.write("Log ended " + DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToShortTimeString());
                logger.close();
            }
		}

		/// <summary>
		/// Returns the client version.
		/// </summary>
		/// <returns></returns>
		public static Version getClientVersion() {
			return clientVersion;
		}

		/// <summary>
		/// Returns the server version.
		/// </summary>
		/// <returns></returns>
		public static Version getServerVersion() {
			return Assembly.GetAssembly(typeof(SystemManager)).GetName().Version;
		}

		/// <summary>
		/// Captures images from clipboard.
		/// </summary>
		public static void captureClipboard() {

			// Clipboard access needs an STA thread, so this must be called from the UI thread.
			if (suspended || !Clipboard.ContainsImage()) return;
				
			// Clipboard images are queued only in automatic mode; other modes ignore them.
			if (captureProperties.captureMode == CaptureMode.Automatic) {
				try {
					Bitmap[] images = { (Bitmap)Clipboard.GetImage() };
					lock (imageQueue) imageQueue.Enqueue(images);
					setStatusText(1, "(" + imageQueue.Count + " " + (imageQueue.Count == 1 ? getString("image") : getString("images")) + " " + getString("in queue") + ")");
				} catch (Exception e) {
					catchError(e);
				}
			}
		}

		/// <summary>
		/// Hook for keyboard event.
		/// </summary>
		public static void hook_KeyboardEvent(KeyEvent e, VirtualKey key) {

			// Capture fires on key release, and only when the key matches the hotkey and the
			// modifier state matches exactly.
			if (!suspended && e == KeyEvent.WM_KEYUP && (int)key == (int)captureProperties.hotkey) {

				// Control hotkey detection
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
					// Shift must be held if and only if the hotkey needs it; an extra or missing
					// modifier cancels the capture.
					if (!captureProperties.hotkeyMods.shift) return;
				} else if (captureProperties.hotkeyMods.shift) {
					return;
				}

				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {
					if (!captureProperties.hotkeyMods.control) return;
				} else if (captureProperties.hotkeyMods.control) {
					return;
				}

				// In automatic mode the hotkey toggles the timer rather than capturing an image
				// itself.
				if (captureProperties.captureMode == CaptureMode.Automatic) {
                    
                    // Start/stop timer
					if (timer.Enabled) {
						timer.Enabled = false;
                        setStatusText(0, "[" + getString("automatic") + " " + getString("off") + "]");
						writeLog("Automatic capturing was toggled off");
					}
					else {
						timer.Enabled = true;
						setStatusText(0, "[" + getString("automatic") + " " + getString("on") + "]");
						writeLog("Automatic capturing was toggled on");
					}

				} else if (captureProperties.captureMode == CaptureMode.Explicit) {

					try {
                        explicitCapture();
					} catch (Exception exc) {
						catchError(exc);
					}
				
				} else {

					// Capture the current image
					try {

						Bitmap[] images = GraphicsManager.capture(captureProperties);

						lock (imageQueue) imageQueue.Enqueue(images);
						setStatusText(1, "(" + imageQueue.Count + " " + (imageQueue.Count == 1 ? getString("image") : getString("images")) + " " + getString("in queue") + ")");

					} catch (Exception exc) {
						catchError(exc);
					}
				}
		    }
		}

		/// <summary>
		/// Image queue watcher.
		/// </summary>
		private static void queueWatcher() {

			// The loop runs until aborted. Other exceptions are reported and the loop continues.
			while (true) {
				try {
			
					// While not suspended and queue is not empty, process images
					while (!isSuspended() && imageQueue.Count > 0) {
						ImageProcesser processer = new ImageProcesser(process);
						// Queue<T> is not thread-safe; the timer, hotkey and clipboard paths
						// enqueue on other threads while this dequeues, so both take its lock.
						Bitmap[] images;
						lock (imageQueue) images = (Bitmap[])imageQueue.Dequeue();
						processer(images);
						setStatusText(1, "(" + imageQueue.Count + " " + (imageQueue.Count == 1 ? getString("image") : getString("images")) + " " + getString("in queue") + ")");
					}
			
					// Queue is empty so we can sleep (30 fps)
					Thread.Sleep(1000/30);

				} catch (ThreadInterruptedException) {
				} catch (ThreadAbortException) {
					break;
				} catch (Exception e) {
					catchError(e);
				}
			}
		}

		/// <summary>
		/// Timer poll event handler.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private static void timer_Elapsed(object source, ElapsedEventArgs e) {

			// Timer.Elapsed can still fire once after Enabled is set false, so the flag is checked
			// again here.
			if (suspended || !timer.Enabled) return;

			try {
                Bitmap[] images = GraphicsManager.capture(captureProperties);
                // Unlike the hotkey and clipboard paths, timer captures do not update the queue
                // status text.
                lock (imageQueue) imageQueue.Enqueue(images);
            } catch (Exception exc) {
                catchError(exc);
            }
		}

		private delegate void ImageProcesser(Bitmap[] images);

		/// <summary>
		/// Process images in queue.
		/// </summary>
		public static void process(Bitmap[] images) {

			if (images == null || images.Length == 0) return;
			// With no plugins the images are disposed here, since the cleanup block below is never
			// reached.
			if (PluginManager.getNumPlugins() == 0) {
				foreach (Bitmap image in images) image.Dispose();
				return;
			}

            // Each captured image advances the counters once, before the plugins name it
            foreach (Bitmap image in images) updateCounters(counters);

            // beforeImages holds the last good array, so a failed plugin or one returning null
            // falls back to the previous output, not the original capture.
            Bitmap[] beforeImages = images;
            string pluginName = "";

			try {
		
				// Iterate through plugins, they may affect the image
                foreach (SnapShooterPlugin plugin in PluginManager.getPlugins()) {

					pluginName = plugin.getName();
                    // "#p" is rebuilt for every plugin, since a plugin may have written files into
                    // the path since the last count.
                    counters["#p"] = 0;

                    // Iterate through images to be processed
                    for (int i = 0; i < images.Length; i++) {

                        // Get the number of images in the folder, once for the set
                        if (i == 0) foreach (string format in Enum.GetNames(typeof(Format))) {

                            // Only files matching a Format extension in the capture path count.
                            // E.g. 3 png and 2 jpg files make 5, the first image gets 6 and the
                            // second 7.
                            counters["#p"] = (int)counters["#p"] + Directory.GetFiles(captureProperties.path, "*." + format.ToLower()).Length;
                        }

                        // Get the screen number
                        if (captureProperties.screen == 0) {
                            // Screen 0 means all screens, so each image in the set takes its
                            // 1-based index as its number.
                            counters["#s"] = i + 1;
                        } else {
                            counters["#s"] = captureProperties.screen;
                        }

                        // Increment the pic counter, if there are to be more pics in the set
                        counters["#p"] = (int)counters["#p"] + 1;

                        // Parse the image name and encapsulate it in the tag
                        images[i].Tag = parseName(captureProperties.name);
                    }

                    PluginData args = new PluginData(
                        clientVersion,
                        Assembly.GetAssembly(typeof(SystemManager)).GetName().Version,
                        images,
                        captureProperties.quality,
                        captureProperties.name,
                        captureProperties.path,
                        (PluginData.CaptureMethod)captureProperties.captureMethod,
                        (PluginData.CaptureMode)captureProperties.captureMode,
                        (PluginData.Format)captureProperties.format,
                        captureProperties.size,
                        (int)counters["#t"],
                        (int)counters["#p"],
                        (int)counters["#d"],
                        (int)counters["#w"],
                        (int)counters["#m"]);

                    try {

                        if (plugin.getEnabled()) {

                            // Run the plugin
                            if ((images = plugin.run(args)) == null) {

                                // If plugin returns null, restore the array of passed images
                                images = beforeImages;
                                writeLog(String.Concat("Plugin returned null: ", plugin.getName(), " (", plugin.getFilename(), ")"));

                            } else {

                                // Keep the returned images as the new fallback
                                beforeImages = null;
                                beforeImages = images;

                            }
                        }

                    } catch (Exception e) {

                        // When plugins are silent, the error is logged and the chain continues.
                        // When verbose, it is rethrown to the outer catch, which ends the whole
                        // chain and shows an alert.
                        if (silentPlugins) {
                            
                            // If plugin fails, restore the array of passed images
                            images = beforeImages;

                            writeLog("Plugin \"" + pluginName + "\" generated an exception:" + Environment.NewLine + "\t"
                                + e.GetType().Name + " caught in " + e.TargetSite.Name + "() at " + e.StackTrace.Substring(e.StackTrace.LastIndexOf('\\') + 1));

                        } else {

                            throw(e);

                        }
                    }
                }
            } catch (Exception e) {

				catchError(e, false, true);
			}

			try {

                // Dispose all images and allow garbage collector to remove memory allocated for images and plugins
                for (int i = 0; i < images.Length; i++) {
                    images[i].Dispose();
                    images[i] = null;
                }
                images = null;
                // A forced collection frees bitmap memory after each set, since captures can be
                // large.
                GC.Collect();

            } catch (Exception) { }
        }

		/// <summary>
		/// Checks the specified file for overwrite, appends a number if file already exists.
		/// </summary>
		public static string checkOverwrite(string file) {
			
			try {
				
				// The path keeps its trailing backslash; a file without one yields an empty path,
				// so the check runs against the working directory.
				string path = file.Substring(0, file.LastIndexOf('\\') + 1);
                string ext = Path.GetExtension(file);

				string name = Path.GetFileNameWithoutExtension(file);
                string extName = name + ext;

				int i = 1;
				// E.g. "a.png" existing gives "a (1).png", then "a (2).png" if that exists too.
				while (File.Exists(path + extName)) {
                    extName = name + " (" + (i) + ")" + ext;
					i++;
				}
			
				return path + extName;

			} catch (Exception) {
				// Any failure, including a null file, returns null, and callers must handle that.
				return null;
			}
		}

        /// <summary>
        /// Parse the specified name and write data to the name.
        /// </summary>
        public static string parseName(string name) {

            string fileName = name;
            string newFile = "";

			try {

                // Each {...} section is handled on its own, and braces cannot nest.
                Regex regex = new Regex(@"\{[^}]+\}");
                MatchCollection matches = regex.Matches(name);

                // Get the active window title

                StringBuilder activeWindowTitle = new StringBuilder(128);
                // Titles longer than 127 characters are cut off by the 128-character buffer.
                GetWindowText(GetForegroundWindow(), activeWindowTitle, 128);

                if (matches.Count > 0) {

                    foreach (Match element in matches) {

                        string section = element.Value;

                        // Replace counters
                        foreach (string counter in counters.Keys) {
                            // Counters are replaced in the order of the dictionary, and a plain
                            // substring match means "#t" also hits inside "#tt".
                            if (section.IndexOf(counter) > -1)
                                section = section.Replace(counter, counters[counter].ToString());
                        }

                        // Replace variables

                        try {

                            // The section gets "0:" inserted after its opening brace, so
                            // "{yyyy-MM-dd}" becomes a date format of DateTime.Now.
                            section = string.Format(section.Insert(1, "0:"), DateTime.Now);

                            // Window title, user and tick count replace tokens after formatting,
                            // so their text is never read as format codes.
                            section = section.Replace("#n", activeWindowTitle.ToString());
                            section = section.Replace("#u", Environment.UserName);
                            section = section.Replace("#x", Environment.TickCount.ToString());

                        } catch (Exception) {

                            // Strip delimiters as fallback for replacing date and time
                            section = section.Replace("{", "");
                            section = section.Replace("}", "");

                        }


                        // Each pass replaces the first remaining {...} match, in the same order as
                        // the matches were found.
                        // "$" is escaped, so a title or user name is never read as a substitution.
                        fileName = regex.Replace(fileName, section.Replace("$", "$$"), 1); 
                    }
                }

                // Clean up the filename, :?"<>|*\/ are disallowed and are updated
                fileName = fileName.Replace("?", "");
                fileName = fileName.Replace("\"", "");
                fileName = fileName.Replace("<", "");
                fileName = fileName.Replace(">", "");
                fileName = fileName.Replace("|", "");
                // Colons become apostrophes and slashes become dashes so date and time formats
                // still give valid names.
                fileName = fileName.Replace(':', '\'');
                fileName = fileName.Replace('/', '-');
                fileName = fileName.Replace('\\', '-');

                // "*" works as a free-number placeholder. E.g. "shot*" with shot1.png present
                // gives "shot2".
                if (fileName.IndexOfAny(new char[] { '*' }) != -1) {

                    int i = 0;

                    // Replace wildcard with a number until the file does not exist
                    do {
                        i++;
                        newFile = captureProperties.path + "\\" + fileName.Replace("*", "" + i) + "." + captureProperties.format.ToString().ToLower();
                    } while (File.Exists(newFile));

                    // The goods have been returned
                    return Path.GetFileNameWithoutExtension(newFile);
           
                } else {

                    return fileName;
                }

            } catch (Exception) {

                // Any failure returns null, not the raw name.
                return null;
            }
        }

		/// <summary>
		/// Sets a capture property.
		/// </summary>
		public static void setCaptureProperty(CaptureProperty property, object value, object[] values) {

			switch(property) {

				case CaptureProperty.Format:
					captureProperties.format = (Format)value; 
				break;

				case CaptureProperty.Quality:
					captureProperties.quality = (int)value; 
					break;

				case CaptureProperty.Mode: 
					// The timer interval is refreshed on each mode change. Leaving automatic mode
					// stops the timer; entering it shows "off" until the hotkey toggles it on.
					if (captureProperties.captureMode != (CaptureMode)value) {

						captureProperties.captureMode = (CaptureMode)value;
                        // The cast truncates to whole milliseconds. A zero interval makes
                        // System.Timers.Timer throw.
                        timer.Interval = (int)captureProperties.interval.TotalMilliseconds;

						writeLog("Capture mode changed to " + captureProperties.captureMode.ToString().ToLower());

						// Update status, stop timer when not automatic

						if (captureProperties.captureMode == CaptureMode.Automatic) {
							setStatusText(0, "[" + getString("automatic") + " " + getString("off") + "]");
						} else {
							setStatusText(0, "[" + getString(captureProperties.captureMode.ToString().ToLower()) + "]");
							timer.Enabled = false;
						}

					} break;

				case CaptureProperty.Method:
					if (captureProperties.captureMethod != (CaptureMethod)value) {
						captureProperties.captureMethod = (CaptureMethod)value;
                        writeLog("Capture method changed to " + captureProperties.captureMethod.ToString().ToLower());
                    } break;

				case CaptureProperty.Hotkey:
					if (captureProperties.hotkey != (Hotkey)value) {
						captureProperties.hotkey = (Hotkey)value;
						writeLog("Hotkey changed to " + captureProperties.hotkey.ToString());
					} break;

				case CaptureProperty.HotkeyModifiers:
					// Modifiers are compared field by field, since the struct is not compared as a
					// whole.
					if (captureProperties.hotkeyMods.shift != ((HotkeyModifiers)value).shift || captureProperties.hotkeyMods.control != ((HotkeyModifiers)value).control) {
						captureProperties.hotkeyMods = (HotkeyModifiers)value;
						writeLog("Hotkey modifiers changed to " + captureProperties.hotkeyMods.ToString());
					} break;

				case CaptureProperty.Name: 
					captureProperties.name = (string)value; break;

				case CaptureProperty.Path: 
                    captureProperties.path = (string)value; break;

				case CaptureProperty.Size: 
					captureProperties.size = (Size)value; break;

				case CaptureProperty.Screen: 
					// values holds the screen list and value the index, where 0 means all screens.
					captureProperties.screens = (Screen[])values;
					captureProperties.screen = (int)value; break;

				case CaptureProperty.Interval:
					captureProperties.interval = (TimeSpan)value;
                    timer.Interval = (int)captureProperties.interval.TotalMilliseconds; break;

				case CaptureProperty.ClientArea:
					captureProperties.clientArea = (bool)value; break;

				case CaptureProperty.Combine:
					captureProperties.combine = (bool)value; break;

				case CaptureProperty.Taskbar:
					captureProperties.taskbar = (bool)value; break;

				case CaptureProperty.Mouse:
					captureProperties.mouse = (bool)value; break;

				case CaptureProperty.Clipboard:
					captureProperties.clipboard = (bool)value; break;

				case CaptureProperty.Memory:
					// Memory is accepted but has no effect here.
					break;
			}
		}

		/// <summary>
		/// Resets the counters.
		/// </summary>
		public static void resetCounters() {
			// The client builds the new counters; a null argument asks for a fresh set.
			counters = updateCounters(null);
		}		

		/// <summary>
		/// Enables or disables logging.
		/// </summary>
		/// <param name="enable">Whether to enable.</param>
		public static void enableLog(bool enable) {
			if (logger != null) logger.enable(enable);
		}

		/// <summary>
		/// Writes to log file.
		/// </summary>
		/// <param name="text">String to write.</param>
		public static void writeLog(string text) {
			if (logger != null) logger.write(text);
		}

		/// <summary>
		/// Suspends the image queue processing.
		/// </summary>
		public static void suspend(bool suspend) {
			suspended = suspend;
		}

		/// <summary>
		/// Checks image queue processing status.
		/// </summary>
		/// <returns>True if suspended.</returns>
		public static bool isSuspended() {
			return suspended;
		}

		/// <summary>
		/// Silences the plugins.
		/// </summary>
		/// <param name="silent">True for silent.</param>
		public static void silencePlugins(bool silent) {
			if (silentPlugins != silent) {
				silentPlugins = silent;
				if (silent) {
					writeLog("Server is switching to silent plugins");
				} else {
					writeLog("Server is switching to verbose plugins");
				}
			}
		}

		/// <summary>
		/// Returns the counter collection.
		/// </summary>
		/// <returns></returns>
		public static ListDictionary getCounters() {
			return counters;
		}

		/// <summary>
		/// Returns the capture properties object.
		/// </summary>
		/// <returns></returns>
		public static CaptureProperties getCaptureProperties() {
			return captureProperties;
		}

		/// <summary>
		/// Catches an error and show a suitable message box.
		/// </summary>
		public static void catchError(Exception e, bool silent, bool alertOnly) {

			// The error is stored even when silent, so catchLastError can show it again later.
			lastError = e;
		
			// Log the error
			try {
				// A nested exception may be stored in Data["extra"], and only its type name is
				// logged.
				string extra = (e.Data["extra"] != null ? " (" + ((Exception)e.Data["extra"]).GetType().Name + ")" : "");
				// Exceptions never thrown have no TargetSite or StackTrace; the catch then logs
				// ToString instead.
				writeLog(e.GetType().Name + extra + " caught in " + e.TargetSite.Name + "() at " + e.StackTrace.Substring(e.StackTrace.LastIndexOf('\\') + 1) + " (" + e.Message + ")");
			} catch (Exception) {
				writeLog(e.ToString());
			}

			if (silent) return;
			// Every shown error suspends capturing. Only the generic branch resumes it, so alert
			// and application errors stay suspended until the client resumes.
			suspend(true);
			
			if (alertOnly) {
	
				AlertBox.show(owner, e.Message, MessageBoxIcon.Hand);
				return;
				 
			} else if (e is ApplicationException) {
				
				// Give status
				if (e.Data["onstatus"] != null && (bool)e.Data["onstatus"]) {
					setStatus(Status.Error);
				}

				// An ApplicationException shows a box only when both "immediate" and "serious" are
				// set; otherwise it only logs and may set the status.
				if (e.Data["immediate"] != null && (bool)e.Data["immediate"] && e.Data["serious"] != null) {
					if ((bool)e.Data["serious"]) {
						ErrorBox.show(owner, e);
					} else {
						AlertBox.show(owner, e.Message, MessageBoxIcon.Hand);
					}
				}

			} else {
				
				ErrorBox.show(owner, e);
				suspend(false);

			}
		}

		public static void catchError(Exception e, bool silent) {
			catchError(e, silent, false);
		}

		public static void catchError(Exception e) {
			catchError(e, false);
		}

		/// <summary>
		/// The last catched error in SystemManager. If this is not null, then suspend is still on.
		/// </summary>
		public static void catchLastError() {

			if (lastError != null) ErrorBox.show(owner, lastError);		
		}

		/// <summary>
		/// Resets the last catched error in SystemManager. If this is not null, then suspend is still on.
		/// </summary>
		public static void resetLastError() {

			lastError = null;
		}

		/// <summary>
		/// Get string based on locale id.
		/// </summary>
		public static string getString(string str) {
			try {
                string ret = resourceManager.GetString(str);
				// A missing resource falls back to the key itself, so the UI shows the English key
				// text and the miss is logged.
				if (ret == null) throw(new Exception());
                return ret;
			} catch(Exception) {
				writeLog("Resource missing: \"" + str + "\"");
				return str;
			}
        }
	}

	/// <summary>
	/// The Data flags drive catchError: immediate and serious make it show an ErrorBox.
	/// </summary>
	public class ParseNameException : ApplicationException {

		public ParseNameException() : base("There was an error trying to parse the specified image name.") {

			ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));

			Data["immediate"] = true;
			Data["serious"] = true;
			Data["resolution"] = resManager.GetString("There is something wrong with the image name, are you using the correct variable syntax?");
			Data["fatal"] = false;
		}

		public ParseNameException(string message) : base(message) {

			ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));

			Data["immediate"] = true;
			Data["serious"] = true;
			Data["resolution"] = resManager.GetString("There is something wrong with the image name, are you using the correct variable syntax?");
			Data["fatal"] = false;
		}

		public ParseNameException(string message, Exception inner) : base(message, inner) { 

			ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));

			Data["immediate"] = true;
			Data["serious"] = true;
			Data["resolution"] = resManager.GetString("There is something wrong with the image name, are you using the correct variable syntax?");
			Data["fatal"] = false;
		}

		public override string Message {
			get {

				try {
					ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
					// The base message works as a key into External.Exceptions, with the English
					// text used when no translation is found.
					string resString = resManager.GetString(base.Message);
					return (resString != null ? resString : base.Message);
				} catch(Exception) {
					return base.Message;
				}
			}
		}

		/// <summary>
		/// The hash is the XOR of the type name's characters, so all instances share one hash.
		/// </summary>
		public override int GetHashCode() {
			
			int ret = 0;
			for (int i = 0; i < this.GetType().Name.Length; i++)
				ret ^= this.GetType().Name[i];
			return ret;
		}
	}

	public class InvalidFilenameException : ApplicationException {

		public InvalidFilenameException() : base("You must type a valid file name.") {

			ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));

			Data["immediate"] = true;
			// Not serious, so catchError shows an AlertBox rather than an ErrorBox.
			Data["serious"] = false;
			Data["resolution"] = resManager.GetString(@"Name must be at least one character, with none of these characters: \/:?""<>|.");
			Data["fatal"] = false;
		}

		public InvalidFilenameException(string message) : base(message) {

			ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));

			Data["immediate"] = true;
			Data["serious"] = false;
			Data["resolution"] = resManager.GetString(@"Name must be at least one character, with none of these characters: \/:?""<>|.");
			Data["fatal"] = false;
		}

		public InvalidFilenameException(string message, Exception inner) : base(message, inner) {

			ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));

			Data["immediate"] = true;
			Data["serious"] = false;
			Data["resolution"] = resManager.GetString(@"Name must be at least one character, with none of these characters: \/:?""<>|.");
			Data["fatal"] = false;
		}

		public override string Message {
			get {

				try {
					ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
					string resString = resManager.GetString(base.Message);
					return (resString != null ? resString : base.Message);
				} catch(Exception) {
					return base.Message;
				}
			}
		}

		public override int GetHashCode() {
			
			int ret = 0;
			for (int i = 0; i < this.GetType().Name.Length; i++)
				ret ^= this.GetType().Name[i];
			return ret;
		}
	}

	/// <summary>
	/// Comparer for sorting plugins by priority.
	/// </summary>
	public class SnapShooterPluginComparer : IComparer<SnapShooterPlugin>
	{
		public int Compare(SnapShooterPlugin x, SnapShooterPlugin y) {

			try {	
				// Sort by priority, lowest first
				if (x.getPriority() > y.getPriority())
					return 1;

				if (x.getPriority() < y.getPriority())
					return -1;

				return 0;

			} catch (Exception) { }
			return 0;
		} 
	}
}
