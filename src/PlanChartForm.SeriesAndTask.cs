/*
 * Handles the plan chart window's controls: paging and zooming the visible sample window, choosing
 * which temperature series are drawn, adding and removing measured shapes, moving the Y axis, and
 * starting or stopping a recording task. Which series are drawn is tracked in the bit mask
 * m_show_shapeFlag: bits 0–7 for shape slots 1–8, bit 8 for cbox_milieu_tmep, and bit 9 for series
 * index 0. AddSeries and RemoveSeries turn these bits into a position in chart_plan.Series, and
 * m_shapeFlag separately marks slots that hold a shape. Each slot's samples sit in concurrent
 * queues, and clearing a slot drains them through RemoveMarkValue before refilling them with NaN.
 * Recording takes two steps: button_save_Click prepares column headers and shows the task panel,
 * and button_task_ok_Click sets is_save and calls MyTransferPlan; stopping or closing the form
 * closes the writers and sends the stop call.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Resources;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Accord;
using Accord.Video.FFMPEG;
using Thermalanalyzer.Properties;
using WinUtils;

namespace Thermalanalyzer
{
	public partial class PlanChartForm : Form
	{
        /// <summary>
        /// Pages the visible window back by 50 samples and redraws, but only while startIndex is
        /// above zero.
        /// </summary>
        private void button_left_Click(object sender, EventArgs e)
        {
            if(startIndex > 0)
            {
                startIndex -= 50;
                updateChart();
            }
        }

        /// <summary>
        /// Pages forward by 50 samples while startIndex is below 3000 - showNum - 50. For example,
        /// with showNum 200 the limit is 2750, so stepping from 0 stops at startIndex 2750, whose
        /// window ends at sample 2950.
        /// </summary>
        private void button_right_Click(object sender, EventArgs e)
        {
            if(startIndex < 3000 - showNum - 50)
            {
                startIndex += 50;
                updateChart();
            }
        }

        /// <summary>
        /// Widens the window by 50 samples per click. Since the check is done before adding,
        /// showNum can reach 500 but never goes past it.
        /// </summary>
        private void button_wider_Click(object sender, EventArgs e)
        {
            if(showNum < 500)
            {
                showNum += 50;
                updateChart();
            }
        }

        /// <summary>
        /// Narrows the window by 50 samples per click, down to a floor of 50.
        /// </summary>
        private void button_narrower_Click(object sender, EventArgs e)
        {
            if (showNum > 50)
            {
                showNum -= 50;
                updateChart();
            }
        }

        /// <summary>
        /// Acts as a toggle keyed on is_save. While recording, it stops. Otherwise it only prepares
        /// a new task; is_save is set later in button_task_ok_Click once a name is confirmed.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            if (is_save)
            {
                //停止保存
                is_save = false;
                label_but_save.Text = planResourceManager.GetString("RecordStart");
                panel_save.BackgroundImage = Properties.Resources.save;
                // The writer is closed before the stream it may wrap. Both references are then
                // nulled, so these null checks and the ones in PlanChartForm_FormClosing skip them
                // afterwards.
                if (sw != null)
                {
                    //保存文件
                    sw.Close();
                    sw = null;
                }
                if (fs != null)
                {
                    //保存文件
                    fs.Close();
                    fs = null;
                }
                label_time.Text = "00:00:00";
                //停止录像，告知主界面
                MyTransferPlan(0, 0.0f, "", mySettData,m_alertTemps);
            }
            else
            {
                // Builds a pair of comma-terminated column headers for each of the three shape
                // slots: the shape's tag joined to the localized max-temperature label, then the
                // tag joined to the localized average label.
                tempOne = cbox_shape_one.Tag + planResourceManager.GetString("MaxTemp") + ',' + cbox_shape_one.Tag + planResourceManager.GetString("AvgTemp") + ',';
                tempTwo = cbox_shape_two.Tag + planResourceManager.GetString("MaxTemp") + ',' + cbox_shape_two.Tag + planResourceManager.GetString("AvgTemp") + ',';
                tempThree = cbox_shape_three.Tag + planResourceManager.GetString("MaxTemp") + ',' + cbox_shape_three.Tag + planResourceManager.GetString("AvgTemp") + ',';

                // The elapsed counter is reset here, so UpdateTimerOut shows time from zero once
                // recording actually starts. The timestamp only pre-fills the task name, and the
                // user can edit it in the panel.
                seconds = 0;
                textBox_task_name.Text = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
                panel_task.Visible = true;
            }
        }
        /// <summary>
        /// Ticks checkBox_show_all when every slot marked in m_shapeFlag (bits 0–9) is also marked
        /// in m_show_shapeFlag. It never unticks the box; the CheckedChanged handlers do that when
        /// a series is hidden.
        /// </summary>
        private void checkShowAll()
        {
            bool allShown = true;
            for (int i = 0; i < 10; i++)
            {
                if (MyTool.getIntegerSomeBit(m_shapeFlag, i) == 1 && MyTool.getIntegerSomeBit(m_show_shapeFlag, i) == 0)
                {
                    allShown = false;
                    break;
                }
            }
            if (allShown)
            {
                checkBox_show_all.Checked = true;
            }
        }
        /// <summary>
        /// Ticks checkBox_h_temp when every drawn series that has a high-temperature checkbox has
        /// it ticked. Like checkShowAll, it only ever sets the box, never clears it.
        /// </summary>
        private void checkHTempAll()
        {
            bool allChecked = true;
            for (int i = 0; i < 8; i++)
            {
                if (MyTool.getIntegerSomeBit(m_show_shapeFlag, i) == 1)
                {
                    if (!hTempCBs[i].Checked)
                    {
                        allChecked = false;
                        break;
                    }
                }
            }
            // Bit 9 maps to hTempCBs[8]. Bit 8 (cbox_milieu_tmep) is skipped because it has no
            // high-temperature checkbox.
            if (MyTool.getIntegerSomeBit(m_show_shapeFlag, 9) == 1)
            {
                if (!hTempCBs[8].Checked)
                {
                    allChecked = false;
                }
            }
            if (allChecked)
            {
                checkBox_h_temp.Checked = true;
            }
        }
        /// <summary>
        /// Shows or hides the cbox_milieu_tmep series, which always sits at chart position 0, and
        /// keeps bit 8 of m_show_shapeFlag and the legend in step.
        /// </summary>
        private void checkBox_milieu_tmep_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_milieu_tmep.Checked)
            {
                AddSeries(-1, cbox_milieu_tmep.Text);
                is_milieu_temp = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(8, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(-1);
                is_milieu_temp = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(8, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                // Hiding any series means not everything is shown, so the show-all state is
                // cleared both in the field and on the checkbox.
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }
        /// <summary>
        /// Creates a line series and inserts it into chart_plan.Series at the position that keeps
        /// the order milieu (-1), index 0, then slots 1–8. It reads m_show_shapeFlag to count the
        /// drawn series ahead of it, so the caller must set the new series' own bit only after this
        /// call. It returns 0.
        /// </summary>
        private int AddSeries(int seriesIndex, string seriesName)
        {
            // Only slot series (index 1 and up) have a high-temperature checkbox, which becomes
            // usable once the slot is drawn.
            if (seriesIndex > 0)
            {
                hTempCBs[seriesIndex - 1].Enabled = true;
            }
            Series item = new Series
            {
                ChartType = SeriesChartType.Line,
                BorderWidth = 2,
            };
            // Slot n takes colors[n-1], index 0 takes colors[9], and the milieu series (-1) takes
            // colors[8].
            if (seriesIndex > 0)
            {
                item.Color = colors[seriesIndex - 1];
            }
            else if (seriesIndex == 0)
            {
                item.Color = colors[9];
            }
            else
            {
                item.Color = colors[8];
            }
                       
            item.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            // The base position counts the milieu and index-0 series, since both sit before every
            // slot series.
            int seriesPos = MyTool.getIntegerSomeBit(m_show_shapeFlag, 8);
            seriesPos = seriesPos + MyTool.getIntegerSomeBit(m_show_shapeFlag, 9);
            // Adds one for each drawn slot below this one. For example, with milieu drawn, index 0
            // hidden, and slots 1 and 2 drawn, adding slot 3 gives 1 + 0 + 1 + 1 = 3.
            if (seriesIndex > 1)
            {
                item.Name = seriesName;
                for(int i = 0; i < (seriesIndex - 1); i++)
                {
                    seriesPos = seriesPos + MyTool.getIntegerSomeBit(m_show_shapeFlag, i);
                }
                chart_plan.Series.Insert(seriesPos, item);
            }
            else if(seriesIndex == -1)
            {
                item.Name = seriesName;
                chart_plan.Series.Insert(0, item);
                return 0;
            }
            else if(seriesIndex == 0)
            {
                // Index 0 goes right after the milieu series when that series is drawn, and first
                // otherwise.
                if (MyTool.getIntegerSomeBit(m_show_shapeFlag, 8) == 1)
                {
                    chart_plan.Series.Insert(1, item);
                }
                else
                {
                    chart_plan.Series.Insert(0, item);
                }
                item.Name = seriesName;
            }
            else
            {
                // Slot 1 reaches this branch: no lower slots exist, so it goes straight after the
                // base position.
                item.Name = seriesName;
                chart_plan.Series.Insert(seriesPos, item);
            }
            return 0;
        }
        /// <summary>
        /// Removes the chart series for an index using the same position arithmetic as AddSeries.
        /// Callers must clear the series' own bit only after this call, so the counts match what
        /// AddSeries used. It also unticks, disables and blanks the slot's high-temperature
        /// controls.
        /// </summary>
        private int RemoveSeries(int seriesIndex)
        {
            if (seriesIndex > 0)
            {
                hTempCBs[seriesIndex - 1].Checked = false;
                hTempCBs[seriesIndex - 1].Enabled = false;

                hTempBoxVal[seriesIndex - 1].Text = "";
            }
            // For slots, the removed slot's own bit is not counted because the loop stops below
            // it. Lower slots' bits must still reflect the series actually in the chart, or
            // RemoveAt would drop the wrong series.
            int seriesPos = MyTool.getIntegerSomeBit(m_show_shapeFlag, 8);
            seriesPos = seriesPos + MyTool.getIntegerSomeBit(m_show_shapeFlag, 9);
            if (seriesIndex > 1)
            {
                for (int i = 0; i < (seriesIndex - 1); i++)
                {
                    seriesPos = seriesPos + MyTool.getIntegerSomeBit(m_show_shapeFlag, i);
                }
                chart_plan.Series.RemoveAt(seriesPos);
            }
            else if (seriesIndex == -1)
            {
                chart_plan.Series.RemoveAt(0);
            }
            else if(seriesIndex == 0)
            {
                if (MyTool.getIntegerSomeBit(m_show_shapeFlag, 8) == 1)
                {
                    chart_plan.Series.RemoveAt(1);
                }
                else
                {
                    chart_plan.Series.RemoveAt(0);
                }
            }
            else
            {
                chart_plan.Series.RemoveAt(seriesPos);
            }
            return 0;
        }

        /// <summary>
        /// Call order matters here: AddSeries runs before bit 0 is set, and RemoveSeries runs
        /// before it is cleared, as those methods require. The checkbox's Tag supplies the series
        /// name.
        /// </summary>
        private void checkBox_shape_one_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_shape_one.Checked)
            {
                AddSeries(1, cbox_shape_one.Tag.ToString());
                is_temp_one = true;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(0, m_show_shapeFlag, true); ;
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(1);
                is_temp_one = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(0, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }
        
        /// <summary>
        /// Setting is_temp_two before AddSeries does not affect the position, since AddSeries reads
        /// only the mask, and the mask bit is still set after the call.
        /// </summary>
        private void checkBox_shape_two_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_shape_two.Checked)
            {
                is_temp_two = true;
                AddSeries(2, cbox_shape_two.Tag.ToString());
                m_show_shapeFlag = MyTool.setIntegerSomeBit(1, m_show_shapeFlag, true);
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(2);
                is_temp_two = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(1, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }

        /// <summary>
        /// Follows the same add/remove ordering for slot 3 using bit 2.
        /// </summary>
        private void checkBox_shape_three_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_shape_three.Checked)
            {
                is_temp_three = true;
                AddSeries(3, cbox_shape_three.Tag.ToString());
                m_show_shapeFlag = MyTool.setIntegerSomeBit(2, m_show_shapeFlag, true); ;
                UpdateLegends(m_show_shapeFlag);
                checkShowAll();
            }
            else
            {
                RemoveSeries(3);
                is_temp_three = false;
                m_show_shapeFlag = MyTool.setIntegerSomeBit(2, m_show_shapeFlag, false);
                UpdateLegends(m_show_shapeFlag);
                m_isShowAll = false;
                checkBox_show_all.Checked = false;
            }
        }
        /// <summary>
        /// compared_mode 0 selects max values and 1 selects average values. Both radio handlers
        /// fire on a switch and agree on the result.
        /// </summary>
        private void radioButton_max_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_max.Checked)
            {
                compared_mode = 0;
            }
            else
            {
                compared_mode = 1;
            }
        }

        private void radioButton_avg_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_avg.Checked)
            {
                compared_mode = 1;
            }
            else
            {
                compared_mode = 0;
            }
        }

        /// <summary>
        /// Clears every occupied slot among the eight. Each slot's queues are drained through
        /// RemoveMarkValue and refilled with queueNum NaN samples, its picture bit is cleared, and
        /// its checkbox is unticked and disabled. m_shapeFlag is then set to 0. It returns 0.
        /// </summary>
        public int RemoveAll()
        {
            for(int i = 0; i < 8; i++)
            {
                // On tab 1, the ls_show_shapeFlag bit is cleared for every slot, including empty
                // ones.
                if (myTabControl_fill.SelectedIndex == 1)
                {
                    ls_show_shapeFlag = MyTool.setIntegerSomeBit(i, ls_show_shapeFlag, false);
                }
                if (MyTool.getIntegerSomeBit(m_shapeFlag, i) == 1)
                {
                    m_show_picFlag = MyTool.setIntegerSomeBit(i, m_show_picFlag, false);
                    switch (i)
                    {
                        case 0:
                            // Each outgoing value is passed to RemoveMarkValue so it stops counting
                            // toward the min/max marks; in average mode the matching average
                            // sample is passed instead. The max and average queues drain
                            // together in both modes.
                            while (maxTempQueueOne.TryDequeue(out queueFloat))
                            {
                                if (compared_mode == 0)
                                {
                                    RemoveMarkValue(queueFloat);
                                    avgTempQueueOne.TryDequeue(out queueFloat);
                                }
                                else
                                {
                                    avgTempQueueOne.TryDequeue(out queueFloat);
                                    RemoveMarkValue(queueFloat);
                                }
                            }
                            // Refilling with queueNum NaN values keeps the queue length fixed, and
                            // NaN samples are skipped by RemoveMarkValue when they are later
                            // dequeued.
                            for (int j = 0; j < queueNum; j++)
                            {
                                maxTempQueueOne.Enqueue(float.NaN);
                                avgTempQueueOne.Enqueue(float.NaN);
                            }
                            LabelBoxs[i].Text = "#1";
                            break;
                        case 1:
                            while (maxTempQueueTwo.TryDequeue(out queueFloat))
                            {
                                if (compared_mode == 0)
                                {
                                    RemoveMarkValue(queueFloat);
                                    avgTempQueueTwo.TryDequeue(out queueFloat);
                                }
                                else
                                {
                                    avgTempQueueTwo.TryDequeue(out queueFloat);
                                    RemoveMarkValue(queueFloat);
                                }
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                maxTempQueueTwo.Enqueue(float.NaN);
                                avgTempQueueTwo.Enqueue(float.NaN);
                            }
                            LabelBoxs[i].Text = "#2";
                            break;
                        case 2:
                            while (maxTempQueueThree.TryDequeue(out queueFloat))
                            {
                                if (compared_mode == 0)
                                {
                                    RemoveMarkValue(queueFloat);
                                    avgTempQueueThree.TryDequeue(out queueFloat);
                                }
                                else
                                {
                                    avgTempQueueThree.TryDequeue(out queueFloat);
                                    RemoveMarkValue(queueFloat);
                                }
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                maxTempQueueThree.Enqueue(float.NaN);
                                avgTempQueueThree.Enqueue(float.NaN);
                            }
                            LabelBoxs[i].Text = "#3";
                            break;
                        // Slots 4–8 (i 3–7) have a single queue each, so every dequeued value goes
                        // to RemoveMarkValue regardless of compared_mode, and their labels are not
                        // reset.
                        case 3:
                            while (tempQueueP1.TryDequeue(out queueFloat))
                            {
                                RemoveMarkValue(queueFloat);
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                tempQueueP1.Enqueue(float.NaN);
                            }
                            break;
                        case 4:
                            while (tempQueueP2.TryDequeue(out queueFloat))
                            {
                                RemoveMarkValue(queueFloat);
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                tempQueueP2.Enqueue(float.NaN);
                            }
                            break;
                        case 5:
                            while (tempQueueP3.TryDequeue(out queueFloat))
                            {
                                RemoveMarkValue(queueFloat);
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                tempQueueP3.Enqueue(float.NaN);
                            }
                            break;
                        case 6:
                            while (tempQueueP4.TryDequeue(out queueFloat))
                            {
                                RemoveMarkValue(queueFloat);
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                tempQueueP4.Enqueue(float.NaN);
                            }
                            break;
                        case 7:
                            while (tempQueueP5.TryDequeue(out queueFloat))
                            {
                                RemoveMarkValue(queueFloat);
                            }
                            for (int j = 0; j < queueNum; j++)
                            {
                                tempQueueP5.Enqueue(float.NaN);
                            }
                            break;                       
                    }
                    // This runs only for occupied slots, after the queues are reset.
                    checkBoxes[i].Checked = false;
                    checkBoxes[i].Enabled = false;
                }
            }
            m_shapeFlag = 0;
            return 0;
        }
        /// <summary>
        /// Treats y_markMax and y_markMin as short lists whose live lengths are markMaxLen and
        /// markMinLen. It removes the first entry equal to value from each list by shifting the
        /// tail left, shortening the list, and writing NaN into the freed slot. For example, max
        /// list [40, 35, 30] with length 3 and value 35 becomes [40, 30, NaN] with length 2. A
        /// value that is not found changes nothing, and only one of several equal entries is
        /// removed.
        /// </summary>
        private void RemoveMarkValue(float value)
        {
            {
                if (!float.IsNaN(value))
                {
                    for (int j = 0; j < markMaxLen; j++)
                    {
                        if (value == y_markMax[j])
                        {
                            for (int k = j; k < (markMaxLen - 1); k++)
                            {
                                y_markMax[k] = y_markMax[k + 1];
                            }
                            markMaxLen--;
                            y_markMax[markMaxLen] = float.NaN;
                            break;
                        }
                    }
                }
                // The min list is handled on its own, because a value can appear in the max list,
                // the min list, or both.
                if (!float.IsNaN(value))
                {
                    for (int j = 0; j < markMinLen; j++)
                    {
                        if (value == y_markMin[j])
                        {
                            for (int k = j; k < (markMinLen - 1); k++)
                            {
                                y_markMin[k] = y_markMin[k + 1];
                            }
                            markMinLen--;
                            y_markMin[markMinLen] = float.NaN;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears one 1-based slot (1–8), matching the cases in RemoveAll but with chartFlag = i +
        /// 1. It also clears the slot's high-temperature controls, m_shapeFlag and m_show_picFlag
        /// bits, and picTemp entry. It returns 0.
        /// </summary>
        public int RemoveShape(int chartFlag)
        {
            switch (chartFlag)
            {

                case 1:
                    while (maxTempQueueOne.TryDequeue(out queueFloat))
                    {
                        if (compared_mode == 0)
                        {
                            RemoveMarkValue(queueFloat);
                            avgTempQueueOne.TryDequeue(out queueFloat);
                        }
                        else
                        {
                            avgTempQueueOne.TryDequeue(out queueFloat);
                            RemoveMarkValue(queueFloat);
                        }
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        maxTempQueueOne.Enqueue(float.NaN);
                        avgTempQueueOne.Enqueue(float.NaN);
                    }
                    break;
                case 2:
                    while (maxTempQueueTwo.TryDequeue(out queueFloat))
                    {
                        if (compared_mode == 0)
                        {
                            RemoveMarkValue(queueFloat);
                            avgTempQueueTwo.TryDequeue(out queueFloat);
                        }
                        else
                        {
                            avgTempQueueTwo.TryDequeue(out queueFloat);
                            RemoveMarkValue(queueFloat);
                        }
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        maxTempQueueTwo.Enqueue(float.NaN);
                        avgTempQueueTwo.Enqueue(float.NaN);
                    }
                    break;
                case 3:
                    while (maxTempQueueThree.TryDequeue(out queueFloat))
                    {
                        if (compared_mode == 0)
                        {
                            RemoveMarkValue(queueFloat);
                            avgTempQueueThree.TryDequeue(out queueFloat);
                        }
                        else
                        {
                            avgTempQueueThree.TryDequeue(out queueFloat);
                            RemoveMarkValue(queueFloat);
                        }
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        maxTempQueueThree.Enqueue(float.NaN);
                        avgTempQueueThree.Enqueue(float.NaN);
                    }
                    break;
                case 4:
                    while (tempQueueP1.TryDequeue(out queueFloat))
                    {
                        RemoveMarkValue(queueFloat);
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        tempQueueP1.Enqueue(float.NaN);
                    }
                    break;
                case 5:
                    while (tempQueueP2.TryDequeue(out queueFloat))
                    {
                        RemoveMarkValue(queueFloat);
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        tempQueueP2.Enqueue(float.NaN);
                    }
                    break;
                case 6:
                    while (tempQueueP3.TryDequeue(out queueFloat))
                    {
                        RemoveMarkValue(queueFloat);
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        tempQueueP3.Enqueue(float.NaN);
                    }
                    break;
                case 7:
                    while (tempQueueP4.TryDequeue(out queueFloat))
                    {
                        RemoveMarkValue(queueFloat);
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        tempQueueP4.Enqueue(float.NaN);
                    }
                    break;
                case 8:
                    while (tempQueueP5.TryDequeue(out queueFloat))
                    {
                        RemoveMarkValue(queueFloat);
                    }
                    for (int j = 0; j < queueNum; j++)
                    {
                        tempQueueP5.Enqueue(float.NaN);
                    }
                    break;
            }
            // Only slots 1–3 have a numbered label to restore; AddShape had replaced it with the
            // shape's label.
            switch (chartFlag)
            {
                case 1:
                    LabelBoxs[chartFlag - 1].Text = "#1";
                    break;
                case 2:
                    LabelBoxs[chartFlag - 1].Text = "#2";
                    break;
                case 3:
                    LabelBoxs[chartFlag - 1].Text = "#3";
                    break;
            }
            // Index chartFlag - 1 changes the 1-based slot number into the 0-based index used by
            // the control arrays and the bit masks.
            checkBoxes[chartFlag - 1].Checked = false;
            checkBoxes[chartFlag - 1].Enabled = false;
            hTempCBs[chartFlag - 1].Checked = false;
            hTempBoxVal[chartFlag - 1].Text = "";
            hTempCBs[chartFlag - 1].Enabled = false;

            m_shapeFlag = MyTool.setIntegerSomeBit(chartFlag - 1, m_shapeFlag, false);
            m_show_picFlag = MyTool.setIntegerSomeBit(chartFlag - 1, m_show_picFlag, false);
            picTemp[chartFlag - 1] = "";
            // On tab 1, the ls_show_shapeFlag bit is cleared for this slot only, which matches the
            // bit AddShape set.
            if (myTabControl_fill.SelectedIndex == 1)
            {
                ls_show_shapeFlag = MyTool.setIntegerSomeBit(chartFlag - 1, ls_show_shapeFlag, false);
            }
            return 0;
        }

        /// <summary>
        /// Registers a shape in a 1-based slot. Lines (shapeType 0 and 1) are labelled L, rectangles
        /// R and polygons P. Other types keep their earlier label.
        /// </summary>
        public int AddShape(int chartFlag, int shapeType, int typeGroupIndex)
        {
            string checkBoxText = "";
            switch (shapeType)
            {
                case (int)PCBForm.SHAPE_TYPE.M_LINE:
                case (int)PCBForm.SHAPE_TYPE.M_LINES:
                    checkBoxText = "L" + typeGroupIndex;
                    // The label text is also stored as the checkbox Tag.
                    checkBoxes[chartFlag - 1].Tag = checkBoxText;
                    LabelBoxs[chartFlag - 1].Text = checkBoxText;
                    break;
                case (int)PCBForm.SHAPE_TYPE.M_RECT:
                    checkBoxText = "R" + typeGroupIndex;
                    checkBoxes[chartFlag - 1].Tag = checkBoxText;
                    LabelBoxs[chartFlag - 1].Text = checkBoxText;
                    break;
                case (int)PCBForm.SHAPE_TYPE.M_POLYGON:
                    checkBoxText = "P" + typeGroupIndex;
                    checkBoxes[chartFlag - 1].Tag = checkBoxText;
                    LabelBoxs[chartFlag - 1].Text = checkBoxText;
                    break;
            }
            // While recording, the checkbox is enabled but left unticked; otherwise it is ticked,
            // which raises its CheckedChanged event.
            checkBoxes[chartFlag - 1].Enabled = true;
            if (!is_save)
            {
                checkBoxes[chartFlag - 1].Checked = true;
            }
            // On tab 1, the high-temperature checkbox is enabled only when show-all is off, and
            // the slot is marked in ls_show_shapeFlag.
            if (myTabControl_fill.SelectedIndex == 1)
            {
                if (!checkBox_show_all.Checked)
                {
                    hTempCBs[chartFlag - 1].Enabled = true;
                }
                ls_show_shapeFlag = MyTool.setIntegerSomeBit(chartFlag - 1, ls_show_shapeFlag, true);
            }
            // The m_shapeFlag bit is set only after the checkbox is ticked, so any handler run by
            // that tick still sees the slot as absent from m_shapeFlag.
            m_shapeFlag = MyTool.setIntegerSomeBit(chartFlag - 1, m_shapeFlag, true);
            return 0;
        }

        /// <summary>
        /// Moves the Y range down by axisStep. This and the other three axis buttons do nothing
        /// while m_isMarkAuto is on.
        /// </summary>
        private void button_x_up_Click(object sender, EventArgs e)
        {
            if (m_isMarkAuto)
            {
                return;
            }
            axisMin -= axisStep;
            axisMax -= axisStep;
            chart_plan.ChartAreas[0].AxisY.Minimum = axisMin;
            chart_plan.ChartAreas[0].AxisY.Maximum = axisMax;
        }

        /// <summary>
        /// Moves the Y range up by axisStep.
        /// </summary>
        private void button_x_down_Click(object sender, EventArgs e)
        {
            if (m_isMarkAuto)
            {
                return;
            }
            axisMin += axisStep;
            axisMax += axisStep;
            chart_plan.ChartAreas[0].AxisY.Minimum = axisMin;
            chart_plan.ChartAreas[0].AxisY.Maximum = axisMax;
        }

        /// <summary>
        /// Narrows the range by axisStep at each end only if the result would still span more than
        /// 5. For example, 20–40 with step 5 becomes 25–35, and a further click is refused because
        /// 35 - 25 - 10 = 0.
        /// </summary>
        private void button_x_d_Click(object sender, EventArgs e)
        {
            if (m_isMarkAuto)
            {
                return;
            }
            if((axisMax - axisMin - (2*axisStep)) > 5)
            {
                axisMin += axisStep;
                axisMax -= axisStep;

                chart_plan.ChartAreas[0].AxisY.Minimum = axisMin;
                chart_plan.ChartAreas[0].AxisY.Maximum = axisMax;
            }
        }

        /// <summary>
        /// Widens the range by axisStep at each end, with no upper limit.
        /// </summary>
        private void button_x_s_Click(object sender, EventArgs e)
        {
            if (m_isMarkAuto)
            {
                return;
            }
            axisMin -= axisStep;
            axisMax += axisStep;

            chart_plan.ChartAreas[0].AxisY.Minimum = axisMin;
            chart_plan.ChartAreas[0].AxisY.Maximum = axisMax;
        }

        /// <summary>
        /// Starts recording, but only if the trimmed name is not empty and no recording is already
        /// running. Per-task counters are reset, isTaskInit is set, and MyTransferPlan gets 1.0f
        /// and the path formed from m_taskPath, a backslash and the name. The panel is hidden
        /// whether or not recording started.
        /// </summary>
        private void button_task_ok_Click(object sender, EventArgs e)
        {
            string tsk_name = textBox_task_name.Text.Trim();
            if(tsk_name != "" 
                && is_save == false)
            {
                taskName = tsk_name;
                saveNum = 1;
                fileNameNum = 1;
                isTaskInit = true;
                is_save = true;
                label_but_save.Text = planResourceManager.GetString("RecordStop");
                panel_save.BackgroundImage = Properties.Resources.save_select;
                MyTransferPlan(0, 1.0f, m_taskPath+"\\"+ taskName, mySettData, m_alertTemps);
            }
            panel_task.Visible = false;
        }

        /// <summary>
        /// Closes the panel without changing any recording state, so the headers and counter set
        /// earlier are simply left unused.
        /// </summary>
        private void button_task_cancel_Click(object sender, EventArgs e)
        {
            panel_task.Visible = false;
        }
        /// <summary>
        /// Toggles always-on-top and copies the new state into myTopMost, swapping the pin image to
        /// match.
        /// </summary>
        private void panel_nail_but_Click(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                this.TopMost = false;
                myTopMost = false;
               
                panel_nail_but.BackgroundImage = Properties.Resources.nail;
            }
            else
            {
                this.TopMost = true;
                myTopMost = true;
               
                panel_nail_but.BackgroundImage = Properties.Resources.nail_but;
            }
        }

        private void panel_nail_but_MouseEnter(object sender, EventArgs e)
        {
            panel_nail_but.BackgroundImage = Properties.Resources.nail_select;
        }

        /// <summary>
        /// Restores the hover image to the one that matches the current TopMost state.
        /// </summary>
        private void panel_nail_but_MouseLeave(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                panel_nail_but.BackgroundImage = Properties.Resources.nail_but;
            }
            else
            {
                panel_nail_but.BackgroundImage = Properties.Resources.nail;
            }
        }
        /// <summary>
        /// Setting DialogResult before Close lets the caller see OK. Close also raises
        /// PlanChartForm_FormClosing.
        /// </summary>
        private void panel_but_close_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        private void panel_but_close_MouseEnter(object sender, EventArgs e)
        {
            panel_but_close.BackgroundImage = Properties.Resources.from_close;
        }

        private void panel_but_close_MouseLeave(object sender, EventArgs e)
        {
            panel_but_close.BackgroundImage = Properties.Resources.from_close_e;
        }

        private void panel_play_status_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called on every mouse move over panel1, passing the form's handle to
        /// FormUtils.DragWindow.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            FormUtils.DragWindow(Handle);
        }

        /// <summary>
        /// Fills the group box background with the dark blue RGB(7, 17, 50).
        /// </summary>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.FromArgb(7, 17, 50));
        }

        /// <summary>
        /// The timer is stopped, disposed and nulled first, so no further ticks run against the
        /// closing form. An active recording is then ended the same way the save button ends it,
        /// although sw and fs are not nulled here. MyClosePlanChart(0) is called in every case.
        /// </summary>
        private void PlanChartForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(updateTimer != null)
            {
                updateTimer.Stop();
                updateTimer.Dispose();
                updateTimer = null;
            }
            if (is_save)
            {
                is_save = false;
                if (sw != null)
                {
                    //保存文件
                    sw.Close();
                }
                if (fs != null)
                {
                    //保存文件
                    fs.Close();
                }
                //停止录像，告知主界面
                MyTransferPlan(0, 0.0f, "", mySettData, m_alertTemps);
            }
            MyClosePlanChart(0);
        }
        /// <summary>
        /// Runs on each System.Timers tick, off the UI thread, so all label changes are marshalled
        /// through Invoke. Any exception is written to the console instead of reaching the timer
        /// thread, including one from Invoke when the form has no window handle.
        /// </summary>
        private void UpdateTimerOut(object source, ElapsedEventArgs e)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    end_time.Text = DateTime.Now.ToString("HH:mm:ss");
                    DateTime startDatetime = DateTime.Now;
                    // The start label shows the time showIntervalTime seconds ago. For example,
                    // 12:00:30 with showIntervalTime 60 shows 11:59:30.
                    startDatetime = startDatetime.AddSeconds(-showIntervalTime);
                    start_time.Text = startDatetime.ToString("HH:mm:ss");
                    if (is_save)
                    {
                        // The post-increment makes the first tick show 00:00:00. TimeSpan
                        // normalizes the seconds, so 3725 displays as 01:02:05.
                        TimeSpan ts = new TimeSpan(0, 0, seconds++);
                        label_time.Text = ts.Hours.ToString("00") +":"+ ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
                    }
                }));
                
            }
            catch (Exception err)
            {
                Console.WriteLine("err=====" + err.ToString());
            }
        }
        /// <summary>
        /// Empties the sample queues, clears all chart points, and seeds each drawn series with
        /// queueNum points at chartDefaultVal. It also empties both mark lists and resets the
        /// auto-axis bounds to 1000 and -1000.
        /// </summary>
        private void ResetChart()
        {
            // The loop is driven by maxTempQueueGlobal, and each other queue gives up one item per
            // pass, so they drain in step with it. Unlike RemoveShape, the queues are not refilled
            // with NaN here.
            while (maxTempQueueGlobal.TryDequeue(out queueFloat))
            {
                milieuTempQueue.TryDequeue(out queueFloat);
                avgTempQueueGlobal.TryDequeue(out queueFloat);

                maxTempQueueOne.TryDequeue(out queueFloat);
                avgTempQueueOne.TryDequeue(out queueFloat);

                maxTempQueueTwo.TryDequeue(out queueFloat);
                avgTempQueueTwo.TryDequeue(out queueFloat);

                maxTempQueueThree.TryDequeue(out queueFloat);
                avgTempQueueThree.TryDequeue(out queueFloat);

                tempMarksQueue.TryDequeue(out queueStr);

                tempQueueP1.TryDequeue(out queueFloat);
                tempQueueP2.TryDequeue(out queueFloat);
                tempQueueP3.TryDequeue(out queueFloat);
                tempQueueP4.TryDequeue(out queueFloat);
                tempQueueP5.TryDequeue(out queueFloat);
            }
            for (int i = 0; i < chart_plan.Series.Count; i++)
            {
                chart_plan.Series[i].Points.Clear();
            }

            // flagNum walks the series in the same order AddSeries inserts them: milieu, global,
            // slots one to three, then P1 to P5. This is correct only if the is_ flags match the
            // series present in chart_plan.
            for (int i = 0; i < queueNum; i++)
            {
                int flagNum = 0;
                if (is_milieu_temp)
                {
                    chart_plan.Series[0].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_global)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_one)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_two)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_three)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_p1)
                {
                   
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_p2)
                {
                   
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_p3)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_p4)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
                if (is_temp_p5)
                {
                    chart_plan.Series[flagNum].Points.AddXY(i, chartDefaultVal);
                    flagNum++;
                }
            }
            // Only the first five mark entries are reset, and both lengths go to zero, so
            // RemoveMarkValue then finds nothing to remove.
            for(int i = 0; i < 5; i++)
            {
                y_markMax[i] = float.NaN;
                y_markMin[i] = float.NaN;
            }
            markMaxLen = 0;
            markMinLen = 0;
            autoAxisMax = 1000;
            autoAxisMin = -1000;
        }

        /// <summary>
        /// Clearing is refused while recording, so the chart and mark lists stay in step with the
        /// data being saved.
        /// </summary>
        private void but_clear_time_Click(object sender, EventArgs e)
        {
            if (is_save)
            {
                return;
            }
            ResetChart();
        }

        /// <summary>
        /// Opens m_taskPath through PCBForm.OpenFile.
        /// </summary>
        private void but_open_task_Click(object sender, EventArgs e)
        {
            PCBForm.OpenFile(m_taskPath);
        }
    }
}
