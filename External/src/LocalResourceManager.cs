/*
 * Wraps a ResourceManager for a named resource set in the assembly that holds SystemManager.
 * getString returns the looked-up value, which is null for an unknown key, and returns the key
 * itself when no manager exists or the lookup throws.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace External
{
    class LocalResourceManager
    {
        private ResourceManager resourceManager;

        public LocalResourceManager(string resource)
        {
            try
            {
                resourceManager = new ResourceManager(resource, Assembly.GetAssembly(typeof(SystemManager)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string getString(string str)
        {
            try
            {
                return resourceManager == null ? str : resourceManager.GetString(str);
            }
            catch (Exception)
            {
                return str;
            }
        }
    }
}
