/*
 * Handles the button and panel events of the PCB form, plus the thumbnail, video-frame, directory
 * and file-export helpers they use. The three circuit-mode panels share one flow: each sets
 * is_show_3d, the fixed-temperature mode and circuit_status, then calls UpdateCircuitStatus to
 * restyle the toolbar. The arrow and line buttons cancel every current selection and end any
 * drawing in progress before arming a new cursor_code for pictureBox_display. Several handlers
 * read shared form state, such as is_open, circuit_status, m_fun_model and the shape and arrow
 * arrays, so they depend on the order in which other handlers change it. SaveRallefenJPEG packs
 * the current frame and its settings into one unmanaged buffer for the native writer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Accord.Video.FFMPEG;
using CodingString;
using MyControlLibrary;
using SharpGL;
using SharpGL.SceneGraph.Assets;
using Thermalanalyzer.Properties;

namespace Thermalanalyzer
{
	public partial class PCBForm : Form
	{
		/// <summary>
		/// Switches to circuit mode 3 with the 2D view and the temperature range not fixed.
		/// Clicking the mode that is already active does nothing.
		/// </summary>
		private void panel_max_dl_Click(object sender, EventArgs e)
		{
			if (circuit_status != 3)
			{
				is_show_3d = false;
				SwitchVision(is_show_3d);
				Update_fixed_temp(is_fixed: false);
				circuit_status = 3;
				UpdateCircuitStatus(circuit_status);
			}
		}

		/// <summary>
		/// Mode 2 is the only mode that fixes the temperature range. It also uses the 2D view.
		/// </summary>
		private void panel_medium_dl_Click(object sender, EventArgs e)
		{
			if (circuit_status != 2)
			{
				is_show_3d = false;
				SwitchVision(is_show_3d);
				Update_fixed_temp(is_fixed: true);
				circuit_status = 2;
				UpdateCircuitStatus(circuit_status);
			}
		}

		/// <summary>
		/// Mode 1 is the only mode that shows the 3D view. Unlike the other two modes, it calls
		/// Update_fixed_temp before SwitchVision.
		/// </summary>
		private void panel_min_dl_Click(object sender, EventArgs e)
		{
			if (circuit_status != 1)
			{
				Update_fixed_temp(is_fixed: false);
				is_show_3d = true;
				SwitchVision(is_show_3d);
				circuit_status = 1;
				UpdateCircuitStatus(circuit_status);
			}
		}

		/// <summary>
		/// Restyles the toolbar for the given mode. Any index other than 1, 2 or 3 changes nothing.
		/// Case 1 leaves panel_tool_temp_w as it was.
		/// </summary>
		private void UpdateCircuitStatus(int index)
		{
			switch (index)
			{
			case 1:
				panel_but_height_temp.Visible = false;
				panel_tool_analysis.Visible = false;
				panel_img_min.BackgroundImage = Properties.Resources.radio_select;
				panel_img_medium.BackgroundImage = Properties.Resources.radio;
				panel_img_max.BackgroundImage = Properties.Resources.radio;
				label_min.ForeColor = select_text_color;
				label_medium.ForeColor = Color.White;
				label_max.ForeColor = Color.White;
				panel_tool_measure.Visible = false;
				panel_tool_prompt.Visible = true;
				panel_tool_img_lut.Visible = false;
				// Spin and label buttons are disabled only in mode 1, the 3D mode.
				panel_but_spin.Enabled = false;
				panel_but_label.Enabled = false;
				break;
			case 2:
				panel_but_height_temp.Visible = true;
				panel_tool_analysis.Visible = false;
				panel_img_min.BackgroundImage = Properties.Resources.radio;
				panel_img_medium.BackgroundImage = Properties.Resources.radio_select;
				panel_img_max.BackgroundImage = Properties.Resources.radio;
				label_min.ForeColor = Color.White;
				label_medium.ForeColor = select_text_color;
				label_max.ForeColor = Color.White;
				panel_tool_measure.Visible = true;
				panel_tool_prompt.Visible = true;
				panel_tool_img_lut.Visible = true;
				panel_tool_temp_w.Visible = false;
				panel_but_spin.Enabled = true;
				panel_but_label.Enabled = true;
				break;
			case 3:
				panel_but_height_temp.Visible = true;
				panel_tool_analysis.Visible = false;
				panel_img_min.BackgroundImage = Properties.Resources.radio;
				panel_img_medium.BackgroundImage = Properties.Resources.radio;
				panel_img_max.BackgroundImage = Properties.Resources.radio_select;
				label_min.ForeColor = Color.White;
				label_medium.ForeColor = Color.White;
				label_max.ForeColor = select_text_color;
				panel_tool_measure.Visible = true;
				panel_tool_prompt.Visible = true;
				panel_tool_img_lut.Visible = true;
				panel_tool_temp_w.Visible = true;
				panel_but_spin.Enabled = true;
				panel_but_label.Enabled = true;
				break;
			}
		}

		/// <summary>
		/// Arms arrow drawing. Selections are cleared and drawing is ended even when the capacity
		/// check below then returns.
		/// </summary>
		private void panel_arrow_Click(object sender, EventArgs e)
		{
			if (!is_open)
			{
				return;
			}
			shapeCancelSelect();
			labelCancelSelect();
			PointCancelSelect();
			ArrowCancelSelect();
			DrawEnd();
			m_show_point_len = 0;
			// One slot is held back. For example, with arry_arrow_total 10, the button does
			// nothing once 9 arrows exist.
			if (arry_arrow_len >= arry_arrow_total - 1)
			{
				return;
			}
			// Resets the end point so the first mouse move does not draw from a stale arrow.
			select_arrow.end_point = new Point(0, 0);
			UpdateButImg(down_code, DOWN_CODE.Arrow);
			cursor_code = DRAW_CODE.Arrow;
			pictureBox_display.Cursor = Cursors.Cross;
			m_fancy_num_arrow = 0;
			// The label button takes the arrow image, so it shows which annotation tool is active.
			panel_but_label.BackgroundImage = Properties.Resources.arrow_but;
		}

		/// <summary>
		/// The label, spin and LUT buttons open their context menus at the cursor, and only for a
		/// left-button release.
		/// </summary>
		private void panel_but_label_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				contextMenuStrip_comment.Show(Control.MousePosition);
			}
		}

		private void panel_but_spin_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				contextMenuStrip_spin.Show(Control.MousePosition);
			}
		}

		private void panel_lut_1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				contextMenuStrip_lut.Show(Control.MousePosition);
			}
		}

		/// <summary>
		/// While recording, hover leaves the button image unchanged, so it keeps showing the
		/// recording state.
		/// </summary>
		private void panel_but_video_MouseEnter(object sender, EventArgs e)
		{
			if (!is_record)
			{
				panel_but_video.BackgroundImage = Properties.Resources.video_but_select;
			}
		}

		private void panel_but_video_MouseLeave(object sender, EventArgs e)
		{
			if (is_record)
			{
				panel_but_video.BackgroundImage = Properties.Resources.video_but;
			}
			else
			{
				panel_but_video.BackgroundImage = Properties.Resources.video;
			}
		}

		private void panel_tool_reset_MouseEnter(object sender, EventArgs e)
		{
			panel_tool_reset.BackgroundImage = Properties.Resources.reset_but;
		}

		private void panel_tool_reset_MouseLeave(object sender, EventArgs e)
		{
			panel_tool_reset.BackgroundImage = Properties.Resources.reset;
		}

		/// <summary>
		/// Arms line drawing. It is blocked when no device is open, in 3D view, or when all
		/// arry_shape_total slots are used. With a total of 10, a tenth shape blocks it.
		/// </summary>
		private void panel_but_add_line_Click(object sender, EventArgs e)
		{
			if (!is_open)
			{
				return;
			}
			if (is_show_3d || arry_shape_len > arry_shape_total - 1)
			{
				return;
			}
			// While the plan chart is shown and saving CSV, adding a line is refused. The chart
			// loses TopMost so the message box is not hidden behind it, and gets it back after OK.
			if (is_planShow && is_saveCSV)
			{
				if (planChartForm.myTopMost)
				{
					planChartForm.TopMost = false;
				}
				if (MessageBoxEx.Show(this, resourceManager.GetString("TaskMsg"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK && planChartForm != null && planChartForm.myTopMost)
				{
					planChartForm.TopMost = true;
				}
				pictureBox_display.Cursor = Cursors.Default;
				return;
			}
			shapeCancelSelect();
			labelCancelSelect();
			PointCancelSelect();
			ArrowCancelSelect();
			DrawEnd();
			m_show_point_len = 0;
			// Checked again after the cancels, because DrawEnd and the cancel calls may change the
			// shape count or the view.
			if (is_show_3d || arry_shape_len > arry_shape_total - 1)
			{
				return;
			}
			UpdateButImg(down_code, DOWN_CODE.Line);
			// M_fun_code becomes 1 only in the ordinary function model, and 0 in every other
			// model.
			if (m_fun_model == FUN_MODEL.Ordinary)
			{
				M_fun_code = 1;
			}
			else
			{
				M_fun_code = 0;
			}
			cursor_code = DRAW_CODE.lines;
			pictureBox_display.Cursor = curLine;
		}

		private void pictureBox_image_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, pictureBox_image.ClientRectangle, select_text_color, 1, ButtonBorderStyle.Solid, select_text_color, 1, ButtonBorderStyle.Solid, select_text_color, 1, ButtonBorderStyle.Solid, select_text_color, 1, ButtonBorderStyle.Solid);
		}

		private void pictureBox_video_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, pictureBox_video.ClientRectangle, select_text_color, 1, ButtonBorderStyle.Solid, select_text_color, 1, ButtonBorderStyle.Solid, select_text_color, 1, ButtonBorderStyle.Solid, select_text_color, 1, ButtonBorderStyle.Solid);
		}

		private void panel_but_pic_MouseDown(object sender, MouseEventArgs e)
		{
			// In heat_3d mode, or in Leakage mode with circuit mode 1, the picture button keeps
			// its current image while pressed.
			if (m_fun_model != FUN_MODEL.heat_3d && (m_fun_model != FUN_MODEL.Leakage || circuit_status != 1))
			{
				panel_but_pic.BackgroundImage = Properties.Resources.pic;
			}
		}

		private void panel_but_pic_MouseUp(object sender, MouseEventArgs e)
		{
			if (m_fun_model != FUN_MODEL.heat_3d && (m_fun_model != FUN_MODEL.Leakage || circuit_status != 1))
			{
				panel_but_pic.BackgroundImage = Properties.Resources.pic_but;
			}
		}

		private void panel_tool_reset_MouseDown(object sender, MouseEventArgs e)
		{
			panel_tool_reset.BackgroundImage = Properties.Resources.reset;
		}

		private void panel_tool_reset_MouseUp(object sender, MouseEventArgs e)
		{
			panel_tool_reset.BackgroundImage = Properties.Resources.reset_but;
		}

		private void panel_but_tutorials_MouseDown(object sender, MouseEventArgs e)
		{
			panel_but_tutorials.BackgroundImage = Properties.Resources.Tutorials;
		}

		private void panel_but_tutorials_MouseUp(object sender, MouseEventArgs e)
		{
			panel_but_tutorials.BackgroundImage = Properties.Resources.Tutorials_but;
		}

		/// <summary>
		/// DrawBorder takes colour, width and style for the left, top, right and bottom edges in
		/// that order. Every edge but the top has width 0, so only a 2-pixel top line is drawn.
		/// </summary>
		private void panel8_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, panel8.ClientRectangle, Color.FromArgb(7, 17, 50), 0, ButtonBorderStyle.Solid, Color.FromArgb(7, 17, 50), 2, ButtonBorderStyle.Solid, Color.LightSeaGreen, 0, ButtonBorderStyle.Solid, Color.FromArgb(4, 250, 244), 0, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// The same top-only border, 3 pixels wide, is used by panel4, panel7, panel35 and panel19.
		/// </summary>
		private void panel4_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, panel4.ClientRectangle, Color.FromArgb(7, 17, 50), 0, ButtonBorderStyle.Solid, Color.FromArgb(7, 17, 50), 3, ButtonBorderStyle.Solid, Color.LightSeaGreen, 0, ButtonBorderStyle.Solid, Color.FromArgb(4, 250, 244), 0, ButtonBorderStyle.Solid);
		}

		private void panel7_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, panel7.ClientRectangle, Color.FromArgb(7, 17, 50), 0, ButtonBorderStyle.Solid, Color.FromArgb(7, 17, 50), 3, ButtonBorderStyle.Solid, Color.LightSeaGreen, 0, ButtonBorderStyle.Solid, Color.FromArgb(4, 250, 244), 0, ButtonBorderStyle.Solid);
		}

		private void panel35_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, panel35.ClientRectangle, Color.FromArgb(7, 17, 50), 0, ButtonBorderStyle.Solid, Color.FromArgb(7, 17, 50), 3, ButtonBorderStyle.Solid, Color.LightSeaGreen, 0, ButtonBorderStyle.Solid, Color.FromArgb(4, 250, 244), 0, ButtonBorderStyle.Solid);
		}

		private void panel19_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, panel19.ClientRectangle, Color.FromArgb(7, 17, 50), 0, ButtonBorderStyle.Solid, Color.FromArgb(7, 17, 50), 3, ButtonBorderStyle.Solid, Color.LightSeaGreen, 0, ButtonBorderStyle.Solid, Color.FromArgb(4, 250, 244), 0, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// Shared by every help icon through sender. Pressing or leaving shows the plain image, and
		/// hovering or releasing shows the highlighted one.
		/// </summary>
		private void help_Down(object sender, MouseEventArgs e)
		{
			((Panel)sender).BackgroundImage = Properties.Resources.doubt;
		}

		private void help_Enter(object sender, EventArgs e)
		{
			((Panel)sender).BackgroundImage = Properties.Resources.doubt_but;
		}

		private void help_leave(object sender, EventArgs e)
		{
			((Panel)sender).BackgroundImage = Properties.Resources.doubt;
		}

		private void help_up(object sender, MouseEventArgs e)
		{
			((Panel)sender).BackgroundImage = Properties.Resources.doubt_but;
		}

		/// <summary>
		/// Opens the help PDF for the first Label among the icon's siblings. The label's Tag is the
		/// file name, giving a path such as Help\zh\&lt;Tag&gt;.pdf under exe_path. If no sibling
		/// is a Label, nothing happens.
		/// </summary>
		private void help_Click(object sender, EventArgs e)
		{
			foreach (Control item in ((Panel)sender).Parent.Controls)
			{
				if (!(item is Label))
				{
					continue;
				}
				// An empty language setting is saved back as "zh", so later lookups use it too.
				if ("".Equals(mainData.Language1))
				{
					mainData.Language1 = "zh";
				}
				string pdfPath = exe_path + "\\Help\\";
				pdfPath = pdfPath + mainData.Language1 + "\\" + item.Tag.ToString() + ".pdf";
				if (File.Exists(pdfPath))
				{
					OpenFile(pdfPath);
				}
				// Stops after the first label whether or not its PDF exists. A missing file is
				// skipped without any message.
				break;
			}
		}

		private void panel_but_email_MouseEnter(object sender, EventArgs e)
		{
			panel_but_email.BackgroundImage = Properties.Resources.email_but;
		}

		private void panel_but_email_MouseLeave(object sender, EventArgs e)
		{
			panel_but_email.BackgroundImage = Properties.Resources.email;
		}

		/// <summary>
		/// Reads the encrypted Mail entry from the logo config, decrypts it with encryptKey and,
		/// when the result is non-empty, lets the shell open a mailto address.
		/// </summary>
		private void panel_but_email_Click(object sender, EventArgs e)
		{
			string text = Crypt.DecryptDES(ReadInitFileString(m_configLogo, "Mail"), encryptKey);
			if (!"".Equals(text))
			{
				Process.Start("mailto:" + text);
			}
		}

		/// <summary>
		/// Reads the IR version into a 16-byte unmanaged buffer, copies it out and frees it before
		/// decoding. Unused trailing bytes are zero and stay in the string as NUL characters.
		/// </summary>
		private void label_hj_temp_Click(object sender, EventArgs e)
		{
			IntPtr versionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(byte)) * 16);
			UVCManage.GetIrVersion(ref versionPtr, 16);
			byte[] versionBytes = new byte[16];
			Marshal.Copy(versionPtr, versionBytes, 0, 16);
			Marshal.FreeHGlobal(versionPtr);
			string version = Encoding.UTF8.GetString(versionBytes);
			for (int i = 0; i < 16; i++)
			{
				Console.WriteLine(i + "==========" + versionBytes[i]);
			}
			label_hj_temp.Text = version;
		}

		/// <summary>
		/// Keeps a single plan chart window: the first click creates it, hooks its close and
		/// transfer events, starts planTimeTimer and sets is_planShow; later clicks only focus it.
		/// </summary>
		private void toolStripMenuItem_analysis_Click(object sender, EventArgs e)
		{
			if (planChartForm == null)
			{
				planChartForm = new PlanChartForm(shape_flag, settData, arry_shape, arry_shape_len);
				planChartForm.MyClosePlanChart += ToPlanCloseChart;
				planChartForm.MyTransferPlan += ToPlanTransfer;
				planTimeTimer.Start();
				is_planShow = true;
				planChartForm.Show();
			}
			else
			{
				planChartForm.Focus();
			}
		}

		/// <summary>
		/// Applies localized resources to the strip, then recurses through each ToolStripMenuItem
		/// via the menu-item overload. Other item types, such as separators, are skipped.
		/// </summary>
		public static void AppLang(ContextMenuStrip item, ComponentResourceManager resources)
		{
			if (item != null)
			{
				resources.ApplyResources(item, item.Name);
				if (item.Items.Count > 0)
				{
					for (int i = 0; i < item.Items.Count; i++)
					{
						if (item.Items[i] is ToolStripMenuItem)
						{
							AppLang((ToolStripMenuItem)item.Items[i], resources);
						}
					}
				}
			}
		}

		public bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// Draws a 640x480 image into the caller's bitmap at 40x30, a sixteenth of each side. Any
		/// other size, or a load error, disposes bmp and returns null, so the caller must not reuse
		/// bmp after a null result.
		/// </summary>
		public Bitmap Example_GetThumb(string filePath, Bitmap bmp)
		{
			try
			{
				Graphics graphics = Graphics.FromImage(bmp);
				Image image = Image.FromFile(NativePath(filePath));
				if (image.Width != 640 || image.Height != 480)
				{
					graphics.Dispose();
					bmp.Dispose();
					image.Dispose();
					return null;
				}
				graphics.DrawImage(image, new Rectangle(0, 0, 40, 30), new Rectangle(0, 0, 640, 480), GraphicsUnit.Pixel);
				image.Dispose();
				graphics.Dispose();
				return bmp;
			}
			catch (Exception)
			{
				bmp.Dispose();
				return null;
			}
		}

		/// <summary>
		/// Builds a 40x30 thumbnail from the first video frame, scaling any source size. The caller
		/// owns the returned bitmap. Any failure disposes everything and returns null.
		/// </summary>
		private Bitmap GetVideoImg(string filePath)
		{
			Bitmap bitmap = new Bitmap(40, 30, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			VideoFileReader videoFileReader = new VideoFileReader();
			Graphics graphics = null;
			try
			{
				videoFileReader.Open(filePath);
				Bitmap frame = videoFileReader.ReadVideoFrame();
				videoFileReader.Close();
				videoFileReader.Dispose();
				graphics = Graphics.FromImage(bitmap);
				graphics.DrawImage(frame, new Rectangle(0, 0, 40, 30), new Rectangle(0, 0, frame.Width, frame.Height), GraphicsUnit.Pixel);
				frame.Dispose();
				graphics.Dispose();
				return bitmap;
			}
			catch (Exception)
			{
				videoFileReader.Dispose();
				if (graphics != null)
				{
					graphics.Dispose();
				}
				bitmap.Dispose();
				return null;
			}
		}

		/// <summary>
		/// Recreates the source folder tree under saveDirPath. Only files whose names contain
		/// "UpdateTool" (case-sensitive) are moved, overwriting existing copies. Every other file
		/// stays where it is.
		/// </summary>
		public bool CopyDir(string sourceDirPath, string saveDirPath)
		{
			try
			{
				if (!Directory.Exists(saveDirPath))
				{
					Directory.CreateDirectory(saveDirPath);
				}
				string[] files = Directory.GetFiles(sourceDirPath);
				foreach (string path in files)
				{
					string destPath = saveDirPath + "/" + Path.GetFileName(path);
					if (Path.GetFileName(path).IndexOf("UpdateTool") != -1)
					{
						File.Copy(path, destPath, overwrite: true);
						File.Delete(path);
					}
				}
				string[] directories = Directory.GetDirectories(sourceDirPath);
				foreach (string subDirPath in directories)
				{
					// A failure inside a subfolder writes its error to label_version, but the
					// parent ignores the false result and goes on with the next folder.
					CopyDir(subDirPath, saveDirPath + "/" + Path.GetFileName(subDirPath));
				}
				return true;
			}
			catch (Exception ex)
			{
				label_version.Text = ex.ToString();
				Console.WriteLine(ex);
				return false;
			}
		}

		/// <summary>
		/// Packs a header and the raw IR frame into one unmanaged block and passes it to
		/// D_seveData. The structs are written in the same order their sizes are summed into
		/// headerSize, so fileHead.offset points exactly at the raw data. Reordering either
		/// sequence, or changing one without the other, shifts every later field.
		/// </summary>
		private int SaveRallefenJPEG(string filePath)
		{
			JpegExtManage.D_FILE_HEAD fileHead = default(JpegExtManage.D_FILE_HEAD);
			JpegExtManage.D_IR_DATA_PAR irDataPar = default(JpegExtManage.D_IR_DATA_PAR);
			JpegExtManage.D_CAMERA_INFO cameraInfo = default(JpegExtManage.D_CAMERA_INFO);
			JpegExtManage.D_SENSOR_INFO sensorInfo = default(JpegExtManage.D_SENSOR_INFO);
			JpegExtManage.D_LENS_INFO lensInfo = default(JpegExtManage.D_LENS_INFO);
			JpegExtManage.D_CAMERA_PAR cameraPar = default(JpegExtManage.D_CAMERA_PAR);
			JpegExtManage.D_IMAGE_INFO imageInfo = default(JpegExtManage.D_IMAGE_INFO);
			JpegExtManage.D_FUSE_INFO fuseInfo = default(JpegExtManage.D_FUSE_INFO);
			JpegExtManage.D_GPS_INFO gpsInfo = default(JpegExtManage.D_GPS_INFO);
			JpegExtManage.D_SHAPE_INFO shapeInfo = default(JpegExtManage.D_SHAPE_INFO);
			int headerSize = 0;
			fileHead.rallefenName = "dyts".ToArray();
			fileHead.version = 10001;
			// Each struct's size is added as it is filled. Its position in this sum must match its
			// write position below.
			headerSize += Marshal.SizeOf(fileHead);
			irDataPar.ir_w = (ushort)irRawDataWidth;
			irDataPar.ir_h = (ushort)irRawDataHeight;
			irDataPar.raw_max = (ushort)raws[Datalength + 4];
			irDataPar.raw_min = (ushort)raws[Datalength + 7];
			irDataPar.pointSize = 18;
			irDataPar.typeAndSize = 0;
			headerSize += Marshal.SizeOf(irDataPar);
			cameraInfo.devName = "CA10".ToArray();
			cameraInfo.devSN = "DYTCA10DJK010010".ToArray();
			cameraInfo.devFirmware = "CA10D1234567".ToArray();
			headerSize += Marshal.SizeOf(cameraInfo);
			sensorInfo.sensorName = "sensor1234567890".ToArray();
			headerSize += Marshal.SizeOf(sensorInfo);
			lensInfo.lensName = "lensName=CA10D12".ToArray();
			lensInfo.lensPn = "lensPn===CA10D12".ToArray();
			lensInfo.lensSn = "lensSn===CA10D12".ToArray();
			lensInfo.HFoV = 55.5f;
			lensInfo.VFov = 33.3f;
			lensInfo.Transm = 88.8f;
			lensInfo.FocalLength = 5;
			lensInfo.length = 8;
			lensInfo.Aperture = 77.7f;
			headerSize += Marshal.SizeOf(lensInfo);
			// Emissivity is stored as hundredths in a byte, so 0.5 becomes 50. The fraction is
			// truncated, not rounded.
			cameraPar.emissivity = (byte)(mainData.DevEmissivity * 100f);
			// Distance is split into whole metres and centimetres. For example, 3.25 stores 3 and
			// 25. Each part must fit in a byte.
			int wholeMetres = (int)mainData.DevDistance;
			cameraPar.distance = new byte[2];
			cameraPar.distance[0] = (byte)wholeMetres;
			cameraPar.distance[1] = (byte)((mainData.DevDistance - wholeMetres) * 100f);
			cameraPar.ambientTemp = mainData.DevAmbientTemp;
			cameraPar.reflexTemp = mainData.DevReflectedTemp;
			cameraPar.humidity = (byte)(mainData.DevHumidity * 100f);
			cameraPar.fix = mainData.DevRegulate;
			headerSize += Marshal.SizeOf(cameraPar);
			imageInfo.maxTemp = m_tempPoint.maxTemp;
			imageInfo.minTemp = m_tempPoint.minTemp;
			imageInfo.maxX = (ushort)m_tempPoint.max_X;
			imageInfo.maxY = (ushort)m_tempPoint.max_Y;
			imageInfo.minX = (ushort)m_tempPoint.min_X;
			imageInfo.minY = (ushort)m_tempPoint.min_Y;
			imageInfo.tempUnit = (byte)mainData.TempUnit;
			imageInfo.lutCode = 1;
			headerSize += Marshal.SizeOf(imageInfo);
			headerSize += Marshal.SizeOf(fuseInfo);
			headerSize += Marshal.SizeOf(gpsInfo);
			// These 1024 bytes sit after the GPS block and are left unwritten.
			headerSize += 1024;
			shapeInfo.pointSize = 0;
			shapeInfo.lineSize = 0;
			shapeInfo.recSize = 0;
			shapeInfo.ellipseSize = 0;
			shapeInfo.polygonSize = 0;
			headerSize += Marshal.SizeOf(shapeInfo);
			// Set before fileHead is written at the start of the buffer. The ushort limits the
			// header to under 65536 bytes.
			fileHead.offset = (ushort)headerSize;
			// Budgets two bytes per pixel for the raw frame.
			int rawDataSize = irRawDataHeight * irRawDataWidth * 2;
			IntPtr block = Marshal.AllocHGlobal(headerSize + rawDataSize);
			int writeOffset = 0;
			Marshal.StructureToPtr(fileHead, block, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(fileHead);
			Marshal.StructureToPtr(irDataPar, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(irDataPar);
			Marshal.StructureToPtr(cameraInfo, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(cameraInfo);
			Marshal.StructureToPtr(sensorInfo, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(sensorInfo);
			Marshal.StructureToPtr(lensInfo, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(lensInfo);
			Marshal.StructureToPtr(cameraPar, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(cameraPar);
			Marshal.StructureToPtr(imageInfo, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(imageInfo);
			Marshal.StructureToPtr(fuseInfo, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(fuseInfo);
			Marshal.StructureToPtr(gpsInfo, block + writeOffset, fDeleteOld: true);
			// The 1024-byte gap between the GPS and shape blocks is counted here and in headerSize;
			// both must keep the same size.
			writeOffset = writeOffset + Marshal.SizeOf(gpsInfo) + 1024;
			Marshal.StructureToPtr(shapeInfo, block + writeOffset, fDeleteOld: true);
			writeOffset += Marshal.SizeOf(shapeInfo);
			// Marshal.Copy counts elements of raws, not bytes. This width times height must fit
			// into the two-bytes-per-pixel space reserved above.
			Marshal.Copy(raws, 0, block + writeOffset, irRawDataHeight * irRawDataWidth);
			JpegExtManage.D_seveData(filePath, ref block, headerSize + rawDataSize);
			Marshal.FreeHGlobal(block);
			// Always returns 0. The native write's outcome is not checked here.
			return 0;
		}

		/// <summary>
		/// Frees the designer's components before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
