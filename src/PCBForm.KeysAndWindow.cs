/*
 * Turns key presses into drawing-tool and colour-bar actions for the thermal image form, and
 * handles its window buttons, label editor, device opening and warning sound. ProcessCmdKey is the
 * hub: it reads and updates the shared selection flags, the drawing mode and the colour-bar window
 * state. The displayed temperature window is kept in two ways. With fixed range on, it is a raw
 * span (raw_temp_min, raw_temp_max, datalen_par_adjust) placed inside fixedStartRaw..fixedEndRaw.
 * Otherwise it is the fractions temp_width_min and temp_width_max of the bar height. After each
 * change the band heights and marker positions are rebuilt from that state, and Update_fixed_temp
 * switches between the two modes.
 */
using Accord.Video;
using Accord.Video.FFMPEG;
using UVCManage;
using SharpGL.SceneGraph;
using SharpGL.SceneGraph.Raytracing;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static Thermalanalyzer.AreaForm;
using static Thermalanalyzer.PCBForm;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        /// <summary>
        /// Each handled key returns true so the form consumes it. The branches are checked in order
        /// and only the first matching key runs. A Delete that deletes something and any unlisted
        /// key fall through to base handling at the end.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While no device is open every shortcut is ignored, and base command-key handling is
            // skipped as well.
            if (is_open == false)
            {
                return false;
            }
            // While a label is being edited, all keys go to base handling. This lets letters such
            // as A, T, R, H and Space reach the editor instead of firing shortcuts.
            if (is_edit_lable)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // The selection flags are tested in a fixed order: label, point, shape, arrow. Only
            // the first one that is set is acted on. A zero selection count returns false, so the
            // key passes on unhandled.
            if (keyData == Keys.Delete)
            {
                if (is_select_lable)
                {
                    if (m_fancy_num_label == 0)
                    {
                        return false;
                    }
                    DeleteSelectLabel();
                }
                else if (is_select_point)
                {
                    if (m_fancy_num_point == 0)
                    {
                        return false;
                    }
                    DeleteSelectPoint();
                }
                else if (is_draw_select)
                {
                    if (m_selected_num == 0)
                    {
                        return false;
                    }
                    DeleteSelectShape();
                }
                else if (is_select_arrow)
                {
                    if (m_fancy_num_arrow == 0)
                    {
                        return false;
                    }
                    DeleteSelectArrow();
                }
            }
            else if (keyData == Keys.Space)
            {
                // The first Space press sets both flags, swaps the status button image and starts
                // keyTimer. Later presses while the flags stay set only restart the timer.
                if (short_temp_width == false && short_temp_width_key == false)
                {
                    this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover_but;
                    keyTimer.Start();
                    this.short_temp_width = true;
                    short_temp_width_key = true;
                }
                // Turning the timer off and back on restarts its interval, so the interval always
                // counts from the latest Space press.
                if (keyTimer.Enabled)
                {
                    keyTimer.Enabled = false;
                    keyTimer.Enabled = true;
                }
                return true;
            }
            else if (keyData == Keys.D)
            {
                // D, Left and Right are swallowed with no action, so focused controls never
                // receive them.
                return true;
            }
            else if (keyData == Keys.A)
            {
                if (is_open == false)
                {
                    return true;
                }
                // The arrow tool is not armed in 3D heat mode, or in Leakage mode while
                // circuit_status is 1.
                if (m_fun_model == FUN_MODEL.heat_3d || (m_fun_model == FUN_MODEL.Leakage && circuit_status == 1))
                {
                    return true;
                }
                // All selections are cleared and any drawing in progress is ended before the arrow
                // tool is armed. This way a later Delete or click does not act on an old
                // selection.
                shapeCancelSelect();
                labelCancelSelect();
                PointCancelSelect();
                ArrowCancelSelect();
                DrawEnd();
                m_show_point_len = 0;
                // The arrow tool stays unarmed once the arrow array is one short of full. With
                // arry_arrow_total 20, it stops at 19 arrows.
                if (arry_arrow_len >= (arry_arrow_total - 1))
                    return true;
                // Resetting end_point to (0,0) stops the new arrow from starting with the previous
                // arrow's end.
                select_arrow.end_point = new Point(0, 0);
                UpdateButImg(down_code, DOWN_CODE.Arrow);
                cursor_code = DRAW_CODE.Arrow;
                pictureBox_display.Cursor = Cursors.Cross;
                m_fancy_num_arrow = 0;
                panel_but_label.BackgroundImage = Properties.Resources.arrow_but;
                return true;
            }
            else if (keyData == Keys.T)
            {
                if (is_open == false)
                {
                    return true;
                }
                // The text tool uses the same mode gate as the arrow tool. Unlike A, it does not
                // clear selections or end a drawing first.
                if (m_fun_model == FUN_MODEL.heat_3d || (m_fun_model == FUN_MODEL.Leakage && circuit_status == 1))
                {
                    return true;
                }
                // Labels are capped the same way as arrows, at one below arry_lable_total.
                if (arry_lable_len >= (arry_lable_total - 1))
                    return true;
                UpdateButImg(down_code, DOWN_CODE.Label);
                cursor_code = DRAW_CODE.Label;
                pictureBox_display.Cursor = Cursors.IBeam;
                m_fancy_num_label = 0;
                panel_but_label.BackgroundImage = Properties.Resources.text_but;
                return true;
            }
            else if (keyData == Keys.R)
            {
                // R only works while the box-inquiry button is shown. It passes the current
                // is_exact_censor value to UpdateBoxInquiry.
                if (!panel_but_box_censor.Visible)
                    return true;
                UpdateBoxInquiry(is_exact_censor);
                return true;
            }
            else if (keyData == Keys.H)
            {
                // H only works while the fixed-range tool is visible. Update_fixed_temp receives
                // the current flag and switches to the opposite mode.
                if (!panel_tool_temp_w.Visible)
                    return true;
                Update_fixed_temp(is_fixed_temp_w);
                return true;
            }
            else if (keyData == Keys.Up)
            {
                // Up raises the lower edge of the window by one 0.2-degree step. The bottom marker
                // height is read first because the new marker position is computed from it.
                int bottom = panel_lut_bottom.Height;
                if (is_fixed_temp_w)
                {
                    float dev_temp_max = 0;
                    // The current raw ends are turned back into temperatures, so the step is
                    // applied in degrees and not in raw units.
                    UVCManage.DevGetTempTable(raw_temp_max, out dev_temp_max);
                    float dev_temp_min = 0;                               // 最新更新的温度
                    UVCManage.DevGetTempTable(raw_temp_min, out dev_temp_min);

                    int new_raw_min, raw_min, raw_unused;
                    // Only new_raw_min from the second call is used. The outs of
                    // this first call are discarded.
                    UVCManage.DevGetTempToRaw(dev_temp_max, out raw_unused, out raw_unused, 0.2f);
                    UVCManage.DevGetTempToRaw(dev_temp_min, out raw_min, out new_raw_min, 0.2f);
                    // The lower edge may never pass the upper one. With min 30.0 and max 30.1,
                    // 30.2 > 30.1, so the key does nothing.
                    if (dev_temp_min + 0.2f > dev_temp_max)
                    {
                        return true;
                    }
                    dev_temp_min = dev_temp_min + 0.2f;
                    // The second output of the min conversion becomes the new raw minimum, paired
                    // with dev_temp_min + 0.2. In this way it stands for the raw value one step
                    // up.
                    raw_temp_min = new_raw_min;
                    // datalen_par_adjust is kept equal to the raw span after every change to
                    // either end.
                    datalen_par_adjust = raw_temp_max - raw_temp_min;

                    // With TempUnit 1 the stored temperature is shown as is. Any other unit goes
                    // through UnitConversion(1, ...).
                    if (mainData.TempUnit == 1)
                    {
                        label_lut_adjust_min.Text = dev_temp_min.ToString("0.0");
                    }
                    else
                    {
                        label_lut_adjust_min.Text = UnitConversion(1, dev_temp_min).ToString("0.0");
                    }
                    // This maps a raw value to a pixel height inside the fixed range. With
                    // fixedStartRaw 1000, fixedLen 2000, new_raw_min 1500 and a 400 px fill, the height
                    // is 0.25 * 400 = 100 px.
                    myPanel_lut_bottom.Height = (int)(((new_raw_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - myPanel_lut_bottom.Height + panel_lut_top.Height);
                }
                else
                {
                    // step is one 0.2-degree step as a fraction of the live range. With maxTemp 40
                    // and minTemp 20, step = 0.2 / 20 = 0.01, so each press moves the bottom band by
                    // 1% of myPanel_fill.Height.
                    float step = (0.2f) / (m_tempPoint.maxTemp - m_tempPoint.minTemp);      // 当前每次变化幅度
                    // The move is refused if the lower fraction would pass the upper band. With
                    // temp_width_max 0.3 and step 0.01, temp_width_min can rise to 0.70 but not to
                    // 0.71.
                    if ((temp_width_min + step) > (1 - temp_width_max))
                    {
                        return true;
                    }
                    temp_width_min = (temp_width_min + step);

                    myPanel_lut_bottom.Height = (int)(temp_width_min * myPanel_fill.Height);
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - myPanel_lut_bottom.Height + bottom);
                    // In 3D mode the grid is given the current mainData settings again so the 3D
                    // view follows the change.
                    if (m_fun_model == FUN_MODEL.heat_3d)
                    {
                        grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
                    }
                }
                return true;
            }
            else if (keyData == Keys.Down)
            {
                // Down lowers the lower edge by one step. It does nothing while the bottom marker
                // panel has zero height.
                int bottom = panel_lut_bottom.Height;
                if (panel_lut_bottom.Height == 0)
                {
                    return true;
                }
                int y = 0;
                if (is_fixed_temp_w)
                {
                    float dev_temp = 0;
                    UVCManage.DevGetTempTable(raw_temp_min, out dev_temp);
                    int new_raw_min, raw_unused;
                    // Here the first output, paired with dev_temp - 0.2, becomes the new raw
                    // minimum. Fixed mode has no lower bound check at this point; the y <= 0 clamp
                    // below handles it.
                    UVCManage.DevGetTempToRaw(dev_temp - 0.2f, out new_raw_min, out raw_unused, 0.2f);
                    dev_temp = dev_temp - 0.2f;
                    raw_temp_min = new_raw_min;
                    datalen_par_adjust = raw_temp_max - raw_temp_min;
                    if (mainData.TempUnit == 1)
                    {
                        label_lut_adjust_min.Text = dev_temp.ToString("0.0");
                    }
                    else
                    {
                        label_lut_adjust_min.Text = UnitConversion(1, dev_temp).ToString("0.0");
                    }


                    // y is the pixel height of the bottom band, the new minimum's share of the
                    // fixed raw span.
                    y = (int)(((new_raw_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
                }
                else
                {
                    float step = (0.2f) / (m_tempPoint.maxTemp - m_tempPoint.minTemp);      // 当前每次变化幅度
                    // The lower fraction may not go below 0.
                    if ((temp_width_min - step) < 0)
                    {
                        return true;
                    }
                    temp_width_min = (temp_width_min - step);
                    y = (int)(temp_width_min * myPanel_fill.Height);
                    if (m_fun_model == FUN_MODEL.heat_3d)
                    {
                        grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
                    }
                }
                // At or below the bar bottom, the window snaps to the start of the fixed range.
                // The label shows Fixed_temp_min, the raw minimum becomes fixedStartRaw and the
                // band collapses. With fixedStartRaw 1000 and new_raw_min 990, y is negative, so
                // it snaps. This snap also runs in live mode.
                if (y <= 0)
                {
                    if (mainData.TempUnit == 1)
                    {
                        label_lut_adjust_min.Text = mainData.Fixed_temp_min.ToString("0.0");
                    }
                    else
                    {
                        label_lut_adjust_min.Text = UnitConversion(1, mainData.Fixed_temp_min).ToString("0.0");
                    }
                    raw_temp_min = fixedStartRaw;
                    datalen_par_adjust = raw_temp_max - raw_temp_min;
                    myPanel_lut_bottom.Height = 0;
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - myPanel_lut_bottom.Height + bottom);
                }
                else
                {
                    myPanel_lut_bottom.Height = y;
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - myPanel_lut_bottom.Height + bottom);
                }
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Up))
            {
                // Ctrl+Up shifts the whole window one step up. If the top band already has zero
                // height the window is at the top, so nothing moves.
                if (myPanel_lut_top.Height <= 0)
                {
                    return true;
                }

                int y = 0;

                int bottom = panel_lut_bottom.Height;

                if (is_fixed_temp_w)
                {
                    float dev_temp_max = 0;

                    UVCManage.DevGetTempTable(raw_temp_max, out dev_temp_max);

                    float dev_temp_min = 0;

                    UVCManage.DevGetTempTable(raw_temp_min, out dev_temp_min);

                    int new_raw_max, new_raw_min, raw_unused;
                    // Both ends take the second output of their conversion, so each moves one 0.2
                    // step up. No upper bound is checked here; a top height at or below zero is
                    // clamped further down.
                    UVCManage.DevGetTempToRaw(dev_temp_max, out raw_unused, out new_raw_max, 0.2f);
                    UVCManage.DevGetTempToRaw(dev_temp_min, out raw_unused, out new_raw_min, 0.2f);
                    dev_temp_max += 0.2f;
                    dev_temp_min += 0.2f;
                    raw_temp_max = new_raw_max;
                    raw_temp_min = new_raw_min;
                    datalen_par_adjust = raw_temp_max - raw_temp_min;
                    if (mainData.TempUnit == 1)
                    {
                        label_lut_adjust_max.Text = dev_temp_max.ToString("0.0");
                        label_lut_adjust_min.Text = dev_temp_min.ToString("0.0");
                    }
                    else
                    {
                        label_lut_adjust_max.Text = UnitConversion(1, dev_temp_max).ToString("0.0");
                        label_lut_adjust_min.Text = UnitConversion(1, dev_temp_min).ToString("0.0");
                    }
                    // y is the top band height, the gap from the new maximum to fixedEndRaw. With
                    // fixedEndRaw 3000, fixedLen 2000, new_raw_max 2800 and a 400 px fill, y = 0.1
                    // * 400 = 40.
                    y = (int)(((fixedEndRaw - new_raw_max) * 1.0f / fixedLen) * myPanel_fill.Height);
                    myPanel_lut_bottom.Height = (int)(((new_raw_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - myPanel_lut_bottom.Height + bottom);
                }
                else
                {
                    float step = (0.2f) / (m_tempPoint.maxTemp - m_tempPoint.minTemp);      // 当前每次变化幅度
                    // If the top fraction would go negative, the top band snaps to zero and the
                    // raw maximum to fixedEndRaw. It then returns early, leaving temp_width_min
                    // and the bottom band unchanged.
                    if ((temp_width_max - step) < 0)
                    {
                        raw_temp_max = fixedEndRaw;
                        datalen_par_adjust = raw_temp_max - raw_temp_min;
                        myPanel_lut_top.Height = 0;
                        panel_lut_top.Location = new Point(10, 0);
                        return true;
                    }
                    // The top fraction shrinks and the bottom fraction grows by the same step. The
                    // window moves up without changing its width.
                    temp_width_max = (temp_width_max - step);
                    temp_width_min = (temp_width_min + step);
                    y = (int)(temp_width_max * myPanel_fill.Height);

                    myPanel_lut_bottom.Height = (int)(temp_width_min * myPanel_fill.Height);
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - myPanel_lut_bottom.Height + bottom);
                    if (m_fun_model == FUN_MODEL.heat_3d)
                    {
                        grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
                    }
                }
                // Once the top band is gone, the max label shows the end of the range. In fixed
                // mode that is Fixed_temp_max; otherwise it is the live frame maximum.
                if (y <= 0)
                {
                    if (mainData.TempUnit == 1)
                    {
                        if (is_fixed_temp_w)
                        {
                            label_lut_adjust_max.Text = mainData.Fixed_temp_max.ToString("0.0");
                        }
                        else
                        {
                            label_lut_adjust_max.Text = m_tempPoint.maxTemp.ToString("0.0");
                        }
                    }
                    else
                    {
                        if (is_fixed_temp_w)
                        {
                            label_lut_adjust_max.Text = UnitConversion(1, mainData.Fixed_temp_max).ToString("0.0");
                        }
                        else
                        {
                            label_lut_adjust_max.Text = UnitConversion(1, m_tempPoint.maxTemp).ToString("0.0");
                        }
                    }
                    raw_temp_max = fixedEndRaw;
                    datalen_par_adjust = raw_temp_max - raw_temp_min;

                    myPanel_lut_top.Height = 0;
                    panel_lut_top.Location = new Point(10, 0);
                }
                else
                {
                    // The top marker sits directly below the top band, so its y equals the band
                    // height.
                    myPanel_lut_top.Height = y;
                    panel_lut_top.Location = new Point(10, y);
                }
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Down))
            {
                // Ctrl+Down shifts the whole window one step down. It does nothing once the bottom
                // band has zero height.
                if (myPanel_lut_bottom.Height <= 0)
                {
                    return true;
                }

                int y = 0;

                int top = panel_lut_top.Height;

                if (is_fixed_temp_w)
                {
                    float dev_temp_max = 0;

                    UVCManage.DevGetTempTable(raw_temp_max, out dev_temp_max);

                    float dev_temp_min = 0;

                    UVCManage.DevGetTempTable(raw_temp_min, out dev_temp_min);

                    int new_raw_max, new_raw_min, raw_unused;

                    UVCManage.DevGetTempToRaw(dev_temp_max - 0.2f, out new_raw_max, out raw_unused, 0.2f);
                    UVCManage.DevGetTempToRaw(dev_temp_min - 0.2f, out new_raw_min, out raw_unused, 0.2f);
                    // The shift is refused if the lower end would fall below Fixed_temp_min. The
                    // raw values just converted are then thrown away.
                    if (dev_temp_min - 0.2f < mainData.Fixed_temp_min)
                    {
                        return true;
                    }
                    dev_temp_max -= 0.2f;
                    dev_temp_min -= 0.2f;
                    raw_temp_max = new_raw_max;
                    raw_temp_min = new_raw_min;
                    datalen_par_adjust = raw_temp_max - raw_temp_min;
                    if (mainData.TempUnit == 1)
                    {
                        label_lut_adjust_max.Text = dev_temp_max.ToString("0.0");
                        label_lut_adjust_min.Text = dev_temp_min.ToString("0.0");
                    }
                    else
                    {
                        label_lut_adjust_max.Text = UnitConversion(1, dev_temp_max).ToString("0.0");
                        label_lut_adjust_min.Text = UnitConversion(1, dev_temp_min).ToString("0.0");
                    }
                    // y is the new bottom band height. The top band is rebuilt from the new
                    // maximum.
                    y = (int)(((new_raw_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);// 最新的像素                  
                    myPanel_lut_top.Height = (int)(((fixedEndRaw - new_raw_max) * 1.0f / fixedLen) * myPanel_fill.Height);
                    panel_lut_top.Location = new Point(10, myPanel_lut_top.Height);
                }
                else
                {
                    float step = (0.2f) / (m_tempPoint.maxTemp - m_tempPoint.minTemp);      // 当前每次变化幅度
                    // If the lower fraction would go negative, the bottom band snaps to zero with
                    // the raw minimum at fixedStartRaw and returns early. The top band is left as
                    // it was.
                    if ((temp_width_min - step) < 0)
                    {
                        raw_temp_min = fixedStartRaw;
                        datalen_par_adjust = raw_temp_max - raw_temp_min;
                        myPanel_lut_bottom.Height = 0;
                        panel_lut_bottom.Location = new Point(10, myPanel_fill.Height + top);
                        return true;
                    }
                    // The top fraction grows and the bottom fraction shrinks by step, so the window
                    // moves down at constant width.
                    temp_width_max = (temp_width_max + step);
                    temp_width_min = (temp_width_min - step);
                    y = (int)(temp_width_min * myPanel_fill.Height);// 最新的像素            

                    myPanel_lut_top.Height = (int)(temp_width_max * myPanel_fill.Height);
                    panel_lut_top.Location = new Point(10, myPanel_lut_top.Height);
                    if (m_fun_model == FUN_MODEL.heat_3d)
                    {
                        grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
                    }
                }
                // The same bottom snap as Down is used here. Zero or negative y resets the label,
                // the raw minimum and the band.
                if (y <= 0)
                {
                    if (mainData.TempUnit == 1)
                    {
                        label_lut_adjust_min.Text = mainData.Fixed_temp_min.ToString("0.0");
                    }
                    else
                    {
                        label_lut_adjust_min.Text = UnitConversion(1, mainData.Fixed_temp_min).ToString("0.0");
                    }
                    raw_temp_min = fixedStartRaw;
                    datalen_par_adjust = raw_temp_max - raw_temp_min;
                    myPanel_lut_bottom.Height = 0;
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height + top);
                }
                else
                {
                    myPanel_lut_bottom.Height = y;
                    // The bottom marker is placed from the fill height minus the band, offset by
                    // the top marker's height.
                    panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - y + top);
                }
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // In polyline or polygon mode, Escape finishes the shape through DrawEnd. Any
                // other tool is dropped back to no tool with the default cursor.
                if (cursor_code == DRAW_CODE.lines || cursor_code == DRAW_CODE.Polygon)
                {
                    DrawEnd();
                }
                else
                {
                    cursor_code = DRAW_CODE.None;
                    pictureBox_display.Cursor = Cursors.Default;
                }
                return true;
            }
            else if (keyData == Keys.Left)
            {
                return true;
            }
            else if (keyData == Keys.Right)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 更新固定温域       
        /// <summary>
        /// is_fixed is the current state, and the method switches to the other mode. Leaving fixed
        /// mode colours the bands with the palette's end colours, hides the actual-temperature
        /// panels and zeroes both bands and fractions. Entering it greys the bands and builds a
        /// 4-degree window just above the live maximum. The button image and text colour are
        /// updated at the end to match the new state.
        /// </summary>
        private void Update_fixed_temp(bool is_fixed)
        {
            if (is_fixed)
            {
                // Index 255 is read, so bgr_pixels must hold at least 256 entries.
                myPanel_lut_bottom.BackColor = Color.FromArgb(bgr_pixels[0].r, bgr_pixels[0].g, bgr_pixels[0].b);
                myPanel_lut_top.BackColor = Color.FromArgb(bgr_pixels[255].r, bgr_pixels[255].g, bgr_pixels[255].b);
                is_fixed_temp_w = false;
                panel_min_actual_temp.Visible = false;
                panel_max_actual_temp.Visible = false;
                myPanel_lut_top.Height = 0;
                myPanel_lut_bottom.Height = 0;
                panel_lut_top.Location = new Point(panel_lut_top.Location.X, 0);
                panel_lut_bottom.Location = new Point(panel_lut_bottom.Location.X, myPanel_fill.Height + panel_lut_top.Height);
                temp_width_min = 0;
                temp_width_max = 0;
            }
            else
            {
                myPanel_lut_bottom.BackColor = Color.FromArgb(25, 25, 25);
                myPanel_lut_top.BackColor = Color.FromArgb(25, 25, 25);
                // The raw window first spans the whole fixed range. It is narrowed below once the
                // start window is converted.
                raw_temp_max = fixedEndRaw;
                raw_temp_min = fixedStartRaw;
                datalen_par_adjust = fixedLen;
                is_fixed_temp_w = true;
                panel_min_actual_temp.Visible = true;
                panel_max_actual_temp.Visible = true;
                float max, min;
                if (mainData.TempUnit == 1)
                {
                    label_max_fixed.Text = mainData.Fixed_temp_max + tempUnitStr;
                    label_min_fixed.Text = mainData.Fixed_temp_min + tempUnitStr;
                    // The start window is the live maximum plus 1, capped at Fixed_temp_max, and
                    // reaches 4 degrees below that. Live max 36.2 with cap 120 gives 37.2 and
                    // 33.2. Live max 150 gives 120 and 116.
                    if (m_tempPoint.maxTemp + 1 > mainData.Fixed_temp_max)
                    {
                        max = mainData.Fixed_temp_max;
                    }
                    else
                    {
                        max = m_tempPoint.maxTemp + 1;
                    }
                    min = max - 4;
                    label_lut_adjust_max.Text = max.ToString("0.0");
                    label_lut_adjust_min.Text = min.ToString("0.0");
                }
                else
                {
                    label_max_fixed.Text = UnitConversion(1, mainData.Fixed_temp_max) + tempUnitStr;
                    label_min_fixed.Text = UnitConversion(1, mainData.Fixed_temp_min) + tempUnitStr;
                    if (m_tempPoint.maxTemp + 1 > mainData.Fixed_temp_max)
                    {
                        max = mainData.Fixed_temp_max;
                    }
                    else
                    {
                        max = m_tempPoint.maxTemp + 1;
                    }
                    min = max - 4;
                    label_lut_adjust_max.Text = UnitConversion(1, max).ToString("0.0");
                    label_lut_adjust_min.Text = UnitConversion(1, min).ToString("0.0");
                }
                int raw_min, raw_max, bottom_height, top_height;

                // With a calibration offset, the bands are drawn from the shown temperatures. The
                // stored raw ends come from the temperatures minus DevRegulate. With DevRegulate
                // 2, the bands cover 33.2..37.2 while the raw ends stand for 31.2..35.2.
                if (mainData.DevRegulate != 0)
                {
                    float regulated_min = min - mainData.DevRegulate;     // 调校温度
                    float regulated_max = max - mainData.DevRegulate;     // 调校温度
                    UVCManage.DevGetTempToRaw(min, out raw_min, out raw_max, max - min);

                    bottom_height = (int)(((raw_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
                    top_height = (int)(((fixedEndRaw - raw_max) * 1.0f / fixedLen) * myPanel_fill.Height);

                    UVCManage.DevGetTempToRaw(regulated_min, out raw_min, out raw_max, regulated_max - regulated_min);
                }
                else
                {
                    UVCManage.DevGetTempToRaw(min, out raw_min, out raw_max, max - min);
                    bottom_height = (int)(((raw_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
                    top_height = (int)(((fixedEndRaw - raw_max) * 1.0f / fixedLen) * myPanel_fill.Height);
                }
                raw_temp_max = raw_max;
                raw_temp_min = raw_min;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                // The bottom height is clamped to 0..fill height. The top height is clamped only
                // at zero.
                if (bottom_height > myPanel_fill.Height)
                {
                    bottom_height = myPanel_fill.Height;
                }
                else if (bottom_height < 0)
                {
                    bottom_height = 0;
                }
                if (top_height < 0)
                {
                    top_height = 0;
                }
                myPanel_lut_bottom.Height = bottom_height;
                panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - bottom_height + panel_lut_top.Height);
                myPanel_lut_top.Height = top_height;
                panel_lut_top.Location = new Point(10, top_height);
            }
            if (is_fixed_temp_w)
            {
                this.panel_img_tewp_w.BackgroundImage = Properties.Resources.fixed_temp_but;
                label_tewp_w.ForeColor = select_text_color;
            }
            else
            {
                this.panel_img_tewp_w.BackgroundImage = Properties.Resources.fixed_temp;
                label_tewp_w.ForeColor = Color.White;
            }
        }
        #endregion
        #region 图例输入框
        /// <summary>
        /// A label is added when the text is non-blank or m_fancy_num_label is nonzero; that number
        /// is passed to AddLable. The editor is then cleared and hidden. Clearing is_edit_lable
        /// lets ProcessCmdKey handle shortcuts again.
        /// </summary>
        private void pureLabelEdit1_AfterOK(object sender, EventArgs e)
        {
            if (pureLabelEdit1.text.Trim() != "" || m_fancy_num_label != 0)
            {
                AddLable(m_fancy_num_label);
            }
            pureLabelEdit1.setText("");
            pureLabelEdit1.Hide();
            is_edit_lable = false;
            labelCancelSelect();
            panel_but_label.BackgroundImage = Properties.Resources.text;
        }

        /// <summary>
        /// Cancel does the same teardown without adding a label and without cancelling the label
        /// selection.
        /// </summary>
        private void pureLabelEdit1_AfterCancel(object sender, EventArgs e)
        {
            pureLabelEdit1.setText("");
            pureLabelEdit1.Hide();
            is_edit_lable = false;
            panel_but_label.BackgroundImage = Properties.Resources.text;
        }
        #endregion
        #region form
        /// <summary>
        /// 显示屏幕
        /// </summary>
        private void pictureBox_display_MouseLeave(object sender, EventArgs e)
        {
            // is_show_point_temp is true only while the pointer is over the display box.
            is_show_point_temp = false;
        }

        private void pictureBox_display_MouseEnter(object sender, EventArgs e)
        {
            is_show_point_temp = true;
        }

        private void panel_but_max_MouseEnter(object sender, EventArgs e)
        {
            // The hover image depends on whether the window is maximized. MouseLeave restores the
            // matching plain image.
            if (this.WindowState == FormWindowState.Maximized)
            {
                panel_but_max.BackgroundImage = Properties.Resources.from_max;
            }
            else
            {
                this.panel_but_max.BackgroundImage = Properties.Resources.form_Max;
            }
        }

        private void panel_but_max_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {              
                this.panel_but_max.BackgroundImage = Properties.Resources.from_max_e;
            }
            else
            {
                this.panel_but_max.BackgroundImage = Properties.Resources.form_Max_e;
            }
        }

        private void panel_but_min_MouseEnter(object sender, EventArgs e)
        {
            this.panel_but_min.BackgroundImage = Properties.Resources.from_min;
        }

        private void panel_but_min_MouseLeave(object sender, EventArgs e)
        {
            this.panel_but_min.BackgroundImage = Properties.Resources.from_min_e;
        }

        private void panel_but_max_Click(object sender, EventArgs e)
        {
            // The button toggles between maximized and normal. Its image is set to the plain
            // version for the new state.
            if (this.WindowState == FormWindowState.Maximized)
            {

                this.WindowState = FormWindowState.Normal;
                this.panel_but_max.BackgroundImage = Properties.Resources.form_Max_e;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.panel_but_max.BackgroundImage = Properties.Resources.from_max_e;
            }
        }

        private void panel_but_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;//使窗口最小化
        }
        #endregion
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void panel_top_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OpenDev returning 0 counts as success. The frame size is then copied into the raw and
        /// matrix dimensions, and a float buffer of width * height is allocated. The display size
        /// is fitted to the box keeping the aspect ratio, the frame callback is registered and the
        /// device's correction parameters are read. On failure it returns false and these fields
        /// are left unchanged.
        /// </summary>
        private bool MyOpenDev(int dev_index)
        {
            if (UVCManage.OpenDev(devs_list[dev_index], out WIDTH, out HIGHT) == 0)
            {
                Datalength = WIDTH * HIGHT;
                irRawDataWidth = WIDTH;
                irRawDataHeight = HIGHT;
                irMatrixRawDataWidth = WIDTH;
                irMatrixRawDataHeight = HIGHT;
                mLastThermImage_replace = new float[irRawDataWidth * irRawDataHeight];

                // width_at_box_height is the width that the image would need at full box height while
                // keeping its aspect ratio. For example, a 256x192 frame in a 640x400 box needs 256 * 400
                // / 192 = 533. Since 533 < 640, the height fills the box and the width is 533.
                int width_at_box_height = (int)((float)irRawDataWidth * pictureBox_display.Height / irRawDataHeight);
                if (pictureBox_display.Width == width_at_box_height)
                {
                    imgShowWidth = pictureBox_display.Width;
                    imgShowHeight = pictureBox_display.Height;
                }
                else if (pictureBox_display.Width < width_at_box_height)
                {
                    imgShowWidth = pictureBox_display.Width;
                    imgShowHeight = (int)((float)irRawDataHeight * imgShowWidth / irRawDataWidth);
                }
                else
                {
                    imgShowHeight = pictureBox_display.Height;
                    imgShowWidth = (int)((float)irRawDataWidth * imgShowHeight / irRawDataHeight);
                }

                MyDisplayCallback = displayCallback;
                UVCManage.set_display_callback(MyDisplayCallback);
                UVCManage.DevGetFixParam(out emiss, out refltmp, out airtmp, out Humi, out Distance, out Fix);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The named file in m_SoundPath is used if it exists. Otherwise the embedded resource
        /// "03-Falling.wav" is used, found by the assembly name plus ".Resources.". Any exception
        /// returns null, so callers must allow for a null player.
        /// </summary>
        private System.Media.SoundPlayer loadWarningSound(string soundname)
        {
            System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string name = _assembly.GetName().Name.ToString();

            try
            {
                string file = this.m_SoundPath + "\\" + soundname;
                if (!System.IO.File.Exists(file))
                {
                    soundname = "03-Falling.wav";
                    return new System.Media.SoundPlayer(_assembly.GetManifestResourceStream(name + ".Resources." + soundname));
                }
                else
                {
                    return new System.Media.SoundPlayer(file);
                }

            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Any exception from GetValue, including a null ini, becomes an empty string.
        /// </summary>
        public static string ReadInitFileString(INIhelp ini, string Key)
        {
            try
            {
                return ini.GetValue(Key);
            }
            catch (Exception ex)
            {
                return "";
            }
        }
    }
}
