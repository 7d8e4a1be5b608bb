/*
 * Event handlers and settings logic for a temperature-analysis chart form. Curve checkboxes add or
 * remove chart series and keep the visibility bit mask m_show_shapeFlag in step; the show-all and
 * all-alerts master checkboxes drive their child checkboxes, guarded by m_isShowAll and
 * m_isHTempAll. panel_sett_Click snapshots that mask, loads mySettData into the editors and opens
 * tab 1. but_ok_Click validates the editors, writes them back, hands the result to MyTransferPlan
 * and redraws, while but_cancel_Click restores the snapshot and the last committed alert state.
 * Clicking a point label opens the image whose name sits at the matching place in tempMarksQueue.
 * PlanSetLang reloads localized resources and converts the threshold texts, stops any recording
 * and resets alert state.
 */
using Accord.Video.FFMPEG;
using MyControlLibrary;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Thermalanalyzer
{
    /// <summary>
    /// 温度分析图表
    /// </summary>
    public partial class PlanChartForm : Form
    {
        /// <summary>
        /// Shows or hides the global curve on series 0 and records it in bit 9 of m_show_shapeFlag.
        /// The alert checkbox at index 8 of hTempCBs belongs to this curve, so it is enabled only
        /// while the curve is shown. Hiding the curve also unchecks that alert box and clears its
        /// value.
        /// </summary>
        private void checkBox_global_temp_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_global_temp.Checked)
            {
                AddSeries(0, cbox_global_temp.Text);
                hTempCBs[8].Enabled = true;
                is_temp_global = true;
                // Bit 9 is the global curve; the PT1 to PT5 handlers below use bits 3 to 7.
                m_show_shapeFlag = MyTool.setIntegerSomeBit(9, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(0);
                hTempCBs[8].Checked = false;
                hTempCBs[8].Enabled = false;
                hTempBoxVal[8].Text = "";
                is_temp_global = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(9, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                //取消全选
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// Opens the settings tab. While recording (is_save) it only shows a notice and returns.
        /// Otherwise, from the chart tab, it saves the current curve mask in ls_show_shapeFlag so
        /// Cancel can restore it, then fills the editors from mySettData.
        /// </summary>
        private void panel_sett_Click(object sender, EventArgs e)
        {
            if (is_save)
            {
                string sMsg = planResourceManager.GetString("TaskMsg");
                string title = "";
                // TopMost is dropped so the message box can appear above the form, and it is set
                // again once the answer is OK.
                if (myTopMost)
                {
                    this.TopMost = false;
                }
                DialogResult answer = MessageBoxEx.Show(this,sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (answer == DialogResult.OK)
                {
                    if (myTopMost)
                    {
                        this.TopMost = true;
                    }
                }
                return;
            }
            if (myTabControl_fill.SelectedIndex == 0)
            {
                ls_show_shapeFlag = m_show_shapeFlag;
                panel_chart_sett.BackColor = select_color;
                panel_chart_design.BackColor = Color.Transparent;
                // TempPicVal is stored in unit 1. For any other display unit it goes through
                // conversion mode 1 for display, and but_ok_Click converts it back with mode 2.
                if (mySettData.TempUnit != 1)
                {
                    textBox_h_temp.Text = PCBForm.UnitConversion(1, mySettData.TempPicVal).ToString("0.0");
                }
                else
                {
                    textBox_h_temp.Text = mySettData.TempPicVal.ToString("0.0"); ;
                }
                // TaskFrequency counts samples per second. Below 1 the editor switches to per
                // minute, so 0.5 is shown as 30 with unit index 1.
                if (mySettData.TaskFrequency >= 1)
                {
                    //如果采样频率大于等于1，则显示 /s
                    textBox_val.Text = mySettData.TaskFrequency.ToString();
                    comboBoxUnit.SelectedIndex = 0;
                }
                else
                {
                    comboBoxUnit.SelectedIndex = 1;
                    textBox_val.Text = (mySettData.TaskFrequency * 60).ToString();
                }
                if (mySettData.TaskTempMode == 1)
                {
                    radioButton_max.Checked = true;
                }
                else
                {
                    radioButton_avg.Checked = true;
                }
                // Only the first 8 curve checkboxes depend on m_shapeFlag, and each one is enabled
                // only if its shape bit is set. Indices 8 and 9 are not touched here.
                for (int i = 0; i < 8; i++)
                {
                    if (MyTool.getIntegerSomeBit(m_shapeFlag, i) == 1)
                    {
                        checkBoxes[i].Enabled = true;
                    }
                }
                // is_sett marks the settings tab as open, and both Ok and Cancel clear it.
                is_sett = true;
                myTabControl_fill.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Commits the settings tab. A bad threshold or frequency turns its box red and returns
        /// before anything is saved. Otherwise it writes mySettData, sends it with m_alertTemps to
        /// MyTransferPlan (code 1), rebuilds the chart, returns to tab 0, and records the alert
        /// state in m_show_picFlag and picTemp for later cancels.
        /// </summary>
        private void but_ok_Click(object sender, EventArgs e)
        {
            //温度值
            string tempPic = textBox_h_temp.Text;
            // On failure TryParse sets m_tempPicVal to 0. That is harmless because the method
            // returns at once.
            if (!float.TryParse(tempPic, out m_tempPicVal))
            {
                textBox_h_temp.BorderColor = Color.Red;
                return;
            }
            int selectIndex = comboBoxUnit.SelectedIndex;
            // A value of zero or below is refused, so the later division of queueNum by
            // TaskFrequency always uses a positive rate.
            if (!float.TryParse(textBox_val.Text, out m_taskFrequency) || m_taskFrequency <= 0)
            {
                textBox_val.BorderColor = Color.Red;
                return;
            }
            //点位报警温度
            float alertTemp = 0;
            bool isErrorValue = false;
            // Unlike the two checks above, this loop goes on after a bad entry, so every invalid
            // alert box turns red before the single return below.
            for (int i = 0; i < hTempCBs.Count; i++)
            {
                if (hTempCBs[i].Checked)
                {
                    if (!float.TryParse(hTempBoxVal[i].Text, out alertTemp))
                    {
                        hTempBoxVal[i].BorderColor = Color.Red;
                        isErrorValue = true;
                        continue;
                    }
                    else
                    {
                        // Entered alerts are in the display unit. For any unit other than 1 they
                        // pass through mode 2, so m_alertTemps always holds unit-1 values.
                        if (mySettData.TempUnit != 1)
                        {
                            m_alertTemps[i] = PCBForm.UnitConversion(2, alertTemp);
                        }
                        else
                        {
                            m_alertTemps[i] = alertTemp;
                        }
                    }
                }
                else {
                    // Unchecked points get -1000, the same value PlanSetLang writes into every
                    // slot when it resets.
                    m_alertTemps[i] = -1000f;
                }
            }
            if (isErrorValue)
            {
                return;
            }
            // Index 0 means per second. The other index means per minute and is divided by 60, so
            // 30 per minute is stored as 0.5.
            if (selectIndex == 0)
            {
                //秒
                mySettData.TaskFrequency = m_taskFrequency;
            }
            else
            {
                //分
                mySettData.TaskFrequency = m_taskFrequency / 60;
            }
            // The stored rate is capped at 5 per second, so an entry of 10/s is saved as 5.
            // m_taskFrequency still holds the uncapped entry.
            if (mySettData.TaskFrequency > 5)
            {
                mySettData.TaskFrequency = 5;
            }
            //保存临时数据
            if (mySettData.TempUnit != 1)
            {
                mySettData.TempPicVal = PCBForm.UnitConversion(2, m_tempPicVal);
            }
            else
            {
                mySettData.TempPicVal = m_tempPicVal;
            }
            // The master checkbox sets the flag first. Any checked point alert then forces it on
            // and changes the label from the value to the MEnable text.
            if (this.checkBox_h_temp.Checked)
            {
                mySettData.IsExceedTempPic = true;
                label_show_pic.Text = textBox_h_temp.Text;
            }
            else
            {
                mySettData.IsExceedTempPic = false;
                label_show_pic.Text = planResourceManager.GetString("NotEnable");
            }
            for (int i = 0; i < hTempCBs.Count; i++)
            {
                if (hTempCBs[i].Checked)
                {
                    mySettData.IsExceedTempPic = true;
                    label_show_pic.Text = planResourceManager.GetString("MEnable");
                    break;
                }
            }
            if (this.radioButton_max.Checked)
            {
                mySettData.TaskTempMode = 1;
                label_show_temp.Text = planResourceManager.GetString("MaxTemp");
            }
            else
            {
                mySettData.TaskTempMode = 2;
                label_show_temp.Text = planResourceManager.GetString("AvgTemp");
            }
            // The time span of queueNum samples at the sampling rate, which is capped at 5 per
            // second above. For example, 5/s gives 60 and 0.5/s gives 600.
            showIntervalTime = queueNum / mySettData.TaskFrequency;
            // The current curve mask is saved with the settings as TaskShowNum.
            mySettData.TaskShowNum = m_show_shapeFlag;
            // Same display rule as the editor: 0.5/s reads "30.0/Minute".
            if (mySettData.TaskFrequency >= 1)
            {
                label_show_sampling.Text = mySettData.TaskFrequency.ToString("0.0") + "/Second";
            }
            else
            {
                label_show_sampling.Text = (mySettData.TaskFrequency * 60).ToString("0.0") + "/Minute";
            }
            panel_chart_design.BackColor = select_color;
            panel_chart_sett.BackColor = Color.Transparent;
            // Comma-terminated text fragments are built from each shape checkbox's Tag and the
            // localized max and average labels. They are rebuilt at this point so they use the
            // current resource manager.
            tempOne = cbox_shape_one.Tag + planResourceManager.GetString("MaxTemp") + "," + cbox_shape_one.Tag + planResourceManager.GetString("AvgTemp") + ",";
            tempTwo = cbox_shape_two.Tag + planResourceManager.GetString("MaxTemp") + "," + cbox_shape_two.Tag + planResourceManager.GetString("AvgTemp") + ",";
            tempThree = cbox_shape_three.Tag + planResourceManager.GetString("MaxTemp") + "," + cbox_shape_three.Tag + planResourceManager.GetString("AvgTemp") + ",";
            //保存设置信息
            MyTransferPlan.Invoke(1, 0, "", mySettData, m_alertTemps);
            ///重绘表格
            ResetChart();
            // The form goes back to the chart tab only after ResetChart has redrawn with the new
            // settings.
            myTabControl_fill.SelectedIndex = 0;
            is_sett = false;
            isUpdateIng = false;
            // The committed alert state is bits 0 to 8 of m_show_picFlag plus the texts in
            // picTemp, and but_cancel_Click restores exactly these.
            for (int i = 0; i < 9; i++)
            {
                if (hTempCBs[i].Checked)
                {
                    m_show_picFlag = MyTool.setIntegerSomeBit(i, m_show_picFlag, true);
                    picTemp[i] = hTempBoxVal[i].Text;
                }
                else
                {
                    m_show_picFlag = MyTool.setIntegerSomeBit(i, m_show_picFlag, false);
                    picTemp[i] = "";
                }
            }
        }

        /// <summary>
        /// Leaves the settings tab without saving. It does nothing on the chart tab. mySettData is
        /// untouched, because only Ok writes it, and the editors are reloaded on the next
        /// panel_sett_Click.
        /// </summary>
        private void but_cancel_Click(object sender, EventArgs e)
        {
            if (myTabControl_fill.SelectedIndex == 0)
            {
                return;
            }
            for (int i = 0; i < 10; i++)
            {
                // Only curves whose bit differs from the snapshot are toggled. Each Checked change
                // runs that curve's handler, which adds or removes its series and updates
                // m_show_shapeFlag.
                if (MyTool.getIntegerSomeBit(ls_show_shapeFlag, i) != MyTool.getIntegerSomeBit(m_show_shapeFlag, i))
                {
                    if (MyTool.getIntegerSomeBit(ls_show_shapeFlag, i) == 0)
                    {
                        checkBoxes[i].Checked = false;
                    }
                    else
                    {
                        checkBoxes[i].Checked = true;
                    }
                }
            }
            for (int i = 0; i < 9; i++)
            {
                if (MyTool.getIntegerSomeBit(m_show_picFlag, i) == 0)
                {
                    hTempCBs[i].Checked = false;
                }
                else
                {
                    hTempCBs[i].Checked = true;
                    // Checking an alert box can run cheakBox_pic_CheckedChanged, which fills the
                    // value with picValue. The saved text is written afterwards so it replaces
                    // that default.
                    hTempBoxVal[i].Text = picTemp[i];
                }
            }
            myTabControl_fill.SelectedIndex = 0;
            is_sett = false;
            isUpdateIng = false;
            panel_chart_design.BackColor = select_color;
            panel_chart_sett.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The red error border is reset as soon as the user edits the box.
        /// </summary>
        private void textBox_h_temp_TextChanged(object sender, EventArgs e)
        {
            textBox_h_temp.BorderColor = System.Drawing.Color.White;
        }

        private void textBox_val_TextChanged(object sender, EventArgs e)
        {
            textBox_val.BorderColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// A click on a point label is mapped to an entry in tempMarksQueue, counting from the end
        /// of the queue. With queueNum 300, label index 299 gives addIndex 1, the last entry, and
        /// index 298 gives the second to last.
        /// </summary>
        private void chart_plan_MouseUp(object sender, MouseEventArgs e)
        {
            var result = chart_plan.HitTest(e.X, e.Y);
            if (result.ChartElementType == ChartElementType.DataPointLabel)
            {
                int labelInx = result.PointIndex;
                int addIndex = queueNum - labelInx;
                string filePath = tempMarksQueue.ElementAt(tempMarksQueue.Count - addIndex);
                // The stored file name is joined under m_taskPath and taskName.
                OpenImage(m_taskPath + @"//" + taskName + @"//" + filePath);
            }
        }
        /// <summary>
        /// Opens an image file and does nothing if the file does not exist. If PCBForm.OpenFile
        /// throws, it tries the Windows Photo Viewer through rundll32, and if that also throws it
        /// opens Explorer with the file selected. Exceptions from this last attempt are not caught
        /// here.
        /// </summary>
        private void OpenImage(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return;
                }
                PCBForm.OpenFile(fileName);
                return;
            }
            catch(Exception ex)
            {
                Console.WriteLine("OpenImage==========="+ex.ToString());
                try
                {
                    // The first placeholder is the Program Files folder holding the viewer DLL,
                    // and the second is the image path.
                    string args = string.Format("\"{0}\\Windows Photo Viewer\\PhotoViewer.dll\", ImagDYTDualViewer_Fullscreen  {1} ", @System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), fileName);
                    System.Diagnostics.Process.Start(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.System), "rundll32.exe"), args);
                    
                }
                catch(Exception ex1)
                {
                    Console.WriteLine("OpenImage==========="+ex1.ToString());
                    string args = string.Format("/select,\"{0}\"", fileName);
                    System.Diagnostics.Process.Start("Explorer", args);//打开文件夹 并选中图片，
                }
            }
        }
       
        /// <summary>
        /// PT handlers follow one pattern: PTn uses series n+3 and bit n+2 of m_show_shapeFlag.
        /// Checking adds the series and rechecks show-all. Unchecking removes it and clears
        /// show-all without touching the other curves, as in the global handler.
        /// </summary>
        private void checkBox_pt_1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_pt_1.Checked)
            {
                //同事开启温度曲线
                AddSeries(4, checkBox_pt_1.Text);
                is_temp_p1 = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(3, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(4);
                is_temp_p1 = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(3, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// PT2: series 5, bit 4.
        /// </summary>
        private void checkBox_pt_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_pt_2.Checked)
            {
                //同事开启温度曲线
                AddSeries(5, checkBox_pt_2.Text);
                is_temp_p2 = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(4, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(5);
                is_temp_p2 = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(4, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// PT3: series 6, bit 5.
        /// </summary>
        private void checkBox_pt_3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_pt_3.Checked)
            {
                //同事开启温度曲线
                AddSeries(6, checkBox_pt_3.Text);
                is_temp_p3 = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(5, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                //关闭温度曲线
                RemoveSeries(6);
                is_temp_p3 = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(5, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// PT4: series 7, bit 6.
        /// </summary>
        private void checkBox_pt_4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_pt_4.Checked)
            {
                //开启温度曲线
                AddSeries(7, checkBox_pt_4.Text);
                is_temp_p4 = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(6, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                //关闭温度曲线
                RemoveSeries(7);
                is_temp_p4 = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(6, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// PT5: series 8, bit 7.
        /// </summary>
        private void checkBox_pt_5_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox_pt_5.Checked)
            {
                //开启温度曲线
                AddSeries(8, checkBox_pt_5.Text);
                is_temp_p5 = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(7, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                //关闭温度曲线
                RemoveSeries(8);
                is_temp_p5 = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(7, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// Master switch for the alert checkboxes. Checking it checks every enabled alert box.
        /// Unchecking it clears them only while m_isHTempAll is still set.
        /// cheakBox_pic_CheckedChanged clears that flag first, so unchecking a single point does
        /// not clear all the others.
        /// </summary>
        private void checkBox_h_temp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_h_temp.Checked)
            {
                m_isHTempAll = true;
                for (int i = 0; i < hTempCBs.Count; i++)
                {
                    if (hTempCBs[i].Enabled)
                    {
                        hTempCBs[i].Checked = true;
                        hTempCBs[i].Enabled = true;
                    }
                }
            }
            else
            {
                if (m_isHTempAll)
                {
                    for (int i = 0; i < hTempCBs.Count; i++)
                    {
                        if (hTempCBs[i].Enabled)
                        {
                            hTempCBs[i].Checked = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shared TextChanged handler for the alert value boxes. It expects sender to be a
        /// MyTextBoxTwo.
        /// </summary>
        private void tbox_h_val_TextChanged(object sender, EventArgs e)
        {
            (sender as MyTextBoxTwo).BorderColor = Color.White;
        }

        private void panel_left_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes left, top, right and bottom in that order, so only a 1-pixel right
            // edge is drawn.
            ControlPaint.DrawBorder(e.Graphics, panel_left.ClientRectangle, color_border, 0, ButtonBorderStyle.Solid, color_border, 0, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid, color_border, 0, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Hovering over the button highlights its parent container, and leaving removes the
        /// highlight.
        /// </summary>
        private void but_select_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).Parent.BackgroundImage = Properties.Resources.select_but;
        }

        private void but_select_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).Parent.BackgroundImage = null;
        }

        private void panel_select_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).BackgroundImage = Properties.Resources.select_but;
        }

        private void panel_select_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).BackgroundImage = null;
        }

        private void label_sett_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).Parent.BackgroundImage = Properties.Resources.select_but;
        }

        private void label_sett_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).Parent.BackgroundImage = null;
        }

        /// <summary>
        /// Checking show-all checks each curve whose shape exists (bits 0 to 7 of m_shapeFlag) and
        /// always checks curves 8 and 9. Unchecking it clears every curve only while m_isShowAll is
        /// still set, which the curve handlers clear before they uncheck this box.
        /// </summary>
        private void checkBox_show_all_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_show_all.Checked)
            {
                m_isShowAll = true;
                for (int i = 0; i < 8; i++)
                {
                    if (MyTool.getIntegerSomeBit(m_shapeFlag, i) == 1)
                    {
                        if (!checkBoxes[i].Checked)
                        {
                            checkBoxes[i].Checked = true;
                        }
                    }
                }
                checkBoxes[8].Checked = true;
                checkBoxes[9].Checked = true;
            }
            else
            {
                if (m_isShowAll)
                {
                    for (int i = 0; i < checkBoxes.Count; i++)
                    {
                        if (checkBoxes[i].Checked)
                        {
                            checkBoxes[i].Checked = false;
                        }
                    }
                }
            }
        }

        #region 关联错误提示 跟 开启报警温度
        /// <summary>
        /// Finds the position of checkBox in hTempCBs and updates the value box at the same index.
        /// When checked, the box is enabled and prefilled with picValue to one decimal. When
        /// unchecked, it is cleared, its border reset and the box disabled. A checkbox not in the
        /// list changes nothing.
        /// </summary>
        private void CheakBoxAssociateVal(CheckBox checkBox,bool isChecked)
        {
            for (int i = 0; i < hTempCBs.Count; i++)
            {
                if (checkBox.Equals(hTempCBs[i]))
                {
                    if (isChecked)
                    {
                        hTempBoxVal[i].Text = picValue.ToString("0.0");
                        hTempBoxVal[i].Enabled = true;
                    }
                    else
                    {
                        hTempBoxVal[i].Text = "";
                        hTempBoxVal[i].BorderColor = Color.White;
                        hTempBoxVal[i].Enabled = false;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Shared handler for the alert checkboxes. Unchecking one clears m_isHTempAll before
        /// unchecking the master, so the master handler does not cascade to the other boxes.
        /// </summary>
        private void cheakBox_pic_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (!cb.Checked)
            {
                m_isHTempAll = false;
                checkBox_h_temp.Checked = false;
                CheakBoxAssociateVal(cb, false);
            }
            else
            {
                CheakBoxAssociateVal(cb, true);
                checkHTempAll();
            }
        }
        #endregion

        /// <summary>
        /// Toggles automatic Y-axis marking. Either way, the current axis range is captured and
        /// widened to whole numbers: a maximum of 45.6 gives 46 and a minimum of 20.3 gives 19.
        /// Turning marking off stores this range in axisMax and axisMin. Turning it on stores it in
        /// autoAxisMax and autoAxisMin and clears the five mark slots and their counts.
        /// </summary>
        private void panel_but_mark_Click(object sender, EventArgs e)
        {
            if (m_isMarkAuto)
            {
                m_isMarkAuto = false;
                axisMax = (int)chart_plan.ChartAreas[0].AxisY.Maximum + 1;
                axisMin = (int)chart_plan.ChartAreas[0].AxisY.Minimum - 1;
                panel_but_mark.BackgroundImage = Properties.Resources.x_mark;
            }
            else
            {
                autoAxisMax = (int)chart_plan.ChartAreas[0].AxisY.Maximum + 1;
                autoAxisMin = (int)chart_plan.ChartAreas[0].AxisY.Minimum - 1;
                for (int i = 0; i < 5; i++)
                {
                    y_markMax[i] = float.NaN;
                    y_markMin[i] = float.NaN;
                }
                markMaxLen = 0;
                markMinLen = 0;
                m_isMarkAuto = true;
                panel_but_mark.BackgroundImage = Properties.Resources.x_mark_select;
            }

        }

        /// <summary>
        /// All four edges get a 1-pixel border.
        /// </summary>
        private void PlanChartForm_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, color_border, 1, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid);
        }

        private void panel_task_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel_task.ClientRectangle, color_border, 1, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid, color_border, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Applies a language and resets the state that depends on it. is_load stays false until
        /// the last line. The first call only clears init. Later calls remove every existing shape
        /// and reset the global alert controls. The method then converts the threshold texts, stops
        /// any active recording, resets all alerts to -1000 and refreshes the summary labels.
        /// </summary>
        public void PlanSetLang(string Language)
        {
            is_load = false;
            SetLang(Language, this);
            // Comma-terminated localized fragments for the sensor, global and PT1 to PT5 curves.
            tempMilieu = planResourceManager.GetString("SensorTemp") + ",";
            tempGlobal = planResourceManager.GetString("MaxTemp") + "," + planResourceManager.GetString("AvgTemp") + ",";
            tempP1 = "PT1" + planResourceManager.GetString("Temp") + ",";
            tempP2 = "PT2" + planResourceManager.GetString("Temp") + ",";
            tempP3 = "PT3" + planResourceManager.GetString("Temp") + ",";
            tempP4 = "PT4" + planResourceManager.GetString("Temp") + ",";
            tempP5 = "PT5" + planResourceManager.GetString("Temp") + ",";
            if (init)
            {
                init = false;
            }
            else
            {
                //任务识窗口初始化时 名称修改、恢复初始化
                for (int i = 0; i < 8; i++)
                {
                    if (MyTool.getIntegerSomeBit(m_shapeFlag, i) == 1)
                    {
                        // Shape i uses bit i of m_shapeFlag but is removed by the 1-based number
                        // i+1.
                        RemoveShape(i + 1);
                    }
                }
                m_shapeFlag = 0;
                this.cbox_h_temp_global.Enabled = true;
                this.cbox_h_temp_global.Checked = false;
                this.tbox_h_val_global.Text = "";
            }
            string hTemp = "";
            // When old_temp_unit is 1, the label shows °C and texts go through mode 2, the
            // direction but_ok_Click uses to bring entries into stored form. Otherwise the label
            // shows °F and mode 1 is used.
            if (old_temp_unit == 1)
            {
                label_unit.Text = "°C";
                if (textBox_h_temp.Text != "")
                {
                    // Text that is not a number, left by a refused Ok, stays as it is.
                    if (float.TryParse(textBox_h_temp.Text, out float hTempVal))
                    {
                        textBox_h_temp.Text = PCBForm.UnitConversion(2, hTempVal).ToString("0.0");
                    }
                    // Only enabled alert boxes are converted. A box whose text does not parse
                    // throws, the exception is caught and the text stays unchanged.
                    for (int i = 0; i < hTempCBs.Count; i++)
                    {
                        if (hTempCBs[i].Enabled)
                        {
                            try
                            {
                                hTemp = hTempBoxVal[i].Text;
                                // Empty boxes are skipped, so unused alerts stay blank.
                                if (!"".Equals(hTemp))
                                {
                                    hTempBoxVal[i].Text = (PCBForm.UnitConversion(2, float.Parse(hTemp))).ToString("0.0");
                                }
                            }
                            catch (Exception)
                            {
                                Console.WriteLine("333333333333333333");
                            }
                        }
                    }
                }
            }
            else
            {
                label_unit.Text = "°F";
                if (textBox_h_temp.Text != "")
                {
                    if (float.TryParse(textBox_h_temp.Text, out float hTempVal))
                    {
                        textBox_h_temp.Text = PCBForm.UnitConversion(1, hTempVal).ToString("0.0");
                    }
                    for (int i = 0; i < hTempCBs.Count; i++)
                    {
                        if (hTempCBs[i].Enabled)
                        {
                            try
                            {
                                hTemp = hTempBoxVal[i].Text;
                                if (!"".Equals(hTemp))
                                {
                                    hTempBoxVal[i].Text = (PCBForm.UnitConversion(1, float.Parse(hTempBoxVal[i].Text))).ToString("0.0");
                                }
                            }
                            catch(Exception)
                            {
                                Console.WriteLine("44444444444444444");
                            }
                        }
                    }
                }
            }
            label_sett_unit.Text = label_unit.Text;
            // Changing the language while recording stops the recording. Both file handles are
            // closed and set to null so later checks see no open file.
            if (is_save)
            {
                //如果是记录状态则 停止
                is_save = false;
                label_but_save.Text = planResourceManager.GetString("RecordStart");
                panel_save.BackgroundImage = Properties.Resources.save;
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                label_time.Text = "00:00:00";
                //务必在最后一步
                MyTransferPlan.Invoke(0, 0, "", mySettData, m_alertTemps);//结束此次记录
            }
            // Every point alert is disabled with -1000, and the committed alert mask is cleared as
            // well.
            for (int i = 0; i < m_alertTemps.Length; i++)
            {
                m_alertTemps[i] = -1000;
            }
            m_show_picFlag = 0;
            mySettData.IsExceedTempPic = false;
            // IsExceedTempPic was just set to false, so the label shows the NotEnable text.
            if (mySettData.IsExceedTempPic)
            {

                label_show_pic.Text = planResourceManager.GetString("MEnable");
            }
            else
            {
                label_show_pic.Text = planResourceManager.GetString("NotEnable");
            }
            if (mySettData.TaskTempMode == 1)
            {
                label_show_temp.Text = planResourceManager.GetString("MaxTemp");
            }
            else
            {
                label_show_temp.Text = planResourceManager.GetString("AvgTemp");
            }
            // Same sampling display rule as in but_ok_Click.
            if (mySettData.TaskFrequency >= 1)
            {
                label_show_sampling.Text = mySettData.TaskFrequency.ToString("0.0") + "/Second";
            }
            else
            {

                label_show_sampling.Text = (mySettData.TaskFrequency * 60).ToString("0.0") + "/Minute";
            }
            UpdateLegends(m_show_shapeFlag);
            is_load = true;
        }

        /// <summary>
        /// Chooses the resource set for lang, where "zh" is mapped to the empty code and loads the
        /// Chinese resources. Any other code leaves planResourceManager unchanged but still sets
        /// the UI culture, and new CultureInfo throws for a name it does not know.
        /// </summary>
        private void SetLang(string lang, Form form)
        {
            if ("zh".Equals(lang))
            {
                lang = "";
            }
            if ("".Equals(lang))
            {
                planResourceManager = new System.Resources.ResourceManager("Thermalanalyzer.resources.ResourceZH", typeof(Thermalanalyzer.Resources.ResourceZH).Assembly);
            }
            else if ("en".Equals(lang))
            {
                planResourceManager = new System.Resources.ResourceManager("Thermalanalyzer.resources.ResourceEN", typeof(Thermalanalyzer.Resources.ResourceEN).Assembly);
            }
            else if ("zh-Hant".Equals(lang))
            {
                planResourceManager = new System.Resources.ResourceManager("Thermalanalyzer.resources.ResourceZH-HANT", typeof(Thermalanalyzer.Resources.ResourceZH_HANT).Assembly);
            }
            else if ("es".Equals(lang))
            {
                planResourceManager = new System.Resources.ResourceManager("Thermalanalyzer.resources.ResourceES", typeof(Thermalanalyzer.Resources.ResourceES).Assembly);
            }
            // The UI culture must be set before ApplyResources, which reads CurrentUICulture to
            // pick the form's localized resources.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);///取得控件资文件路径
            if (form != null)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(form.GetType());
                resources.ApplyResources(form, "$this");
                PCBForm.AppLang(form, resources);
            }
        }

        /// <summary>
        /// Releases designer components when disposing is true, then lets the base Form clean up.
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
