using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Thermalanalyzer
{
    /// <summary>
    /// Palettes and the temperature window on the lut bar, fixed range, box inspection, hottest
    /// point, the high-temperature alarm, the work modes with their tool groups, and the 3D view.
    /// </summary>
    public partial class PCBForm : Form
    {
        #region 拖动状态
        private bool lut_drag = false;                  // a lut marker or the bar is being dragged
        private int lut_drag_grab;                      // press position inside the marker
        private int lut_drag_y;                         // press position on the bar, myPanel_fill px
        private int lut_drag_raw_max, lut_drag_raw_min; // fixed mode: raw window at the press
        private float lut_drag_w_max, lut_drag_w_min;   // live mode: fractions at the press
        #endregion

        #region 报警 / 折叠 / 3D 状态
        private bool is_warning = false;                // alarm sound and frame are on
        private System.Media.SoundPlayer warningPlayer;
        private Color warning_back_color;               // panel_fill_five before the red frame
        private Dictionary<Control, int> fold_heights = new Dictionary<Control, int>(); // unfolded height of a folded section
        private Image fold_image;                       // panel_Unfold turned for a folded section
        private bool is_3d_color = false;               // 3D grid shown flat by colour (else altitude)
        private GridHeightEffect grid_height_effect = new GridHeightEffect();

        /// <summary>
        /// Scales the heights of the element it is added to: 1 = relief (altitude), 0 = flat.
        /// </summary>
        private class GridHeightEffect : SharpGL.SceneGraph.Effects.Effect
        {
            public float ScaleY = 1;

            public override void Push(SharpGL.OpenGL gl, SharpGL.SceneGraph.Core.SceneElement parentElement)
            {
                gl.PushMatrix();
                gl.Scale(1, ScaleY, 1);
            }

            public override void Pop(SharpGL.OpenGL gl, SharpGL.SceneGraph.Core.SceneElement parentElement)
            {
                gl.PopMatrix();
            }
        }
        #endregion

        #region 调色板
        private void panel_lut_1_Click(object sender, EventArgs e)
        {
            SelectPalette(1);
        }

        private void panel_lut_2_Click(object sender, EventArgs e)
        {
            SelectPalette(2);
        }

        private void panel_lut_3_Click(object sender, EventArgs e)
        {
            SelectPalette(3);
        }

        private void panel_lut_4_Click(object sender, EventArgs e)
        {
            SelectPalette(4);
        }

        private void panel_lut_5_Click(object sender, EventArgs e)
        {
            SelectPalette(5);
        }

        /// <summary>
        /// Palette n into bgr_pixels and the bar (SetPalette); outside fixed mode the bands take the
        /// palette's end colours, as Update_fixed_temp gives them.
        /// </summary>
        private void SelectPalette(int n)
        {
            SetPalette(n);
            if (!is_fixed_temp_w)
            {
                myPanel_lut_bottom.BackColor = Color.FromArgb((int)bgr_pixels[0].r, (int)bgr_pixels[0].g, (int)bgr_pixels[0].b);
                myPanel_lut_top.BackColor = Color.FromArgb((int)bgr_pixels[255].r, (int)bgr_pixels[255].g, (int)bgr_pixels[255].b);
            }
            // The grid holds bgr_pixels itself; recomputing takes the new colours at once.
            UpdateGridPar();
        }

        /// <summary>In the 3D mode, re-applies the grid parameters as the Up/Down keys do.</summary>
        private void UpdateGridPar()
        {
            if (m_fun_model == FUN_MODEL.heat_3d && grid != null)
            {
                grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
            }
        }
        #endregion

        #region 温宽拖动
        private void panel_lut_min_but_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lut_drag = true;
                lut_drag_grab = e.Y;
            }
        }

        /// <summary>
        /// Mouse form of Up/Down: the lower marker's top edge is the window's lower edge, and the
        /// height of the bottom band below it sets the minimum.
        /// </summary>
        private void panel_lut_min_but_MouseMove(object sender, MouseEventArgs e)
        {
            if (!lut_drag)
            {
                return;
            }
            int y = panel_lut_bottom.Top + e.Y - lut_drag_grab;
            SetLutBottom(myPanel_fill.Height + panel_lut_top.Height - y);
        }

        private void panel_lut_min_but_MouseUp(object sender, MouseEventArgs e)
        {
            lut_drag = false;
        }

        private void panel_lut_max_but_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lut_drag = true;
                lut_drag_grab = e.Y;
            }
        }

        /// <summary>The upper marker's top is the height of the top band, which sets the maximum.</summary>
        private void panel_lut_max_but_MouseMove(object sender, MouseEventArgs e)
        {
            if (!lut_drag)
            {
                return;
            }
            SetLutTop(panel_lut_top.Top + e.Y - lut_drag_grab);
        }

        private void panel_lut_max_but_MouseUp(object sender, MouseEventArgs e)
        {
            lut_drag = false;
        }

        /// <summary>
        /// Sets the bottom band to h px. A minimum that would pass the maximum is refused and nothing
        /// changes, as with the Up key.
        /// </summary>
        private void SetLutBottom(int h)
        {
            if (h < 0)
            {
                h = 0;
            }
            if (h > myPanel_fill.Height)
            {
                h = myPanel_fill.Height;
            }
            if (is_fixed_temp_w)
            {
                // Height -> raw inside the fixed range, the inverse of the key handlers' formula.
                int raw = fixedStartRaw + (int)(h * 1.0f / myPanel_fill.Height * fixedLen);
                if (raw > raw_temp_max)
                {
                    return;
                }
                float t = 0;
                UVCManage.DevGetTempTable(raw, out t);
                if (h <= 0)
                {
                    raw = fixedStartRaw;
                    t = mainData.Fixed_temp_min;
                }
                raw_temp_min = raw;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                label_lut_adjust_min.Text = ShowTemp(t);
            }
            else
            {
                float w = h * 1.0f / myPanel_fill.Height;
                if (w + temp_width_max > 1)
                {
                    return;
                }
                temp_width_min = w;
                UpdateGridPar();
            }
            myPanel_lut_bottom.Height = h;
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - h + panel_lut_top.Height);
        }

        /// <summary>Sets the top band to h px; a maximum that would pass the minimum is refused.</summary>
        private void SetLutTop(int h)
        {
            if (h < 0)
            {
                h = 0;
            }
            if (h > myPanel_fill.Height)
            {
                h = myPanel_fill.Height;
            }
            if (is_fixed_temp_w)
            {
                int raw = fixedEndRaw - (int)(h * 1.0f / myPanel_fill.Height * fixedLen);
                if (raw < raw_temp_min)
                {
                    return;
                }
                float t = 0;
                UVCManage.DevGetTempTable(raw, out t);
                if (h <= 0)
                {
                    raw = fixedEndRaw;
                    t = mainData.Fixed_temp_max;
                }
                raw_temp_max = raw;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                label_lut_adjust_max.Text = ShowTemp(t);
            }
            else
            {
                float w = h * 1.0f / myPanel_fill.Height;
                if (temp_width_min + w > 1)
                {
                    return;
                }
                temp_width_max = w;
                UpdateGridPar();
            }
            myPanel_lut_top.Height = h;
            panel_lut_top.Location = new Point(10, h);
        }

        private void pictureBox_lut_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            lut_drag = true;
            lut_drag_y = pictureBox_lut.Top + e.Y;
            lut_drag_raw_max = raw_temp_max;
            lut_drag_raw_min = raw_temp_min;
            lut_drag_w_max = temp_width_max;
            lut_drag_w_min = temp_width_min;
        }

        /// <summary>
        /// Mouse form of Ctrl+Up / Ctrl+Down: the whole window follows the mouse at constant width and
        /// stops at either end of the bar.
        /// </summary>
        private void pictureBox_lut_MouseMove(object sender, MouseEventArgs e)
        {
            if (!lut_drag)
            {
                return;
            }
            // Downwards (positive) lowers the window.
            int d = pictureBox_lut.Top + e.Y - lut_drag_y;
            int top, bottom;
            if (is_fixed_temp_w)
            {
                int raw = (int)(d * 1.0f / myPanel_fill.Height * fixedLen);
                if (raw > lut_drag_raw_min - fixedStartRaw)
                {
                    raw = lut_drag_raw_min - fixedStartRaw;
                }
                if (raw < lut_drag_raw_max - fixedEndRaw)
                {
                    raw = lut_drag_raw_max - fixedEndRaw;
                }
                raw_temp_max = lut_drag_raw_max - raw;
                raw_temp_min = lut_drag_raw_min - raw;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                float t_max = 0, t_min = 0;
                UVCManage.DevGetTempTable(raw_temp_max, out t_max);
                UVCManage.DevGetTempTable(raw_temp_min, out t_min);
                label_lut_adjust_max.Text = ShowTemp(t_max);
                label_lut_adjust_min.Text = ShowTemp(t_min);
                top = (int)(((fixedEndRaw - raw_temp_max) * 1.0f / fixedLen) * myPanel_fill.Height);
                bottom = (int)(((raw_temp_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
            }
            else
            {
                float x = d * 1.0f / myPanel_fill.Height;
                if (x > lut_drag_w_min)
                {
                    x = lut_drag_w_min;
                }
                if (x < -lut_drag_w_max)
                {
                    x = -lut_drag_w_max;
                }
                temp_width_max = lut_drag_w_max + x;
                temp_width_min = lut_drag_w_min - x;
                top = (int)(temp_width_max * myPanel_fill.Height);
                bottom = (int)(temp_width_min * myPanel_fill.Height);
                UpdateGridPar();
            }
            myPanel_lut_top.Height = top;
            panel_lut_top.Location = new Point(10, top);
            myPanel_lut_bottom.Height = bottom;
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - bottom + panel_lut_top.Height);
        }

        private void pictureBox_lut_MouseUp(object sender, MouseEventArgs e)
        {
            lut_drag = false;
        }

        /// <summary>
        /// A click beside the bar resets the window to the whole range: the fixed range in fixed
        /// mode, the frame's range otherwise.
        /// </summary>
        private void panel_right_bottom_Click(object sender, EventArgs e)
        {
            if (is_fixed_temp_w)
            {
                raw_temp_max = fixedEndRaw;
                raw_temp_min = fixedStartRaw;
                datalen_par_adjust = fixedLen;
                label_lut_adjust_max.Text = ShowTemp(mainData.Fixed_temp_max);
                label_lut_adjust_min.Text = ShowTemp(mainData.Fixed_temp_min);
            }
            else
            {
                temp_width_min = 0;
                temp_width_max = 0;
                UpdateGridPar();
            }
            myPanel_lut_top.Height = 0;
            myPanel_lut_bottom.Height = 0;
            panel_lut_top.Location = new Point(10, 0);
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height + panel_lut_top.Height);
        }
        #endregion

        #region 短温宽
        /// <summary>Space was released: keyTimer was no longer re-armed by repeats.</summary>
        private void keyTimer_Tick(object sender, EventArgs e)
        {
            keyTimer.Stop();
            short_temp_width = false;
            short_temp_width_key = false;
            this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover;
        }

        /// <summary>Press-and-hold form of Space.</summary>
        private void panel_but_update_t_p_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover_but;
                short_temp_width = true;
            }
        }

        private void panel_but_update_t_p_MouseUp(object sender, MouseEventArgs e)
        {
            this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover;
            short_temp_width = false;
        }
        #endregion

        #region 图像工具
        /// <summary>Same as the H key.</summary>
        private void panel_but_fast_Click(object sender, EventArgs e)
        {
            if (panel_tool_temp_w.Visible)
            {
                Update_fixed_temp(is_fixed_temp_w);
            }
        }

        /// <summary>Same as the R key.</summary>
        private void panel_but_box_Click(object sender, EventArgs e)
        {
            if (panel_but_box_censor.Visible)
            {
                UpdateBoxInquiry(is_exact_censor);
            }
        }

        /// <summary>
        /// Like Update_fixed_temp, the argument is the current state and the method switches it.
        /// </summary>
        private void UpdateBoxInquiry(bool current)
        {
            is_exact_censor = !current;
            if (is_exact_censor)
            {
                label_box_Inquire.ForeColor = select_text_color;
            }
            else
            {
                label_box_Inquire.ForeColor = Color.White;
            }
        }

        /// <summary>Shows or hides the hottest-point marker and the per-shape maxima.</summary>
        private void label_but_height_temp_Click(object sender, EventArgs e)
        {
            is_show_height_temp = !is_show_height_temp;
            if (is_show_height_temp)
            {
                label_height_temp.ForeColor = select_text_color;
            }
            else
            {
                label_height_temp.ForeColor = Color.White;
            }
        }
        #endregion

        #region 高温报警
        /// <summary>
        /// Switches the high-temperature alarm. Switching on takes the limit from num_alarm_val (in
        /// the display unit); a value that does not read as a number keeps the last limit, which is
        /// written back into the box.
        /// </summary>
        private void label_but_Alert_Click(object sender, EventArgs e)
        {
            label_alert_unit.Text = tempUnitStr;
            if (mainData.GbHighWarn)
            {
                mainData.GbHighWarn = false;
                label_alert.ForeColor = Color.White;
                return;
            }
            ReadAlarmValue();
            mainData.GbHighWarn = true;
            label_alert.ForeColor = select_text_color;
        }

        /// <summary>Stores num_alarm_val as GfHighWarnTemp (°C), or shows the stored limit.</summary>
        private void ReadAlarmValue()
        {
            float v;
            if (float.TryParse(num_alarm_val.Text, out v))
            {
                if (mainData.TempUnit == 1)
                {
                    mainData.GfHighWarnTemp = v;
                }
                else
                {
                    mainData.GfHighWarnTemp = UnitConversion(2, v);
                }
            }
            else
            {
                num_alarm_val.Text = ShowTemp(mainData.GfHighWarnTemp);
            }
        }

        /// <summary>
        /// Only digits, one decimal point, a leading minus and editing keys reach the box; Enter
        /// takes the value while the alarm is on.
        /// </summary>
        private void num_alarm_val_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (mainData.GbHighWarn)
                {
                    ReadAlarmValue();
                }
                e.Handled = true;
            }
            else if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                e.Handled = num_alarm_val.Text.Contains(".");
            }
            else if (e.KeyChar == '-')
            {
                e.Handled = num_alarm_val.SelectionStart != 0 || num_alarm_val.Text.Contains("-");
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Called every frame in alarm (from the device thread): starts the looping sound and the red
        /// frame around the display once, and keeps them running.
        /// </summary>
        private void MakeWarnings()
        {
            if (is_warning)
            {
                return;
            }
            is_warning = true;
            warningPlayer = loadWarningSound("03-Falling.wav");
            if (warningPlayer != null)
            {
                warningPlayer.PlayLooping();
            }
            ShowWarningFrame(true);
        }

        /// <summary>Called every frame out of alarm: stops the sound and the frame once.</summary>
        private void TryCancelWarning()
        {
            if (!is_warning)
            {
                return;
            }
            is_warning = false;
            if (warningPlayer != null)
            {
                warningPlayer.Stop();
                warningPlayer.Dispose();
                warningPlayer = null;
            }
            ShowWarningFrame(false);
        }

        /// <summary>A 4 px red frame around the display area (picture and 3D view alike).</summary>
        private void ShowWarningFrame(bool show)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => ShowWarningFrame(show)));
                return;
            }
            if (show)
            {
                warning_back_color = panel_fill_five.BackColor;
                panel_fill_five.BackColor = Color.Red;
                panel_fill_five.Padding = new Padding(4);
            }
            else
            {
                panel_fill_five.Padding = new Padding(0);
                panel_fill_five.BackColor = warning_back_color;
            }
        }
        #endregion

        #region 模式
        private void label_expert_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.Ordinary, label_expert);
        }

        private void label_compared_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.Compared, label_compared);
        }

        private void label_pcb_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.Leakage, label_pcb);
        }

        private void label_3d_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.heat_3d, label_3d);
        }

        /// <summary>
        /// Sets the work mode, moves the underline under its label and shows its tool groups. Leakage
        /// keeps its circuit state (UpdateCircuitStatus; circuit 1 is the 3D view). The 3D mode
        /// shows what circuit 1 shows plus the 3D tools; expert adds the analysis tools.
        /// </summary>
        private void SwitchFunModel(FUN_MODEL model, Label label)
        {
            if (m_fun_model == model)
            {
                return;
            }
            m_fun_model = model;
            panel_mode_select.Location = new Point(label.Left, panel_mode_select.Top);
            panel_mode_select.Width = label.Width;

            panel_tool_mode.Visible = model == FUN_MODEL.Leakage || model == FUN_MODEL.heat_3d;
            panel_mode_2d.Visible = model == FUN_MODEL.Leakage;
            panel_mode_3d.Visible = model == FUN_MODEL.heat_3d;
            // The box inspection acts only on Leakage rectangles (DrawShapeAll).
            panel_but_box_censor.Visible = model == FUN_MODEL.Leakage;
            if (model == FUN_MODEL.Leakage)
            {
                is_show_3d = circuit_status == 1;
                UpdateCircuitStatus(circuit_status);
            }
            else
            {
                is_show_3d = model == FUN_MODEL.heat_3d;
                panel_tool_measure.Visible = !is_show_3d;
                panel_tool_img_lut.Visible = !is_show_3d;
                panel_tool_temp_w.Visible = !is_show_3d;
                panel_but_height_temp.Visible = !is_show_3d;
                panel_tool_prompt.Visible = true;
                panel_tool_analysis.Visible = model == FUN_MODEL.Ordinary;
                panel_but_spin.Enabled = !is_show_3d;
                panel_but_label.Enabled = !is_show_3d;
            }
            SwitchVision(is_show_3d);
        }

        /// <summary>Shows the 3D view and its tools, or the picture.</summary>
        private void SwitchVision(bool show3d)
        {
            if (show3d)
            {
                myTabControl_display.SelectedTab = tabPage_3d;
            }
            else
            {
                myTabControl_display.SelectedTab = tabPage_pic;
            }
            panel_tool_3d.Visible = show3d;
        }
        #endregion

        #region 工具组折叠
        private void panel_3d_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_3d, panel_tool_3d_but);
        }

        private void panel_tool_img_lut_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_img_lut, panel_tool_img_lut_but);
        }

        private void panel_tool_prompt_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_prompt, panel_tool_prompt_but);
        }

        private void panel_tool_analysis_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_analysis, panel_tool_analysis_but);
        }

        private void panel_tool_measure_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_measure, panel_tool_measure_but);
        }

        private void panel_tool_mode_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_mode, panel_tool_mode_but);
        }

        /// <summary>
        /// Folds a tool group down to its header (the fold button's parent) or unfolds it to the
        /// height it had.
        /// </summary>
        private void FoldToolPanel(Panel section, Panel button)
        {
            int full;
            if (fold_heights.TryGetValue(section, out full))
            {
                fold_heights.Remove(section);
                section.Height = full;
                button.BackgroundImage = Properties.Resources.panel_Unfold;
            }
            else
            {
                fold_heights[section] = section.Height;
                section.Height = button.Parent.Height;
                if (fold_image == null)
                {
                    fold_image = Properties.Resources.panel_Unfold;
                    fold_image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                button.BackgroundImage = fold_image;
            }
        }

        /// <summary>Panel_tool_view changed height (a group shown, hidden or folded).</summary>
        private void myPanel_tool_view_Resize(object sender, EventArgs e)
        {
            d_ScrollBar1.UpdateBar();
        }
        #endregion

        #region 3D
        /// <summary>
        /// Hands a frame and its range to the grid while the 3D view is shown. The grid locks its own
        /// data against the control's render timer.
        /// </summary>
        private void UpdateGL3D(short[] raws, float maxTemp, float minTemp)
        {
            if (grid == null || !is_show_3d || raws == null)
            {
                return;
            }
            grid.Update(raws, maxTemp, minTemp);
        }

        /// <summary>"Color Changes": the grid lies flat and shows the temperature by colour only.</summary>
        private void button_3d_color_Click(object sender, EventArgs e)
        {
            is_3d_color = true;
            Update3DShape();
        }

        /// <summary>"Morphological Change" (the default): the grid is a relief of the temperature.</summary>
        private void button_3d_shape_Click(object sender, EventArgs e)
        {
            is_3d_color = false;
            Update3DShape();
        }

        private void Update3DShape()
        {
            if (is_3d_color)
            {
                grid_height_effect.ScaleY = 0;
                label_color.ForeColor = select_text_color;
                label_altitude.ForeColor = Color.White;
            }
            else
            {
                grid_height_effect.ScaleY = 1;
                label_color.ForeColor = Color.White;
                label_altitude.ForeColor = select_text_color;
            }
            if (grid != null && !grid.Effects.Contains(grid_height_effect))
            {
                grid.AddEffect(grid_height_effect);
            }
        }
        #endregion
    }
}
