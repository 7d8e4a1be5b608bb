using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Thermalanalyzer.Tests.FormHarness;

namespace Thermalanalyzer.Tests
{
    /// <summary>
    /// The start: PCBForm created and shown as Program does, fed by the camera stand-in's scene
    /// (board 25 °C, component B 70 °C around (180,120), hottest 85 °C at (180,120), coldest
    /// 10 °C at (205,25), sensor px).
    /// </summary>
    [Collection("Form")]
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheSceneAndItsExtremes()
        {
            Run(f =>
            {
                TEMP_POINT t = Get<TEMP_POINT>(f, "m_tempPoint");
                Assert.Equal(85.0f, t.maxTemp, 1);
                Assert.Equal(new Point(180, 120), new Point(t.max_X, t.max_Y));
                Assert.Equal(10.0f, t.minTemp, 1);
                Assert.Equal(new Point(205, 25), new Point(t.min_X, t.min_Y));

                PictureBox box = Get<PictureBox>(f, "pictureBox_display");
                Assert.NotNull(box.Image);
                Bitmap img = (Bitmap)box.Image;
                // Image px at the centre of a sensor pixel (no rotation: matrix = sensor).
                Color At(int x, int y)
                {
                    Point p = Pic(f, x, y);
                    return img.GetPixel(p.X - ((box.Width - img.Width) >> 1), p.Y - ((box.Height - img.Height) >> 1));
                }
                Assert.NotEqual(At(20, 170), At(180, 115));
                Assert.Equal(At(20, 170), At(230, 60));
            });
        }
    }
}
