using System.Collections;
using System.Collections.Generic;
using System.IO;
using External;
using SSPlugin;
using Xunit;

namespace SnapShooter.Tests
{
    public class PluginManagerTests
    {
        private static readonly string pluginDir = Path.Combine(TestHost.TestDir, "plugins");

        /// <summary>copies built plugins into a plugins folder of the test's own, one folder each</summary>
        private static void installPlugins(params string[] names)
        {
            if (Directory.Exists(pluginDir))
                Directory.Delete(pluginDir, true);
            for (int i = 0; i < names.Length; i++)
            {
                Directory.CreateDirectory(Path.Combine(pluginDir, "p" + i));
                File.Copy(Path.Combine(TestHost.AppDir, "plugins", names[i] + ".dll"), Path.Combine(pluginDir, "p" + i, names[i] + ".dll"));
            }
        }

        private static List<string> loadedNames()
        {
            List<string> names = new List<string>();
            foreach (SnapShooterPlugin plugin in PluginManager.getPlugins())
                names.Add(plugin.getName() + plugin.getPriority());
            return names;
        }

        [Fact]
        public void SettingsOfALoadedPluginRoundTripThroughPluginsXml()
        {
            installPlugins("Grayscale");
            PluginManager.loadPlugins(pluginDir);
            SnapShooterPlugin plugin = PluginManager.getPlugins()[0];

            plugin.writeSetting("color", "red");
            plugin.writeSetting("color", "blue");
            Hashtable preset = new Hashtable();
            preset["host"] = "127.0.0.1";
            preset["port"] = "25";
            plugin.writeSetting("preset", preset);
            Assert.Equal("blue", plugin.readSetting("color"));
            Hashtable read = new Hashtable();
            plugin.readSetting("preset", read);
            Assert.Equal(preset, read);

            plugin.removeSetting("color");
            Assert.Null(plugin.readSetting("color"));
            plugin.removeSetting();
            read.Clear();
            plugin.readSetting("preset", read);
            Assert.Empty(read);
            // removeSetting() keeps the plugin's own priority, timeout and state
            Assert.Equal("0", plugin.readSetting("_priority"));
        }

        [Fact]
        public void LoadPluginsOrdersByStoredPriorityAndRefusesADuplicateGuid()
        {
            installPlugins("Grayscale", "Save", "Grayscale");
            PluginManager.loadPlugins(pluginDir);
            Assert.Equal(2, PluginManager.getNumPlugins());
            SnapShooterPlugin save = PluginManager.getPlugins().Find(p => p.getName() == "Save");
            SnapShooterPlugin gray = PluginManager.getPlugins().Find(p => p.getName() == "Grayscale");

            gray.setPriority(7);
            save.setPriority(3);
            PluginManager.unLoad();
            PluginManager.loadPlugins(pluginDir);
            Assert.Equal(new List<string> { "Save0", "Grayscale1" }, loadedNames());

            PluginManager.getPlugins()[1].setPriority(0);
            PluginManager.getPlugins()[0].setPriority(1);
            PluginManager.unLoad();
            PluginManager.loadPlugins(pluginDir);
            Assert.Equal(new List<string> { "Grayscale0", "Save1" }, loadedNames());
        }

        [Fact]
        public void UnloadSavesAndClearsEveryPluginWhenOneFails()
        {
            installPlugins("Grayscale", "Save");
            PluginManager.loadPlugins(pluginDir);
            PluginManager.getPlugins().Find(p => p.getName() == "Save").setPriority(0);
            PluginManager.getPlugins().Find(p => p.getName() == "Grayscale").setPriority(1);
            PluginManager.getPlugins().Insert(0, new FailingPlugin());
            PluginManager.unLoad();
            Assert.Equal(0, PluginManager.getNumPlugins());

            PluginManager.loadPlugins(pluginDir);
            Assert.Equal(new List<string> { "Save0", "Grayscale1" }, loadedNames());
        }
    }
}
