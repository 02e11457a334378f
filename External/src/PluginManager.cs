/*
 * Discovers, loads and keeps a static list of plugins found in DLL files under a directory.
 * loadPlugins scans every DLL recursively, then instantiates, validates and initializes each
 * concrete plugin type. It gathers the accepted ones in a PriorityQueue and moves them into the
 * list in the order the queue pops them, numbering their priorities from 0. The lookup methods
 * search that list, unLoad saves and exits each plugin and empties it, and sort reorders it. The
 * list is null until the first loadPlugins call.
 */
namespace External
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using SSPlugin;
    using KeyboardHookInterface;

    public static class PluginManager
    {
        private static List<SnapShooterPlugin> plugins;

        /// <summary>
        /// Reloading clears the previous list without calling unLoad on its plugins.
        /// </summary>
        public static int loadPlugins(string path)
        {
            if (plugins == null)
            {
                plugins = new List<SnapShooterPlugin>();
            }
            else
            {
                plugins.Clear();
            }
            PriorityQueue queue = new PriorityQueue();
            // A missing or unreadable directory makes GetFiles throw outside the try blocks, so
            // the exception reaches the caller.
            string[] files = Directory.GetFiles(path, "*.dll", SearchOption.AllDirectories);
            foreach (string file in files)
            {
                try
                {
                    Assembly asm = Assembly.LoadFrom(file);
                    // typeFilter keeps only non-abstract types assignable to SnapShooterPlugin,
                    // searched in the assembly's manifest module.
                    Type[] types = asm.ManifestModule.FindTypes(new TypeFilter(typeFilter), null);
                    foreach (Type type in types)
                    {
                        // Creation needs a public parameterless constructor; it sits outside the
                        // inner try, so a failure here is logged as a file error and skips the
                        // remaining types in that file.
                        SnapShooterPlugin pl = (SnapShooterPlugin) Activator.CreateInstance(type, null);             
                        try
                        {
                            // A plugin is accepted only with a non-blank name, a non-empty GUID
                            // and a GUID not already queued; when two plugins share a GUID, the
                            // one from the file enumerated first wins.
                            if (pl.getName().Trim().Length > 0 && pl.getGuid() != Guid.Empty && !pluginGuidQueueDupe(queue, pl))
                            {
                                // internalLoad runs before init; if either throws, the plugin is
                                // logged as an internal error and not queued.
                                pl.internalLoad();
                                pl.init();
                                queue.Push(pl);
                                SystemManager.writeLog("Loaded plugin: " + pl.getName() + " (File: " + pl.getFilename() + ", Version: " + pl.getVersion().ToString(3) + ", GUID: " + pl.getGuid().ToString() + ")");
                            }
                            else
                            {
                                SystemManager.writeLog("Plugin invalid or already exists (in " + Path.GetFileName(file) + ")");
                            }
                        }
                        catch (Exception)
                        {
                            SystemManager.writeLog("Internal plugin error (Plugin " + pl.getName() + " in " + Path.GetFileName(file) + ")");
                        }
                    }
                }
                catch (Exception)
                {
                    SystemManager.writeLog("Plugin file error (in " + Path.GetFileName(file) + ")");
                }
            }
            // Priorities are renumbered from pop order: three queued plugins receive 0, 1 and 2.
            int count = 0;
            while (queue.Count > 0)
            {
                SnapShooterPlugin plugin = (SnapShooterPlugin) queue.Pop();
                plugin.setPriority(count);
                plugins.Add(plugin);
                count++;
            }
            return getNumPlugins();
        }

        /// <summary>
        /// Only plugins already queued in the current load are compared; if enumerating the queue
        /// throws, the plugin counts as not a duplicate.
        /// </summary>
        private static bool pluginGuidQueueDupe(PriorityQueue queue, SnapShooterPlugin plugin)
        {
            try
            {
                foreach (SnapShooterPlugin pl in queue)
                {
                    if (pl.getGuid() == plugin.getGuid())
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        public static void unLoad()
        {
            // Each plugin is saved and then exited. A plugin's exception is logged, and the
            // remaining plugins are still processed and the list cleared.
            try
            {
                // Before any load, plugins is null and the resulting exception is swallowed by the
                // outer catch.
                foreach (SnapShooterPlugin plugin in plugins)
                {
                    try
                    {
                        plugin.internalSave();
                        plugin.exit();
                    }
                    catch (Exception e)
                    {
                        SystemManager.writeLog("Plugin \"" + plugin.getName() + "\" failed to unload: " + e.Message);
                    }
                }
                plugins.Clear();
            }
            catch (Exception)
            {
            }
        }

        public static void sort()
        {
            if (plugins != null)
            {
                // Sorting changes only the list order; the priorities set during loading stay as
                // they were.
                plugins.Sort(new SnapShooterPluginComparer());
            }
        }

        public static int getNumPlugins()
        {
            if (plugins == null)
            {
                return 0;
            }
            return plugins.Count;
        }

        /// <summary>
        /// Returns the live list, not a copy, and null before the first load.
        /// </summary>
        public static List<SnapShooterPlugin> getPlugins()
        {
            return plugins;
        }

        /// <summary>
        /// Linear search returning the first match; null if none matches or the list is null.
        /// </summary>
        public static SnapShooterPlugin getPlugin(Guid guid)
        {
            try
            {
                foreach (SnapShooterPlugin plugin in plugins)
                {
                    if (plugin.getGuid() == guid)
                    {
                        return plugin;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        public static SnapShooterPlugin getPlugin(string name, string version, string author)
        {
            try
            {
                foreach (SnapShooterPlugin plugin in plugins)
                {
                    // Name and author match case-insensitively, and the version as a three-part
                    // string such as "1.2.3"; a version with fewer than three parts, or a null
                    // argument, throws and yields null.
                    if (plugin.getName().ToLower() == name.ToLower() && plugin.getVersion().ToString(3) == version && plugin.getAuthor().ToLower() == author.ToLower())
                    {
                        return plugin;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// A null plugin throws here, since this call is not guarded.
        /// </summary>
        public static SnapShooterPlugin getPlugin(SnapShooterPlugin plugin)
        {
            return getPlugin(plugin.getGuid());
        }

        /// <summary>
        /// The criteria argument is ignored; the signature matches the TypeFilter delegate used in
        /// loadPlugins.
        /// </summary>
        public static bool typeFilter(Type t, object criteria)
        {
            return (typeof(SnapShooterPlugin).IsAssignableFrom(t) && !t.IsAbstract);
        }
    }
}
