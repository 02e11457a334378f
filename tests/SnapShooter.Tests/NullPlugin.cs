using System;
using System.Drawing;
using System.Runtime.InteropServices;
using SSPlugin;

namespace SnapShooter.Tests
{
    /// <summary>A plugin that gives no image back, as a plugin that fails or is cancelled does.</summary>
    [Guid("5b0f3c2e-7d1a-4e55-9a43-1f2b8c6d7e90")]
    public class NullPlugin : SnapShooterPlugin
    {
        public NullPlugin() : this(typeof(NullPlugin)) { }

        protected NullPlugin(Type type) : base("tests", "", "gives no image back", type) { }

        public override void init() { }

        public override void exit() { }

        public override void setup() { }

        public override Bitmap[] run(PluginData data)
        {
            return null;
        }
    }

    /// <summary>Stands where the program looks for its resize and quality plugin.</summary>
    [Guid("31c70d91-a8d2-4da7-8899-e14cffa6ab86")]
    public class NullQualityPlugin : NullPlugin
    {
        public NullQualityPlugin() : base(typeof(NullQualityPlugin)) { }
    }

    /// <summary>A plugin that gives back the images it was given, as Save, Email and Upload do.</summary>
    [Guid("e2d8a6b4-1c3f-4b7a-9d05-6f4e3a2b1c08")]
    public class EchoPlugin : NullPlugin
    {
        public EchoPlugin() : base(typeof(EchoPlugin)) { }

        public override Bitmap[] run(PluginData data)
        {
            return data.images;
        }
    }

    /// <summary>A plugin whose exit throws.</summary>
    [Guid("9c4e2a71-3b6d-4f08-8e15-a27d5c0b9f34")]
    public class FailingPlugin : NullPlugin
    {
        public FailingPlugin() : base(typeof(FailingPlugin)) { }

        public override void exit()
        {
            throw new InvalidOperationException("exit failed");
        }
    }
}
