using System;
using System.Collections.Generic;
using System.Diagnostics;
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
            // Start past the two-byte start-of-image marker. The walk stops at start-of-scan,
            // after which compressed data follows, or at any byte that is not a marker.
            int pos = 2;
            while (pos + 4 <= jpeg.Length && jpeg[pos] == 0xFF && jpeg[pos + 1] != 0xDA)
            {
                // The big-endian length counts its own two bytes, so the payload is len - 2 bytes
                // and the next marker lies 2 + len bytes on.
                int len = (jpeg[pos + 2] << 8) | jpeg[pos + 3];
                if (jpeg[pos + 1] == 0xE9)
                {
                    // Several APP9 segments are joined in file order into one block.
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
                // Read only once the path is set and the lock released, so the file is complete.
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
                // Without its folder the picture is not saved, and no thumbnail is animated.
                string folder = Path.GetDirectoryName(path);
                Directory.Move(folder, folder + ".kept");
                try
                {
                    FormHarness.Click(form, "panel_but_pic_Click");
                    FormHarness.WaitFor(() => !FormHarness.Get<bool>(form, "is_pic_lock"), "picture not ended");
                    Assert.False(FormHarness.Get<Timer>(form, "animationTimer").Enabled);
                }
                finally
                {
                    // Restored even when an assertion fails, so later tests find the folder.
                    Directory.Move(folder + ".kept", folder);
                }
            });
        }

        [Fact]
        public void RecordStartStopWritesVideoAsLongAsTheRecording()
        {
            FormHarness.Run(form =>
            {
                FormHarness.Click(form, "panel_but_video_Click");
                Assert.True(FormHarness.Get<bool>(form, "is_record"));
                FormHarness.Pump(500);
                // A busy UI thread: the camera's frames are dropped meanwhile.
                System.Threading.Thread.Sleep(1000);
                FormHarness.Pump(500);
                // Taken before the stop click, so it covers only the recording.
                double seconds = (DateTime.Now - FormHarness.Get<DateTime>(form, "recordStartTime")).TotalSeconds;
                FormHarness.Click(form, "panel_but_video_Click");
                Assert.False(FormHarness.Get<bool>(form, "is_record"));
                // 500 + 1000 + 500 ms is about 2 s; one second either way allows for timing
                // jitter.
                Assert.Matches("^00:00:0[1-3]$", FormHarness.Get<Label>(form, "label_video_time").Text);
                string path = Native(FormHarness.Get<string>(form, "videoFilePath"));
                Assert.True(File.Exists(path));
                int frames = 0;
                using (VideoFileReader reader = new VideoFileReader())
                {
                    reader.Open(path);
                    // frames grows only in the step part, so it counts just the frames that came
                    // back non-null.
                    for (Bitmap frame = reader.ReadVideoFrame(); frame != null; frame = reader.ReadVideoFrame(), frames++)
                    {
                        Assert.Equal(new Size(640, 480), frame.Size);
                        frame.Dispose();
                    }
                    reader.Close();
                }
                // 25 frames a second, within a few frames of the time recorded.
                Assert.InRange(frames / 25.0, seconds - 0.2, seconds + 0.1);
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
                    // Puts the unit back to 1 for later tests even when an assertion fails.
                    FormHarness.Apply(form, s => s.TempUnit = 1);
                }
            });
        }

        [Fact]
        public void HelpClickOpensItsPdf()
        {
            FormHarness.Run(form =>
            {
                // An opener first on the PATH writes down the file it is asked to open.
                string dir = Path.Combine(Path.GetTempPath(), "opener_" + Guid.NewGuid().ToString("N"));
                string asked = Path.Combine(dir, "asked");
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + asked + "\n");
                // Without the execute bit the lookup on PATH would pass over the script.
                Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // Put first, so this opener is found ahead of any other on PATH.
                Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
                try
                {
                    FormHarness.Call(form, "help_Click", FormHarness.Get<Panel>(form, "help_line_fx"), EventArgs.Empty);
                    FormHarness.WaitFor(() => File.Exists(asked), "the opener was not asked");
                    string lang = FormHarness.Get<SettingObject>(form, "mainData").Language1;
                    // The help file depends on the current language, so it is read from the
                    // settings, not fixed.
                    Assert.Equal(Path.Combine(FormHarness.Get<string>(form, "exe_path"), "Help", lang, "Line.pdf"), File.ReadAllText(asked).Trim());
                }
                finally
                {
                    // PATH and the folder are restored even when the opener is never asked.
                    Environment.SetEnvironmentVariable("PATH", path);
                    Directory.Delete(dir, true);
                }
            });
        }
    }
}
