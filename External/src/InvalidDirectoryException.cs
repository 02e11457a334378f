/*
 * Exception for a directory that cannot be used, carrying a fixed set of flags in its Data
 * dictionary and a message that can be replaced by a localized text.
 */
namespace External
{
    using System;
    using System.Reflection;
    using System.Resources;
    public class InvalidDirectoryException : ApplicationException
    {
        public InvalidDirectoryException() : base("Invalid location, choose another directory.")
        {
            // Every constructor sets the same four Data entries: immediate, not serious, no
            // resolution text and not fatal.
            this.Data["immediate"] = true;
            this.Data["serious"] = false;
            this.Data["resolution"] = "";
            this.Data["fatal"] = false;
        }

        public InvalidDirectoryException(string message) : base(message)
        {
            this.Data["immediate"] = true;
            this.Data["serious"] = false;
            this.Data["resolution"] = "";
            this.Data["fatal"] = false;
        }

        public InvalidDirectoryException(string message, Exception inner) : base(message, inner)
        {
            this.Data["immediate"] = true;
            this.Data["serious"] = false;
            this.Data["resolution"] = "";
            this.Data["fatal"] = false;
        }

        public override string Message
        {
            get
            {
                try
                {
                    // The base message is used as the key into the "External.Exceptions" resources
                    // of the assembly that defines SystemManager; if the key is absent or the
                    // lookup throws, the untranslated message is returned.
                    ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
                    string message = resManager.GetString(base.Message);
                    return (message == null ? base.Message : message);
                }
                catch (Exception)
                {
                    return base.Message;
                }
            }
        }

        public override int GetHashCode()
        {
            // The hash depends only on the type name, each character XORed in, so all instances
            // share one value; for a name "AB" the result would be 65 ^ 66 = 3.
            int result = 0;
            for (int i = 0; i < this.GetType().Name.Length; i++)
            {
                result = result ^ this.GetType().Name[i];
            }
            return result;
        }
    }
}
