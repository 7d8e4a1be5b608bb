using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Accord.Video.FFMPEG;
using Xunit;

namespace Thermalanalyzer.Tests
{
    /// <summary>
    /// Pictures, video, settings and help, driven through PCBForm's handlers on the stand-in scene.
    /// </summary>
    [Collection("Form")]
    public class MediaTests
    {
        // The program joins paths with backslashes; File calls here get the native form.
        private static string Native(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        // The payloads of the APP9 segments D_seveData puts after the JPEG's APP0/APP1.
        private static byte[] IrBlock(byte[] jpeg)
        {
            List<byte> block = new List<byte>();
            int pos = 2;
            while (pos + 4 <= jpeg.Length && jpeg[pos] == 0xFF && jpeg[pos + 1] != 0xDA)
            {
                int len = (jpeg[pos + 2] << 8) | jpeg[pos + 3];
                if (jpeg[pos + 1] == 0xE9)
                {
                    block.AddRange(jpeg.Skip(pos + 4).Take(len - 2));
                }
                pos += 2 + len;
            }
            return block.ToArray();
        }

        [Fact]
        public void PictureClickWritesJpegWithIrBlockAndThumbnail()
        {
            FormHarness.Run(form =>
            {
                FormHarness.Click(form, "panel_but_pic_Click");
                FormHarness.WaitFor(() => FormHarness.Get<string>(form, "saveFilePath_ls") != "" && !FormHarness.Get<bool>(form, "is_pic_lock"), "no picture saved");
                string path = Native(FormHarness.Get<string>(form, "saveFilePath_ls"));
                Assert.Equal(Path.Combine(FormHarness.Get<string>(form, "exe_path"), "Picture"), Path.GetDirectoryName(path));
                using (Image image = Image.FromFile(path))
                {
                    Assert.Equal(640, image.Width);
                    Assert.Equal(480, image.Height);
                }
                byte[] block = IrBlock(File.ReadAllBytes(path));
                Assert.Equal("dyts", Encoding.ASCII.GetString(block, 0, 4));
                int offset = BitConverter.ToUInt16(block, 6);
                Assert.Equal(256, BitConverter.ToUInt16(block, 8));
                Assert.Equal(192, BitConverter.ToUInt16(block, 10));
                // Raw data of the hottest pixel (180,120): 85.0 °C = (85 + 273.15) * 20.
                Assert.Equal(7163, BitConverter.ToInt16(block, offset + (120 * 256 + 180) * 2));
                // The thumbnail animation ends with the 40x30 thumbnail shown.
                FormHarness.WaitFor(() => !FormHarness.Get<Timer>(form, "animationTimer").Enabled, "animation did not end");
                Image thumb = FormHarness.Get<PictureBox>(form, "pictureBox_image").Image;
                Assert.Equal(new Size(40, 30), thumb.Size);
                Assert.Equal(255, ((Bitmap)thumb).GetPixel(20, 15).A);
                File.Delete(path);
            });
        }

        [Fact]
        public void SecondPictureWhileSavingIsIgnored()
        {
            FormHarness.Run(form =>
            {
                FormHarness.Set(form, "is_pic_lock", true);
                FormHarness.Click(form, "panel_but_pic_Click");
                Assert.False(FormHarness.Get<bool>(form, "is_pictures"));
                FormHarness.Set(form, "is_pic_lock", false);
            });
        }

        [Fact]
        public void RecordStartStopWritesVideoWhoseFirstFrameReadsBack()
        {
            FormHarness.Run(form =>
            {
                FormHarness.Click(form, "panel_but_video_Click");
                Assert.True(FormHarness.Get<bool>(form, "is_record"));
                FormHarness.Pump(1500);
                FormHarness.Click(form, "panel_but_video_Click");
                Assert.False(FormHarness.Get<bool>(form, "is_record"));
                Assert.Matches("^00:00:0[1-3]$", FormHarness.Get<Label>(form, "label_video_time").Text);
                string path = Native(FormHarness.Get<string>(form, "videoFilePath"));
                Assert.True(File.Exists(path));
                using (VideoFileReader reader = new VideoFileReader())
                {
                    reader.Open(path);
                    using (Bitmap frame = reader.ReadVideoFrame())
                    {
                        Assert.Equal(new Size(640, 480), frame.Size);
                    }
                    reader.Close();
                }
                Assert.Equal(new Size(40, 30), FormHarness.Get<PictureBox>(form, "pictureBox_video").Image.Size);
                File.Delete(path);
            });
        }

        [Fact]
        public void SettingsDialogUnitChangeShowsFahrenheit()
        {
            FormHarness.Run(form =>
            {
                // The frame maximum shows in the live window.
                FormHarness.LiveRange(form);
                FormHarness.Settings(form, grid =>
                {
                    ((SettingObject)grid.SelectedObject).TempUnit = 2;
                    return true;
                });
                try
                {
                    Assert.Equal(2, FormHarness.Get<SettingObject>(form, "mainData").TempUnit);
                    FormHarness.Pump(300);
                    // The frame maximum, 85.0 °C, is shown as 185.0 °F.
                    Assert.Equal("185.0°F", FormHarness.Get<Label>(form, "label_max_fixed").Text);
                    Assert.Equal("°F", FormHarness.Get<Label>(form, "label_alert_unit").Text);
                    string saved = File.ReadAllText(Path.Combine(FormHarness.Get<string>(form, "exe_path"), "Setting.xml"));
                    Assert.Contains("<TempUnit>2</TempUnit>", saved);
                }
                finally
                {
                    FormHarness.Apply(form, s => s.TempUnit = 1);
                }
            });
        }

        [Fact]
        public void MissingHelpFileOpensNothing()
        {
            FormHarness.Run(form =>
            {
                SettingObject mainData = FormHarness.Get<SettingObject>(form, "mainData");
                string lang = mainData.Language1;
                // The shipped help is where help_Click looks for it.
                Assert.True(File.Exists(Path.Combine(FormHarness.Get<string>(form, "exe_path"), "Help", lang, "Line.pdf")));
                // With no opener on the PATH, an attempt to open anything throws (Win32Exception)
                // out of the handler and fails the test.
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", "");
                try
                {
                    mainData.Language1 = "xx";
                    FormHarness.Call(form, "help_Click", FormHarness.Get<Panel>(form, "help_line_fx"), EventArgs.Empty);
                    FormHarness.Click(form, "panel_but_tutorials_Click");
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    mainData.Language1 = lang;
                }
            });
        }
    }
}
