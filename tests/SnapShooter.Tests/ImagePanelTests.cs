using System.Drawing;
using System.Windows.Forms;
using External;
using Xunit;

namespace SnapShooter.Tests
{
    public class ImagePanelTests
    {
        [Fact]
        public void ThumbnailsAreAddedSelectedAndRemovedWithNoHandlerSubscribed()
        {
            using (ImagePanel panel = new ImagePanel())
            {
                panel.init();
                PictureBox first = (PictureBox)panel.Controls[0];
                panel.add(new External.DataObject(new Bitmap(8, 8), 0));
                panel.add(new External.DataObject(new Bitmap(8, 8), 0));
                Assert.NotNull(first.Image);
                Assert.Equal(BorderStyle.None, first.BorderStyle);

                panel.remove(1);
                Assert.Equal(BorderStyle.FixedSingle, first.BorderStyle);
                panel.removeAll();
                Assert.Null(first.Image);
            }
        }
    }
}
