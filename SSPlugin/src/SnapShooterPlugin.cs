using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;

namespace SSPlugin
{
	/// <summary>base class of all non-GUI plugins
	/// </summary>
	public abstract class SnapShooterPlugin : Plugin, IComparable
	{
		#region private fields
		
		private string author;

		private string description;

		private string contactInfo;

		private int priority;

		private int timeout;

		private bool enabled;

		private Type type;
		
		#endregion

		#region construction

		/// <summary>construct a new <b>SnapShooterPlugin</b> object
		/// </summary>
		/// <param name="author">the name of the author of this plugin</param>
		/// <param name="contactInfo">the e-mail address or address of the author</param>
		/// <param name="description">the short description text</param>
		/// <param name="type">the type object of the derived class</param>
		public SnapShooterPlugin(string author, string contactInfo, string description, Type type)
		{
			// Text fields are cut to fixed lengths: author 16, contactInfo 32 and description 64
			// characters. A 20-character author keeps only its first 16. A null argument throws,
			// because Length is read on it.
			this.author = author.Length > 16 ? author.Remove(16) : author;
			this.contactInfo = contactInfo.Length > 32 ? contactInfo.Remove(32) : contactInfo;
			this.description = description.Length > 64 ? description.Remove(64) : description;
			// getGuid reads the GuidAttribute from this type, not from GetType(), so the derived
			// class must pass its own type to find its attribute.
			this.type = type;
		}
		
		#endregion

		#region base class methods

		#region storage methods

		#region internalSave

		/// <summary>saves all parameters to the xml file
		/// </summary>
		public sealed override void internalSave()
		{
			// Each call loads and saves plugins.xml separately. bool.ToString writes
			// "True"/"False", which bool.Parse reads back in internalLoad.
			writeSetting("_priority", priority.ToString());
			writeSetting("_timeout", timeout.ToString());
			writeSetting("_enabled", enabled.ToString());
		}

		#endregion internalSave

		#region internalLoad

		/// <summary>loads all parameters from the xml file
		/// </summary>
		public sealed override void internalLoad()
		{
			// A missing setting makes readSetting return null, so Parse throws. Any missing or
			// unparsable value falls back to priority 100, timeout 25000 or disabled.
			try
			{
				priority = int.Parse(readSetting("_priority"));
			}
			catch (Exception e)
			{
				priority = 100;
			}

			try
			{
				timeout = int.Parse(readSetting("_timeout"));
			}
			catch (Exception e)
			{
				timeout = 25000;
			}

			try
			{
				enabled = bool.Parse(readSetting("_enabled"));
			}
			catch (Exception e)
			{
				enabled = false;
			}
		}

		#endregion internalLoad

		#region writeSetting [string]

