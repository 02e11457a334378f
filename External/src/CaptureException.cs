/*
 * Defines the exception raised when an image capture fails. Each of the three constructors fills
 * the Data dictionary with the same flags (immediate, serious, fatal, onstatus) and a resolution
 * hint. The hint comes from a ResourceManager over the "External.Exceptions" resources in the
 * assembly that holds SystemManager. Message uses the base message text as a resource key, so a
 * localized entry replaces it when one exists.
 */
using System;
using System.Text;
using System.Reflection;
using System.Resources;

namespace External
{
    public class CaptureException : ApplicationException
    {
        public CaptureException() : base("There was an unexpected error capturing an image.") 
        {
            ResourceManager resourceManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
            this.Data["immediate"] = true;
            this.Data["serious"] = true;
            // The English sentence is itself the resource key; GetString returns null when no
            // entry has that name, so "resolution" can hold null.
            this.Data["resolution"] = resourceManager.GetString("Restart the application. Try using the clipboard. If everything fails, re-install or send a bug report.");
            this.Data["fatal"] = false;
            this.Data["onstatus"] = true;
        }
        public CaptureException(string message) : base(message) 
        {
            ResourceManager resourceManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
            this.Data["immediate"] = true;
            this.Data["serious"] = true;
            this.Data["resolution"] = resourceManager.GetString("Restart the application. Try using the clipboard. If everything fails, re-install or send a bug report.");
            this.Data["fatal"] = false;
            this.Data["onstatus"] = true;
        }
        public CaptureException(string message, Exception inner) : base(message, inner) 
        {
            ResourceManager resourceManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
            this.Data["immediate"] = true;
            this.Data["serious"] = true;
            this.Data["resolution"] = resourceManager.GetString("Restart the application. Try using the clipboard. If everything fails, re-install or send a bug report.");
            this.Data["fatal"] = false;
            this.Data["onstatus"] = true;
        }

        public override string Message
        {
            get
            {
                try
                {
                    ResourceManager resourceManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
                    string s = resourceManager.GetString(base.Message);
                    // A key with no resource entry gives null, and the untranslated text is
                    // returned in that case.
                    return s == null ? base.Message : s;
                }
                catch (Exception)
                {
                    // Any failure while loading or reading the resources, such as a missing
                    // resource set, falls back to the raw message instead of throwing from the
                    // getter.
                    return base.Message;
                }
            }
        }

        /// <summary>
        /// XORs the character codes of the runtime type name, so every instance of one type hashes
        /// alike, and names built from the same characters collide; for "AB" the result is 65 ^ 66
        /// = 3.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            for (int i = 0; i < GetType().Name.Length; i++)
                hash ^= GetType().Name[i];
            return hash;

        }
    }
}
