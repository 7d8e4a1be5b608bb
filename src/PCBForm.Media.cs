using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Accord.Video.FFMPEG;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        #region 图片、录像、设置、教程
        private VideoFileWriter videoWriter;                // open while is_record
        private DateTime recordStartTime;
        private string videoFilePath = "";                  // last recorded video

        /// <summary>
        /// GDI+ and the desktop opener get the path as it is, so the backslashes the code joins
        /// paths with are turned into the platform's separator (a no-op on Windows).
        /// </summary>
        private static string NativePath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Opens a document or folder with the desktop's opener. Mono's shell execute refuses
        /// them ("Access denied"), so on Linux xdg-open is started directly; without it nothing
        /// opens.
        /// </summary>
        internal static void OpenFile(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                Process.Start(path);
                return;
            }
            try
            {
                Process.Start("xdg-open", "\"" + NativePath(path) + "\"");
            }
            catch (Win32Exception ex)
            {
                Console.WriteLine("OpenFile===" + ex.Message);
            }
        }

        private ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.MimeType == mimeType)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Requests a snapshot: the next frame starts at() (P7). Refused where the pressed image is
        /// refused (panel_but_pic_MouseDown), and ignored while a snapshot is still being saved.
        /// </summary>
        private void panel_but_pic_Click(object sender, EventArgs e)
        {
            if (m_fun_model != FUN_MODEL.heat_3d && (m_fun_model != FUN_MODEL.Leakage || circuit_status != 1))
            {
                if (!is_pic_lock)
                {
                    is_pictures = true;
                }
            }
        }

        private void panel_but_pic_MouseEnter(object sender, EventArgs e)
        {
            if (m_fun_model != FUN_MODEL.heat_3d && (m_fun_model != FUN_MODEL.Leakage || circuit_status != 1))
            {
                panel_but_pic.BackgroundImage = Properties.Resources.pic_but;
            }
        }

        private void panel_but_pic_MouseLeave(object sender, EventArgs e)
        {
            if (m_fun_model != FUN_MODEL.heat_3d && (m_fun_model != FUN_MODEL.Leakage || circuit_status != 1))
            {
                panel_but_pic.BackgroundImage = Properties.Resources.pic;
            }
        }

        /// <summary>
        /// The thumbnail blinks: at() shows it and starts the countdown at step 3; odd steps hide it,
        /// so it ends shown at step 0.
        /// </summary>
        private void animationTimer_Tick(object sender, EventArgs e)
        {
            pictureBox_image.Image = (animationIndex % 2 == 1) ? null : bmp_view;
            if (animationIndex > 0)
            {
                animationIndex--;
                return;
            }
            animationTimer.Stop();
            // Example_GetThumb disposes its bitmap and returns null when it fails; the next
            // snapshot needs a bitmap to draw into.
            if (bmp_view == null)
            {
                bmp_view = new Bitmap(40, 30);
            }
        }

        private void pictureBox_image_Click(object sender, EventArgs e)
        {
            if (File.Exists(saveFilePath_ls))
            {
                OpenFile(saveFilePath_ls);
            }
        }

        private void pictureBox_video_Click(object sender, EventArgs e)
        {
            if (File.Exists(videoFilePath))
            {
                OpenFile(videoFilePath);
            }
        }

        /// <summary>
        /// The Designer wires it, but nothing shows a purpose. A double click also reaches
        /// MouseDown/MouseUp as clicks, so doing nothing here leaves the drawing state as those
        /// handlers set it.
        /// </summary>
        private void pictureBox_display_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        #region 录像
        /// <summary>
        /// Starts or stops recording the live image into &lt;picture folder&gt;\&lt;timestamp&gt;.avi
        /// (same folder rule as at()). The frames come through WriteVideoFrame.
        /// </summary>
        private void panel_but_video_Click(object sender, EventArgs e)
        {
            if (is_record)
            {
                StopRecord();
                return;
            }
            if (!is_open)
            {
                return;
            }
            string folder = Directory.Exists(mainData.PicPath) ? mainData.PicPath : exe_path + "\\Picture";
            videoFilePath = folder + "\\" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-ffff") + ".avi";
            videoWriter = new VideoFileWriter();
            videoWriter.Open(videoFilePath, videoWidth, videoHeight, 25);
            recordStartTime = DateTime.Now;
            is_record = true;
            label_video_time.Text = "00:00:00";
            panel_but_video.BackgroundImage = Properties.Resources.video_but;
        }

        /// <summary>
        /// Called with every shown frame (videoWidth x videoHeight, UI thread) while is_record.
        /// </summary>
        private void WriteVideoFrame(Bitmap frame)
        {
            videoWriter.WriteVideoFrame(frame);
            label_video_time.Text = (DateTime.Now - recordStartTime).ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// Ends the recording (button or FormClosing); the first frame of the file becomes the
        /// pictureBox_video thumbnail.
        /// </summary>
        private void StopRecord()
        {
            is_record = false;
            videoWriter.Close();
            videoWriter.Dispose();
            videoWriter = null;
            panel_but_video.BackgroundImage = Properties.Resources.video;
            Bitmap thumb = GetVideoImg(videoFilePath);
            if (thumb != null)
            {
                // Mono's PictureBox paints nothing (not even its border) for this 24-bit bitmap;
                // a 32-bit copy shows everywhere.
                pictureBox_video.Image = new Bitmap(thumb);
                thumb.Dispose();
            }
        }
        #endregion

        #region 设置
        private void panel_but_sett_MouseEnter(object sender, EventArgs e)
        {
            // No hover picture exists for this button; its background is lit instead.
            panel_but_sett.BackColor = select_text_color;
        }

        private void panel_but_sett_MouseLeave(object sender, EventArgs e)
        {
            panel_but_sett.BackColor = Color.Transparent;
            panel_but_sett.BackgroundImage = Properties.Resources.sett;
        }

        /// <summary>
        /// Settings dialog: a PropertyGrid on a copy of mainData plus the alarm sound folder. OK
        /// applies and saves; Cancel drops the copy.
        /// </summary>
        private void panel_but_sett_Click(object sender, EventArgs e)
        {
            SettingObject edited = new SettingObject();
            CopySetting(mainData, edited);
            using (Form form = new Form())
            {
                form.Text = "Settings";
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(420, 520);
                PropertyGrid propertyGrid = new PropertyGrid();
                propertyGrid.Dock = DockStyle.Fill;
                propertyGrid.SelectedObject = edited;
                Panel bottom = new Panel();
                bottom.Dock = DockStyle.Bottom;
                bottom.Height = 64;
                Label soundLabel = new Label();
                soundLabel.Text = "Sound path";
                soundLabel.SetBounds(8, 10, 80, 20);
                TextBox soundText = new TextBox();
                soundText.Text = m_SoundPath;
                soundText.SetBounds(92, 8, 320, 20);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(256, 34, 75, 24);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(337, 34, 75, 24);
                bottom.Controls.AddRange(new Control[] { soundLabel, soundText, ok, cancel });
                form.Controls.Add(propertyGrid);
                form.Controls.Add(bottom);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ApplySetting(edited, soundText.Text);
                }
            }
        }

        private static void CopySetting(SettingObject from, SettingObject to)
        {
            foreach (PropertyInfo p in typeof(SettingObject).GetProperties())
            {
                if (p.CanRead && p.CanWrite)
                {
                    p.SetValue(to, p.GetValue(from, null), null);
                }
            }
        }

        /// <summary>
        /// Copies the dialog's values into mainData (the same instance stays shared with the
        /// chart), applies what changed and saves the settings.
        /// </summary>
        private void ApplySetting(SettingObject edited, string soundPath)
        {
            SettingObject old = new SettingObject();
            CopySetting(mainData, old);
            CopySetting(edited, mainData);
            m_SoundPath = soundPath;

            // Unit: every temperature text is written with tempUnitStr.
            tempUnitStr = mainData.TempUnit == 1 ? "°C" : "°F";

            // Language
            if (!old.Language1.Equals(mainData.Language1))
            {
                // SetLang re-applies the whole resx; what Load, the modes and the recorder set
                // since then is put back.
                Rectangle modeSelect = panel_mode_select.Bounds;
                string videoTime = label_video_time.Text;
                SetLang(mainData.Language1);
                if (planChartForm != null)
                {
                    planChartForm.PlanSetLang(mainData.Language1);
                }
                panel_mode_select.Bounds = modeSelect;
                label_video_time.Text = videoTime;
                label_version.Text = softwareVersion;
                label_dev_sum.Text = devs_list.Count.ToString();
                if (is_open)
                {
                    label_status.Text = devs_list[0];
                }
                panel_tool_3d.Visible = is_show_3d;
                panel_tool_analysis.Visible = m_fun_model == FUN_MODEL.Ordinary;
                panel_mode_3d.Visible = m_fun_model == FUN_MODEL.heat_3d;
                panel_max_actual_temp.Visible = is_fixed_temp_w;
                panel_min_actual_temp.Visible = is_fixed_temp_w;
                PCBForm_Resize(this, EventArgs.Empty);
                SensorTempStr = resourceManager.GetString("SensorTemp");
            }
            tempProbeStr = SensorTempStr + planTemp.ToString("0.0") + tempUnitStr;

            // Fixed range, in raw units as the lut bands use it
            if (old.Fixed_temp_min != mainData.Fixed_temp_min || old.Fixed_temp_max != mainData.Fixed_temp_max)
            {
                UVCManage.DevGetTempToRaw(mainData.Fixed_temp_min, out fixedStartRaw, out fixedEndRaw, mainData.Fixed_temp_max - mainData.Fixed_temp_min);
                fixedLen = fixedEndRaw - fixedStartRaw;
            }
            // A fixed window on screen is rebuilt in the new range and unit.
            if (is_fixed_temp_w)
            {
                Update_fixed_temp(true);
                Update_fixed_temp(false);
            }

            // Alarm: the limit is shown in the display unit.
            num_alarm_val.Text = (mainData.TempUnit == 1 ? mainData.GfHighWarnTemp : UnitConversion(1, mainData.GfHighWarnTemp)).ToString("0.0");
            label_alert_unit.Text = tempUnitStr;
            label_alert.ForeColor = mainData.GbHighWarn ? select_text_color : Color.White;

            // 3D display parameters
            if (grid != null)
            {
                grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
            }

            mainData.Save(Path.Combine(exe_path, "Setting.xml"));
        }
        #endregion

        #region 教程
        private void panel_but_tutorials_MouseEnter(object sender, EventArgs e)
        {
            panel_but_tutorials.BackgroundImage = Properties.Resources.Tutorials_but;
        }

        private void panel_but_tutorials_MouseLeave(object sender, EventArgs e)
        {
            panel_but_tutorials.BackgroundImage = Properties.Resources.Tutorials;
        }

        /// <summary>
        /// Opens Help\&lt;language&gt;\Tutorial.pdf, like help_Click; a missing file opens nothing.
        /// </summary>
        private void panel_but_tutorials_Click(object sender, EventArgs e)
        {
            string lang = "".Equals(mainData.Language1) ? "zh" : mainData.Language1;
            string text = exe_path + "\\Help\\" + lang + "\\Tutorial.pdf";
            if (File.Exists(text))
            {
                OpenFile(text);
            }
        }
        #endregion
        #endregion
    }
}