		/// <summary>writes a specific setting to the xml file, this will replace any previously stored value for this setting
		/// </summary>
		/// <param name="name">the setting's name</param>
		/// <param name="value">the value</param>
		public sealed override void writeSetting(string name, string value)
		{
			// A blank or whitespace name is ignored; a null name throws.
			if (name.Trim().Length == 0)
				return;
			
			XmlDocument doc = new XmlDocument();
			// The file lives in a "plugins" folder beside the entry assembly.
			string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\plugins";
			
			try
			{
				doc.Load(path + "\\plugins.xml");
			}
			catch (Exception e)
			{
				// Only a missing plugins.xml is written from scratch, with only this plugin and this
				// one setting; a file that exists but fails to load keeps the other plugins' settings.
				if (File.Exists(path + "\\plugins.xml"))
					return;
				Directory.CreateDirectory(path);
				XmlTextWriter w = new XmlTextWriter(
					path + "\\plugins.xml", null);
				w.Formatting = Formatting.Indented;
				w.WriteStartDocument();
				w.WriteStartElement("snapshooter");
				w.WriteStartElement("plugin");
				w.WriteAttributeString("name", getName());
				w.WriteAttributeString("version", getVersion().ToString(3));
				w.WriteAttributeString("guid", getGuid().ToString());
				w.WriteElementString(name, value.ToString());
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndDocument();
				w.Close();
				return;
			}
			
			try
			{
				XmlNode node = null;
				// Entries are found by the guid attribute, not by name. The setting name becomes
				// an XPath step, so it must be a valid element name.
				if ((node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']/" + name)) != null)
				{
					node.InnerText = value.ToString();
				}
				else if ((node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']")) != null)
				{
					XmlElement element = doc.CreateElement(name);
					element.InnerText = value.ToString();
					node.AppendChild(element);
				}
				else
				{
					// The name and version attributes are set only when the plugin element is
					// created; later writes do not refresh them.
					XmlElement plugin = doc.CreateElement("plugin");
					plugin.SetAttribute("name", getName());
					plugin.SetAttribute("version", getVersion().ToString(3));
					plugin.SetAttribute("guid", getGuid().ToString());
					
					XmlElement element = doc.CreateElement(name);
					element.InnerText = value.ToString();
					
					plugin.AppendChild(element);
					doc.DocumentElement.AppendChild(plugin);
				}
				// Errors while updating or saving are swallowed, so the setting is then not stored
				// and the caller is not told.
				doc.Save(path + "\\plugins.xml");
			}
			catch (Exception ex)
			{
			}
		}
		
		#endregion writeSetting [string]

		#region writeSetting [IDictionary]

		/// <summary>writes specific settings to the plugins.xml, this will replace any previously stored values for these settings
		/// </summary>
		/// <param name="parent">the name of the settings' parent</param>
		/// <param name="entries">the name/value pairs</param>
		public sealed override void writeSetting(string parent, IDictionary entries)
		{
			if (parent.Trim().Length == 0)
				return;
			
			XmlDocument doc = new XmlDocument();
			string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\plugins";
			
			try
			{
				doc.Load(path + "\\plugins.xml");
			}
			catch (Exception e)
			{
				if (File.Exists(path + "\\plugins.xml"))
					return;
				Directory.CreateDirectory(path);
				XmlTextWriter w = new XmlTextWriter(
					path + "\\plugins.xml", null);
				try
				{
					w.Formatting = Formatting.Indented;
					w.WriteStartDocument();
					w.WriteStartElement("snapshooter");
					w.WriteStartElement("plugin");
					w.WriteAttributeString("name", getName());
					w.WriteAttributeString("version", getVersion().ToString(3));
					w.WriteAttributeString("guid", getGuid().ToString());
					w.WriteStartElement(parent);
					// Keys are cast to string and values written with ToString, so a non-string key or
					// a null value throws; the writer is closed all the same.
					foreach (string key in entries.Keys)
						w.WriteElementString(key, entries[key].ToString());
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndDocument();
				}
				finally
				{
					w.Close();
				}
				return;
			}
			
			try
			{
				XmlNode node = null;
				// Under an existing parent, each key is updated or appended. Children not named in
				// entries stay untouched.
				if((node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']/" + parent)) != null)
				{
					XmlNode child = null;
					foreach (string key in entries.Keys)
					{
						if ((child = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']/" + parent + "/" + key)) != null)
						{
							child.InnerText = entries[key].ToString();
						}
						else
						{
							XmlElement element = doc.CreateElement(key);
							element.InnerText = entries[key].ToString();
							node.AppendChild(element);
						}
					}
				}
				else if((node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']")) != null)
				{
					XmlElement parentElement = doc.CreateElement(parent);
					
					foreach (string key in entries.Keys)
					{
						XmlElement element = doc.CreateElement(key);
						element.InnerText = entries[key].ToString();
						parentElement.AppendChild(element);
					}
					
					node.AppendChild(parentElement);
				}
				else
				{
					XmlElement plugin = doc.CreateElement("plugin");
					
					plugin.SetAttribute("name", getName());
					plugin.SetAttribute("version", getVersion().ToString(3));
					plugin.SetAttribute("guid", getGuid().ToString());
					
					XmlElement parentElement = doc.CreateElement(parent);
					
					foreach (string key in entries.Keys)
					{
						XmlElement element = doc.CreateElement(key);
						element.InnerText = entries[key].ToString();
						parentElement.AppendChild(element);
					}
					
					plugin.AppendChild(parentElement);
					doc.DocumentElement.AppendChild(plugin);
				}
				doc.Save(path + "\\plugins.xml");
			}
			catch (Exception ex)
			{
			}
		}
		
		#endregion writeSetting [IDictionary]

		#region readSetting [string]

		/// <summary>reads a specific setting from the xml file
		/// </summary>
		/// <param name="name">the setting's name</param>
		/// <returns>the found value or null</returns>
		public sealed override string readSetting(string name)
		{
			// Returns null for a blank name, an unreadable file, an unknown guid or a missing
			// setting.
			if (name.Trim().Length == 0)
				return null;
			
			XmlDocument doc = new XmlDocument();
			XmlNode node = null;
			try
			{
				string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\plugins";
				doc.Load(path + "\\plugins.xml");
				
				node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']/" + name);
			}
			catch (Exception ex)
			{
			}
			if (node == null)
				return null;
			
			return node.InnerText;
		}
		
		#endregion readSetting [string]

		#region readSetting [IDictionary]

		/// <summary>reads specific settings from the plugins.xml
		/// </summary>
		/// <param name="parent">the name of the settings' parent</param>
		/// <param name="entries">the dictionary instance, this allows to read more than one setting at a time</param>
		public sealed override void readSetting(string parent, IDictionary entries)
		{
			if (parent.Trim().Length == 0 || entries == null)
				return;
			
			XmlDocument doc = new XmlDocument();
			XmlNode node = null;
			try
			{
				string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\plugins";
				doc.Load(path + "\\plugins.xml");

				node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']/" + parent);
			}
			catch (Exception ex)
			{
			}
			// Every child under parent is copied into entries and overwrites equal keys. Keys not
			// in the file keep the values they had.
			if (node != null)
				foreach (XmlElement e in node.ChildNodes)
					entries[e.Name] = e.InnerText;
		}
		
		#endregion readSetting [IDictionary]

		#region removeSetting [string]

		/// <summary>removes a complete setting, that means the node where the value is stored, from the plugins.xml
		/// </summary>
		/// <param name="name">the setting's name</param>
		public sealed override void removeSetting(string name)
		{
			if (name.Trim().Length == 0)
				return;
			
			XmlDocument doc = new XmlDocument();
			try
			{
				string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\plugins";
				doc.Load(path + "\\plugins.xml");
				
				XmlNode node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']/" + name);
				// When the setting is absent, node is null and the exception is swallowed, so the
				// file is left unchanged.
				node.ParentNode.RemoveChild(node);
				
				doc.Save(path + "\\plugins.xml");
			}
			catch (Exception ex)
			{
			}
		}

		#endregion removeSetting [string]

		#region removeSetting [void]

		/// <summary>removes this plugin from the plugins.xml, i.e. this method erases all parameters from the plugins.xml and then saves the base parameters again
		/// </summary>
		public sealed override void removeSetting()
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\plugins";
				doc.Load(path + "\\plugins.xml");
				
				XmlNode node = doc.SelectSingleNode("snapshooter/plugin[@guid='" + getGuid().ToString() + "']");
				// The whole plugin element goes, including name/version attributes and custom
				// settings.
				node.ParentNode.RemoveChild(node);
				
				doc.Save(path + "\\plugins.xml");
			}
			catch (Exception ex)
			{
			}
			doc = null;
			
			// This runs even when removal failed. Afterwards only priority, timeout and enabled
			// are stored, taken from the current fields.
			internalSave();
		}
		
		#endregion removeSetting [void]
		
		#endregion storage methods

		#region property setters

		public sealed override void setPriority(int priority)
		{
			this.priority = priority;
		}

		public sealed override void setTimeout(int timeout)
		{
			this.timeout = timeout;
		}

		public sealed override void setEnabled(bool enable)
		{
			this.enabled = enable;
		}

		#endregion property setters

		#region property getters

		public sealed override string getName()
		{
			// The runtime type name is stored as the plugin's name attribute.
			return this.GetType().Name;
		}

		public sealed override string getAuthor()
		{
			return author;
		}

		public sealed override string getContactInfo()
		{
			return contactInfo;
		}

		public sealed override string getDescription()
		{
			return description;
		}

		public sealed override string getFilename()
		{
			return Path.GetFileName(this.GetType().Assembly.Location);
		}

		public sealed override int getPriority()
		{
			return priority;
		}

		public sealed override int getTimeout()
		{
			return timeout;
		}

		public sealed override bool getEnabled()
		{
			return enabled;
		}

		public sealed override Version getVersion()
		{
			return GetType().Assembly.GetName().Version;
		}

		public sealed override Guid getGuid()
		{
			try
			{
				// A type without GuidAttribute yields a null cast and an exception, which returns
				// Guid.Empty.
				return new Guid(((GuidAttribute)Attribute.GetCustomAttribute(type, typeof(GuidAttribute))).Value);
			}
			catch (Exception ex)
			{
				return Guid.Empty;
			}
		}
		
		#endregion property getters
		
		#endregion base class methods

		#region IComparable interface implementation

		/// <summary>this method implements the IComparable interface, for details see page http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemicomparableclasscompareitopic.asp at MSDN
		/// </summary>
		/// <param name="obj">the object to compare this one to</param>
		/// <returns>1 if this object is larger than the compared object, -1 if the compared object is larger than this one, and 0 if both objects are equal</returns>
		public int CompareTo(object obj)
		{
			// Plugins sort by ascending priority value. A non-SnapShooterPlugin argument throws
			// InvalidCastException, and null throws NullReferenceException.
			if (priority > ((SnapShooterPlugin)obj).getPriority())
				return 1;
			else if (priority < ((SnapShooterPlugin)obj).getPriority())
				return -1;
			return 0;
		}

		#endregion

	}

}
