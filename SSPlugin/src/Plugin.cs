using System;
using System.Collections;

namespace SSPlugin
{
	/// <summary>the root of all plugins: storage of settings, properties and the plugin's own work
	/// </summary>
	public abstract class Plugin
	{
		#region storage methods

		public abstract void internalSave();

		public abstract void internalLoad();

		public abstract void writeSetting(string name, string value);

		public abstract void writeSetting(string parent, IDictionary entries);

		public abstract string readSetting(string name);

		public abstract void readSetting(string parent, IDictionary entries);

		public abstract void removeSetting(string name);

		public abstract void removeSetting();

		#endregion

		#region property setters and getters

		public abstract void setPriority(int priority);

		public abstract void setTimeout(int timeout);

		public abstract void setEnabled(bool enable);

		public abstract string getName();

		public abstract string getAuthor();

		public abstract string getContactInfo();

		public abstract string getDescription();

		public abstract string getFilename();

		public abstract int getPriority();

		public abstract int getTimeout();

		public abstract bool getEnabled();

		public abstract Version getVersion();

		public abstract Guid getGuid();

		#endregion

		#region plugin methods

		/// <summary>called once after the plugin was loaded and its settings were read
		/// </summary>
		public abstract void init();

		/// <summary>called once before the plugin is unloaded
		/// </summary>
		public abstract void exit();

		/// <summary>shows the plugin's settings dialog
		/// </summary>
		public abstract void setup();

		/// <summary>processes the captured images and hands back the images for the next plugin
		/// </summary>
		public abstract System.Drawing.Bitmap[] run(PluginData data);

		#endregion
	}
}
