using System;
using System.Drawing;
using System.IO;
using System.Linq;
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
                Assert.NotEqual(At(f, 20, 170), At(f, 180, 115));
                Assert.Equal(At(f, 20, 170), At(f, 230, 60));
            });
        }

        // Shown image px at the centre of a sensor pixel (no rotation: matrix = sensor).
        private static Color At(PCBForm f, int x, int y)
        {
            PictureBox box = Get<PictureBox>(f, "pictureBox_display");
            Bitmap img = (Bitmap)box.Image;
            Point p = Pic(f, x, y);
            return img.GetPixel(p.X - ((box.Width - img.Width) >> 1), p.Y - ((box.Height - img.Height) >> 1));
        }

        // The scene's colours (board, A, B's rim, C, the cold spot) and the scale's labels.
        private static string Look(PCBForm f)
        {
            Pump(300);
            Color[] c = { At(f, 20, 170), At(f, 50, 40), At(f, 180, 115), At(f, 115, 150), At(f, 205, 25) };
            string[] labels = { "label_lut_adjust_max", "label_lut_adjust_min", "label_max_fixed", "label_min_fixed" };
            return string.Join(" ", c.Select(x => x.ToArgb().ToString("X")).Concat(labels.Select(l => Get<Label>(f, l).Text)));
        }

        [Fact]
        public void Start_ShowsShortCircuitAsItsClickDoes()
        {
            Run(f =>
            {
                // The fixed range 20..40 °C, its window 36..40 below the frame's maximum.
                string start = Look(f);
                Assert.True(Get<bool>(f, "is_fixed_temp_w"));
                Assert.EndsWith("40.0 36.0 40°C 20°C", start);
                Click(f, "panel_medium_dl_Click");
                Assert.NotEqual(start, Look(f));
                Click(f, "panel_max_dl_Click");
                Assert.Equal(start, Look(f));
            });
        }

        [Fact]
        public void Start_WithFahrenheitSaved_ShowsTheAlarmLimitInFahrenheit()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.xml");
            string saved = File.ReadAllText(path);
            Assert.Contains("<TempUnit>1</TempUnit>", saved);
            File.WriteAllText(path, saved.Replace("<TempUnit>1</TempUnit>", "<TempUnit>2</TempUnit>"));
            try
            {
                Run(f =>
                {
                    float limit = Get<SettingObject>(f, "mainData").GfHighWarnTemp;
                    Assert.Equal((limit * 1.8f + 32f).ToString("0.0"), Get<TextBox>(f, "num_alarm_val").Text);
                    Assert.Equal("°F", Get<Label>(f, "label_alert_unit").Text);
                });
            }
            finally
            {
                File.WriteAllText(path, saved);
            }
        }
    }
}
