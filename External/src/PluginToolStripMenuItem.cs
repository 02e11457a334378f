/*
 * Menu item that carries the Guid of a plugin; the named constructor uses one string as both the
 * name and the caption, and the parameterless constructor stores Guid.Empty.
 */
using System;
using System.Windows.Forms;

namespace External
{
    public class PluginToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        public Guid pluginGuid;

        public PluginToolStripMenuItem(string name, Guid guid) : base()
        {
            Name = name;
            Text = name;
            pluginGuid = guid;
        }

        public PluginToolStripMenuItem()
            : base()
        {
            pluginGuid = Guid.Empty;
        }
    }
}
