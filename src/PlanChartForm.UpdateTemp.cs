/*
 * Takes one sample from planTemps (indexes 0 to 13), keeps the unit labels and threshold values in
 * the unit given by tempUnit, optionally appends the sample to a rolling CSV log, and redraws the
 * chart from a fixed-length history. The isUpdateIng flag turns an overlapping or early call into
 * a unit-only update. In auto mode two short sorted lists, y_markMax and y_markMin, gain each
 * sample's extremes and lose them again as old samples leave the history, and they set the Y axis
 * limits. The fourteen temperature queues and tempMarksQueue are kept the same length, so one
 * position means one sample in all of them during the redraw.
 */
namespace Thermalanalyzer
{
    using System;
    using System.Collections.Concurrent;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class PlanChartForm : Form
    {
        /// <summary>
        /// planTemps must hold at least 14 values. Index 0 is the milieu reading, 1 to 8 are
        /// max/avg pairs for the global, one, two and three groups, and 9 to 13 are P1 to P5. A
        /// non-empty jpgName flags the sample for a chart marker. tempUnit 1 selects °C labels and
        /// any other value selects °F.
        /// </summary>
        public void UpdateTemp(float[] planTemps, string jpgName, int tempUnit)
        {
            // While an earlier call is still running, or before the form has loaded, the sample is
            // dropped and only a unit change is applied, so the labels and thresholds still follow
            // the unit.
            if (this.isUpdateIng || !this.is_load)
            {
                // Invoke runs the block on the UI thread and waits for it to finish, so the
                // controls are only touched there.
                base.Invoke(new Action(delegate ()
                {
                    // old_temp_unit holds the unit last shown, so a given change converts the
                    // values once and a repeated unit converts nothing.
                    if (tempUnit != this.old_temp_unit)
                    {
                        this.old_temp_unit = tempUnit;
                        // Switching to °C passes mode 2 to PCBForm.UnitConversion, and the °F
                        // branch passes mode 1. The texts are treated as being in the previous
                        // unit.
                        if (this.old_temp_unit == 1)
                        {
                            this.label_unit.Text = "°C";
                            this.label_sett_unit.Text = "°C";

                            // The row thresholds are converted only when the main threshold box is
                            // not empty. If the main text does not parse, it is left as typed, but
                            // the rows are still converted.
                            if (textBox_h_temp.Text != "")
                            {
                                if (float.TryParse(this.textBox_h_temp.Text, out float hTempVal))
                                {
                                    this.textBox_h_temp.Text = PCBForm.UnitConversion(2, hTempVal).ToString("0.0");
                                }
                                // Only rows whose check box is enabled are converted. hTempBoxVal
                                // and picTemp are indexed in step with hTempCBs.
                                for (int i = 0; i < this.hTempCBs.Count; i++)
                                {
                                    if (this.hTempCBs[i].Enabled)
                                    {
                                        // float.Parse throws on text it cannot read, and the empty
                                        // catch swallows it. A bad box text therefore also skips
                                        // the picTemp value of the same row, which stays in the
                                        // old unit.
                                        try
                                        {
                                            String s = this.hTempBoxVal[i].Text;
                                            if (!"".Equals(s))
                                            {
                                                this.hTempBoxVal[i].Text = PCBForm.UnitConversion(2, float.Parse(s)).ToString("0.0");
                                            }
                                            // picTemp keeps the same row's value as text and is
                                            // converted with it, formatted to one decimal.
                                            s = picTemp[i];
                                            if (!"".Equals(s))
                                            {
                                                picTemp[i] = PCBForm.UnitConversion(2, float.Parse(s)).ToString("0.0");
                                            }

                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Mirror of the °C branch, using conversion mode 1 for both the main
                            // box and the enabled rows.
                            this.label_unit.Text = "°F";
                            this.label_sett_unit.Text = "°F";
                            if (textBox_h_temp.Text != "")
                            {
                                if (float.TryParse(this.textBox_h_temp.Text, out float hTempVal))
                                {
                                    this.textBox_h_temp.Text = PCBForm.UnitConversion(1, hTempVal).ToString("0.0");
                                }
                                for (int i = 0; i < this.hTempCBs.Count; i++)
                                {
                                    if (this.hTempCBs[i].Enabled)
                                    {
                                        try
                                        {
                                            String s = this.hTempBoxVal[i].Text;
                                            if (!"".Equals(s))
                                            {
                                                this.hTempBoxVal[i].Text = PCBForm.UnitConversion(1, float.Parse(this.hTempBoxVal[i].Text)).ToString("0.0");
                                            }
                                            s = picTemp[i];
                                            if (!"".Equals(s))
                                            {
                                                picTemp[i] = PCBForm.UnitConversion(1, float.Parse(picTemp[i])).ToString("0.0");
                                            }

                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                        }
                    }
                }));
                // The sample itself is discarded: no mark lists, CSV row, queue entry or redraw.
                return;
            }
            // Set before any shared state is touched, so a call arriving in the meantime takes the
            // unit-only path above.
            this.isUpdateIng = true;
            // NaN stands for "no value". Every later use either tests for it or relies on
            // comparisons with NaN being false.
            float newMax = float.NaN;
            float newMin = float.NaN;
            float firstMax = float.NaN;
            float firstMin = float.NaN;
            int queueNumber;

            // In auto mode each sample's new extremes go into y_markMax, kept descending, and
            // y_markMin, kept ascending, each capped at five entries. Slot 0 of each list later
            // feeds the axis limits.
            if (m_isMarkAuto)
            {
                // MyCompared gets all four values by ref. A NaN left in newMax or newMin skips the
                // matching list.
                MyCompared(planTemps, ref newMax, ref newMin, ref firstMax, ref firstMin);
                if (!float.IsNaN(newMax))
                {
                    // markMaxLen grows by one per sample up to five. At five, the shift below
                    // pushes the last entry off, for example 50,48,45,42,40 with newMax 46 becomes
                    // 50,48,46,45,42.
                    if (markMaxLen > 4)
                    {
                        markMaxLen = 5;
                    }
                    else
                    {
                        markMaxLen++;
                    }
                    // The first value just fills slot 0.
                    if (markMaxLen == 1)
                    {
                        y_markMax[markMaxLen - 1] = newMax;
                    }
                    else
                    {
                        // Insertion step: the loop finds the first entry smaller than newMax,
                        // shifts the tail one place right and writes newMax there. For example,
                        // 50,40 with newMax 45 and the length now 3 gives 50,45,40. A value below
                        // every kept entry lands in the last slot only if that slot holds NaN,
                        // because comparisons with NaN are false. Equal values go after the
                        // existing ones.
                        for (int i = 0; i < markMaxLen; i++)
                        {
                            if (!(y_markMax[i] >= newMax))
                            {
                                // 后移
                                for (int j = markMaxLen - 1; j > i; j--)
                                {
                                    y_markMax[j] = y_markMax[j - 1];
                                }
                                // 插入
                                y_markMax[i] = newMax;
                                // Stopping after the first insert stores the value once.
                                break;
                            }
                        }
                    }
                }
                // Mirror of the max list for newMin, kept ascending so slot 0 holds the lowest
                // value. For example, 20,25 with newMin 22 becomes 20,22,25.
                if (!float.IsNaN(newMin))
                {
                    if (markMinLen > 4)
                    {
                        markMinLen = 5;
                    }
                    else
                    {
                        markMinLen++;
                    }
                    if (markMinLen == 1)
                    {
                        y_markMin[markMinLen - 1] = newMin;
                    }
                    else
                    {
                        for (int i = 0; i < markMinLen; i++)
                        {
                            if (!(y_markMin[i] <= newMin))
                            {
                                // 后移
                                for (int j = markMinLen - 1; j > i; j--)
                                {
                                    y_markMin[j] = y_markMin[j - 1];
                                }
                                // 插入
                                y_markMin[i] = newMin;
                                break;
                            }
                        }
                    }
                }
            }

            // Axis limits and unit labels belong to the UI thread, so they are updated inside
            // Invoke.
            base.Invoke(new Action(delegate ()
            {

                if (m_isMarkAuto)
                {

                    // The negated test also catches a NaN firstMax. When it is missing or below
                    // the largest kept mark, the axis is sized from y_markMax[0].
                    if (!(firstMax >= y_markMax[0]))
                    {
                        firstMax = y_markMax[0];
                    }
                    // The upper limit only moves when the peak rises above it or falls more than 5
                    // below it, so small changes leave the axis still. For example, an axis of 39
                    // and a peak of 45.2 give 39 - 45.2 < 0, and the new maximum is (int)47.2 =
                    // 47.
                    if (autoAxisMax - firstMax < 0 || autoAxisMax - firstMax > 5)
                    {
                        autoAxisMax = (int)(firstMax + 2);
                        this.chart_plan.ChartAreas[0].AxisY.Maximum = autoAxisMax;
                    }
                    if (!(firstMin <= y_markMin[0]))
                    {
                        firstMin = y_markMin[0];
                    }
                    // Same band for the lower limit: it moves when the low reading drops under it
                    // or climbs more than 5 above it. For example, firstMin 20.3 sets the minimum
                    // to (int)18.3 = 18.
                    if (autoAxisMin - firstMin > 0 || autoAxisMin - firstMin < -5)
                    {
                        autoAxisMin = (int)(firstMin - 2);
                        // Keeps the lower limit at least one below the upper limit. For example, a
                        // maximum of 18 with a computed minimum of 19 gives 17.
                        if (autoAxisMin >= autoAxisMax)
                        {
                            autoAxisMin = autoAxisMax - 1;
                        }
                        this.chart_plan.ChartAreas[0].AxisY.Minimum = autoAxisMin;
                    }

                }

                // Same unit switch as the early path, so a change that arrives with a fully
                // processed sample is applied too. Comparing against old_temp_unit converts each
                // change once.
                if (tempUnit != this.old_temp_unit)
                {
                    this.old_temp_unit = tempUnit;
                    if (this.old_temp_unit == 1)
                    {
                        this.label_unit.Text = "°C";
                        this.label_sett_unit.Text = "°C";

                        if (textBox_h_temp.Text != "")
                        {
                            if (float.TryParse(this.textBox_h_temp.Text, out float hTempVal))
                            {
                                this.textBox_h_temp.Text = PCBForm.UnitConversion(2, hTempVal).ToString("0.0");
                            }
                            // As in the early path, only enabled rows are converted, and a parse
                            // failure skips the rest of that row.
                            for (int i = 0; i < this.hTempCBs.Count; i++)
                            {
                                if (this.hTempCBs[i].Enabled)
                                {
                                    try
                                    {
                                        String s = this.hTempBoxVal[i].Text;
                                        if (!"".Equals(s))
                                        {
                                            this.hTempBoxVal[i].Text = PCBForm.UnitConversion(2, float.Parse(this.hTempBoxVal[i].Text)).ToString("0.0");
                                        }
                                        s = picTemp[i];
                                        if (!"".Equals(s))
                                        {
                                            picTemp[i] = PCBForm.UnitConversion(2, float.Parse(picTemp[i])).ToString("0.0");
                                        }

                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.label_unit.Text = "°F";
                        this.label_sett_unit.Text = "°F";
                        if (textBox_h_temp.Text != "")
                        {
                            // °F side: the main box and each enabled row use conversion mode 1,
                            // with results kept to one decimal.
                            if (float.TryParse(this.textBox_h_temp.Text, out float hTempVal))
                            {
                                this.textBox_h_temp.Text = PCBForm.UnitConversion(1, hTempVal).ToString("0.0");
                            }
                            for (int i = 0; i < this.hTempCBs.Count; i++)
                            {
                                if (this.hTempCBs[i].Enabled)
                                {
                                    try
                                    {
                                        String s = this.hTempBoxVal[i].Text;
                                        if (!"".Equals(s))
                                        {
                                            this.hTempBoxVal[i].Text = PCBForm.UnitConversion(1, float.Parse(this.hTempBoxVal[i].Text)).ToString("0.0");
                                        }
                                        s = picTemp[i];
                                        if (!"".Equals(s))
                                        {
                                            picTemp[i] = PCBForm.UnitConversion(1, float.Parse(picTemp[i])).ToString("0.0");
                                        }

                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                    }
                }
            }));

            // While the settings panel is active, saving, the queues and the chart are left
            // untouched. isUpdateIng stays set, so later samples only switch the units until Ok or
            // Cancel clears it.
            if (this.is_sett)
            {
                return;
            }

            // Each sample adds one CSV row, and a file is opened first if none is open.
            if (this.is_save)
            {

                // timeStr is the row's time column. With its colons replaced, it also names the
                // task picture taken when a file is opened.
                this.timeStr = DateTime.Now.ToString("yyyy-MM-dd-HH:mm:ss-ffff");

                // A null fs means no file is open. The first saved sample opens
                // taskName_<fileNameNum>.csv inside m_taskPath\taskName.
                if (fs == null)
                {
                    String csvPath = m_taskPath + "\\" + taskName + "\\" + taskName + "_" + fileNameNum + ".csv";//目录
                    FileInfo file = new FileInfo(csvPath);
                    // The task folder is created on demand. FileMode.Create truncates an existing
                    // file of the same name.
                    if (!file.Directory.Exists)
                    {
                        file.Directory.Create();
                    }
                    fs = new FileStream(csvPath, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(fs, Encoding.UTF8);

                    csvText = "";
                    // The header is No and Time, then one header text per enabled group in the
                    // same order as the row values below. The group texts are appended with no
                    // separator added between them.
                    csvText = planResourceManager.GetString("No") + "," + planResourceManager.GetString("Time") + ",";
                    if (is_milieu_temp)
                    {
                        csvText += tempMilieu;
                    }
                    if (is_temp_global)
                    {
                        csvText += tempGlobal;
                    }
                    if (is_temp_one)
                    {
                        csvText += tempOne;
                    }
                    if (is_temp_two)
                    {
                        csvText += tempTwo;
                    }
                    if (is_temp_three)
                    {
                        csvText += tempThree;
                    }
                    if (is_temp_p1)
                    {
                        csvText += tempP1;
                    }
                    if (is_temp_p2)
                    {
                        csvText += tempP2;
                    }
                    if (is_temp_p3)
                    {
                        csvText += tempP3;
                    }
                    if (is_temp_p4)
                    {
                        csvText += tempP4;
                    }
                    if (is_temp_p5)
                    {
                        csvText += tempP5;
                    }
                    // The last four header columns are the two picture-name columns, the task
                    // picture and the task description.
                    csvText += planResourceManager.GetString("MaxiTempPic") + "," + planResourceManager.GetString("AvgiTempPic") + ",";
                    csvText += planResourceManager.GetString("TaskPic") + "," + planResourceManager.GetString("TaskInfo");
                    sw.WriteLine(csvText);
                    // fileNameNum advances once per opened file, so the next file gets the next
                    // number.
                    fileNameNum++;

                    // firstSave causes this sample to be queued without a chart mark further down.
                    firstSave = true;
                    //新的Csv首次记录保存图片
                    timeStrPic = timeStr.Replace(":", "_");
                    // Windows file names cannot contain colons, so a time such as 12:05:09 appears
                    // as 12_05_09 in the picture name.
                    taskPicName = m_taskPath + "\\" + taskName + "\\" + timeStrPic + ".jpg";
                    // MyTransferPlan is called with mode 2, this path, the current settings and
                    // the alert temperatures. Only the bare file name is kept afterwards for the
                    // CSV column.
                    this.MyTransferPlan(2, 0, taskPicName, mySettData, m_alertTemps);
                    taskPicName = Path.GetFileName(taskPicName);
                }

                // Row numbers keep counting across rolled files.
                csvText = saveNum + "," + timeStr + ",";

                // The milieu value uses default float formatting, while every other value uses one
                // decimal. Each group writes two columns (max, then avg) and each P value one
                // column, matching the planTemps layout.
                if (is_milieu_temp)
                {
                    csvText += planTemps[0] + ",";
                }
                if (is_temp_global)
                {
                    csvText = csvText + planTemps[1].ToString("0.0") + "," + planTemps[2].ToString("0.0") + ",";
                }
                if (is_temp_one)
                {
                    csvText = csvText + planTemps[3].ToString("0.0") + "," + planTemps[4].ToString("0.0") + ",";
                }
                if (is_temp_two)
                {
                    csvText = csvText + planTemps[5].ToString("0.0") + "," + planTemps[6].ToString("0.0") + ",";
                }
                if (is_temp_three)
                {
                    csvText = csvText + planTemps[7].ToString("0.0") + "," + planTemps[8].ToString("0.0") + ",";
                }
                if (is_temp_p1)
                {
                    csvText = csvText + planTemps[9].ToString("0.0") + ",";
                }
                if (is_temp_p2)
                {
                    csvText = csvText + planTemps[10].ToString("0.0") + ",";
                }
                if (is_temp_p3)
                {
                    csvText = csvText + planTemps[11].ToString("0.0") + ",";
                }
                if (is_temp_p4)
                {
                    csvText = csvText + planTemps[12].ToString("0.0") + ",";
                }
                if (is_temp_p5)
                {
                    csvText = csvText + planTemps[13].ToString("0.0") + ",";
                }
                // On the first row of a task the picture-name columns stay empty.
                if (this.isTaskInit && jpgName != "")
                {
                    jpgName = "";
                }

                //这种温度时图片算任务图片，其他情况算当前图片
                if (mySettData.TaskTempMode == 1)
                {
                    // In mode 1 the name goes under MaxiTempPic and AvgiTempPic is left empty.
                    csvText = csvText + jpgName + ",";
                }
                else
                {
                    // Otherwise MaxiTempPic is left empty and the name goes under AvgiTempPic.
                    // Both forms fill exactly the two picture columns, so the task columns
                    // appended next line up with the header.
                    csvText = csvText + "," + jpgName;
                }



                // Only the first saved row of a task gets the TaskPic and TaskInfo columns.
                // Clearing the flag here leaves later rows ending after the picture columns.
                if (this.isTaskInit)
                {
                    this.isTaskInit = false;
                    csvText = csvText + "," + taskPicName;

                    // The task description joins the unit and three caption/value pairs with
                    // full-width colon and semicolon characters instead of commas.
                    String taskInfo = planResourceManager.GetString("Temp") + "：" + this.label_unit.Text + "；"
                        + this.label5.Text+this.label_show_temp.Text+ "；" + this.label9.Text + this.label_show_sampling.Text + "；"
                        + this.label7.Text + this.label_show_pic.Text;
                    // Each checked threshold row adds "caption=value". Row 8 takes its caption
                    // from LabelBoxs[9], and every other row takes it from LabelBoxs at its own
                    // index.
                    for (int i = 0; i < this.hTempCBs.Count; i++)
                    {
                        if (this.hTempCBs[i].Checked)
                        {
                            if (i == 8)
                            {
                                taskInfo += "；" + LabelBoxs[9].Text + "=" + this.hTempBoxVal[i].Text;
                            }
                            else
                            {
                                taskInfo += "；" + LabelBoxs[i].Text + "=" + this.hTempBoxVal[i].Text;
                            }
                        }
                    }
                    csvText = csvText + "," + taskInfo;
                }
                sw.WriteLine(csvText);
                // The file rolls over when saveNum is a multiple of 10,000. The check runs before
                // the increment, so row 10,000 is the last row of the first file.
                if (saveNum % 10000 == 0)
                {
                    // Closing the writer flushes buffered rows before the next numbered file
                    // replaces fs and sw.
                    sw.Close();
                    fs.Close();

                    String csvPath = m_taskPath + "\\" + taskName + "\\" + taskName + "_" + fileNameNum + ".csv";//目录
                    FileInfo file = new FileInfo(csvPath);
                    if (!file.Directory.Exists)
                    {
                        file.Directory.Create();
                    }
                    fs = new FileStream(csvPath, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(fs, Encoding.UTF8);

                    // Unlike the first file's header, this one ends at AvgiTempPic, with no
                    // TaskPic or TaskInfo columns.
                    csvText = planResourceManager.GetString("No") + "," + planResourceManager.GetString("Time") + ",";
                    if (is_milieu_temp)
                    {
                        csvText += tempMilieu;
                    }
                    if (is_temp_global)
                    {
                        csvText += tempGlobal;
                    }
                    if (is_temp_one)
                    {
                        csvText += tempOne;
                    }
                    if (is_temp_two)
                    {
                        csvText += tempTwo;
                    }
                    if (is_temp_three)
                    {
                        csvText += tempThree;
                    }
                    if (is_temp_p1)
                    {
                        csvText += tempP1;
                    }
                    if (is_temp_p2)
                    {
                        csvText += tempP2;
                    }
                    if (is_temp_p3)
                    {
                        csvText += tempP3;
                    }
                    if (is_temp_p4)
                    {
                        csvText += tempP4;
                    }
                    if (is_temp_p5)
                    {
                        csvText += tempP5;
                    }
                    csvText += planResourceManager.GetString("MaxiTempPic") + "," + planResourceManager.GetString("AvgiTempPic");
                    sw.WriteLine(csvText);

                    fileNameNum++;
                }
                // saveNum counts rows across all files of the session, so the rollover test keeps
                // firing every 10,000 rows.
                saveNum++;
            }
            else if (fs != null)
            {
                // When saving is off, any file that is still open is closed.
                sw.Close();
                fs.Close();
            }
            // The sample that opened a new CSV keeps its name in the CSV row but is queued with an
            // empty mark, so the chart draws no marker for it.
            if (this.firstSave)
            {
                this.firstSave = false;
                jpgName = "";
            }

            // Each call adds one sample, so at most one is removed to keep the history length
            // fixed.
            queueNumber = 1;
            // This test runs before the enqueue below, so in steady state each queue holds
            // queueNum + 1 samples and the redraw reads only the newest queueNum. For example,
            // queueNum 100 keeps 101 entries and draws positions 1 to 100.
            if (this.milieuTempQueue.Count > this.queueNum)
            {
                float oldMax = float.NaN;
                float oldMin = float.NaN;
                // Every queue is dequeued, including those of disabled groups, so all fifteen stay
                // aligned sample for sample.
                for (int i = 0; i < queueNumber; i++)
                {
                    this.tempMarksQueue.TryDequeue(out queueStr);

                    this.maxTempQueueGlobal.TryDequeue(out queueFloat);
                    // comQueue sees the same selection the chart draws: max or avg according to
                    // compared_mode, plus milieu and P1 to P5, for enabled groups only. It gathers
                    // the leaving sample's oldMax and oldMin by ref.
                    if (compared_mode == 0 && m_isMarkAuto && is_temp_global)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.avgTempQueueGlobal.TryDequeue(out queueFloat);
                    if (compared_mode == 1 && m_isMarkAuto && is_temp_global)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.milieuTempQueue.TryDequeue(out queueFloat);
                    if (m_isMarkAuto&& is_milieu_temp)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.maxTempQueueOne.TryDequeue(out queueFloat);
                    if (compared_mode == 0 && m_isMarkAuto && is_temp_one)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.avgTempQueueOne.TryDequeue(out queueFloat);
                    if (compared_mode == 1 && m_isMarkAuto && is_temp_one)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.maxTempQueueTwo.TryDequeue(out queueFloat);
                    if (compared_mode == 0 && m_isMarkAuto && is_temp_two)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.avgTempQueueTwo.TryDequeue(out queueFloat);
                    if (compared_mode == 1 && m_isMarkAuto && is_temp_two)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.maxTempQueueThree.TryDequeue(out queueFloat);
                    if (compared_mode == 0 && m_isMarkAuto && is_temp_three)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.avgTempQueueThree.TryDequeue(out queueFloat);
                    if (compared_mode == 1 && m_isMarkAuto && is_temp_three)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.tempQueueP1.TryDequeue(out queueFloat);
                    if (m_isMarkAuto && is_temp_p1)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.tempQueueP2.TryDequeue(out queueFloat);
                    if (m_isMarkAuto && is_temp_p2)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.tempQueueP3.TryDequeue(out queueFloat);
                    if (m_isMarkAuto && is_temp_p3)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.tempQueueP4.TryDequeue(out queueFloat);
                    if (m_isMarkAuto && is_temp_p4)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                    this.tempQueueP5.TryDequeue(out queueFloat);
                    if (m_isMarkAuto && is_temp_p5)
                    {
                        comQueue(queueFloat, ref oldMax, ref oldMin);
                    }
                }
                // The leaving sample's extremes are removed from the mark lists, so the axis can
                // shrink back once a peak scrolls out of the history.
                if (m_isMarkAuto)
                {
                    if (!float.IsNaN(oldMax))
                    {
                        for (int j = 0; j < markMaxLen; j++)
                        {
                            // Removal needs exact float equality, and with no match the list is
                            // unchanged. For example, 50,45,40 losing 45 becomes 50,40, with NaN
                            // in the freed slot.
                            if (oldMax == y_markMax[j])
                            {
                                for (int k = j; k < markMaxLen - 1; k++)
                                {
                                    y_markMax[k] = y_markMax[k + 1];
                                }
                                markMaxLen--;
                                // The freed slot is set to NaN, which lets the insertion loop
                                // write a later value into it.
                                y_markMax[markMaxLen] = float.NaN;
                                break;
                            }
                        }
                    }
                    // Same removal for the minimum list: the matching entry is found, the tail
                    // shifts left and the freed slot becomes NaN.
                    if (!float.IsNaN(oldMin))
                    {
                        for (int j = 0; j < markMinLen; j++)
                        {
                            if (oldMin == y_markMin[j])
                            {
                                for (int k = j; k < markMinLen - 1; k++)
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
            // The new sample goes into every queue, with jpgName as its mark text, after any
            // removal above.
            for (int i = 0; i < queueNumber; i++)
            {
                this.tempMarksQueue.Enqueue(jpgName);

                this.milieuTempQueue.Enqueue(planTemps[0]);
                this.maxTempQueueGlobal.Enqueue(planTemps[1]);
                this.avgTempQueueGlobal.Enqueue(planTemps[2]);
                this.maxTempQueueOne.Enqueue(planTemps[3]);
                this.avgTempQueueOne.Enqueue(planTemps[4]);
                this.maxTempQueueTwo.Enqueue(planTemps[5]);
                this.avgTempQueueTwo.Enqueue(planTemps[6]);
                this.maxTempQueueThree.Enqueue(planTemps[7]);
                this.avgTempQueueThree.Enqueue(planTemps[8]);
                this.tempQueueP1.Enqueue(planTemps[9]);
                this.tempQueueP2.Enqueue(planTemps[10]);
                this.tempQueueP3.Enqueue(planTemps[11]);
                this.tempQueueP4.Enqueue(planTemps[12]);
                this.tempQueueP5.Enqueue(planTemps[13]);
            }

            // Each processed sample redraws the whole chart from the queues on the UI thread.
            base.Invoke(new Action(delegate ()
            {

                // All points are cleared first. The loop below adds exactly one point per visible
                // series for every x, so Points[xVal] is this sample's point.
                int seriesCount = this.chart_plan.Series.Count();
                for (int i = 0; i < seriesCount; i++)
                {
                    this.chart_plan.Series[i].Points.Clear();
                }

                int xVal;
                int j = 0;
                bool mark;
                int seriseNum;
                // The loop walks from the oldest to the newest of the last queueNum slots, with
                // xVal running from 0 to queueNum - 1. For example, queueNum 100 with 30 stored
                // samples draws xVal 0 to 69 at chartDefaultVal and the samples at 70 to 99.
                for (int i = queueNum; i > 0; i--)
                {
                    mark = false;
                    xVal = queueNum - i;
                    // A non-empty mark text flags this sample for a marker.
                    if (i <= this.tempMarksQueue.Count && this.tempMarksQueue.ElementAt(this.tempMarksQueue.Count - i) != "")
                    {
                        mark = true;
                    }
                    seriseNum = 0;
                    // j numbers the series in a fixed order of enabled groups: milieu, global,
                    // one, two, three, then P1 to P5. Series indexes follow that order, so with
                    // milieu disabled, global draws into Series[0].
                    j = 0;

                    if (i <= this.milieuTempQueue.Count)
                    {
                        // markShowTemp starts at -200, so the first displayed value above that
                        // takes the marker. If none is higher, seriseNum stays 0.
                        this.markShowTemp = -200;

                        if (is_milieu_temp)
                        {
                            // The milieu value is drawn but never competes for the marker.
                            this.chart_plan.Series[0].Points.AddXY(xVal, this.milieuTempQueue.ElementAt(this.milieuTempQueue.Count - i));
                            j++;
                        }

                        // P1 to P5 are read the same way in both modes. The four group values come
                        // from the max queues for compared_mode 0 and from the avg queues
                        // otherwise.
                        tempShowP1 = this.tempQueueP1.ElementAt(tempQueueP1.Count - i);
                        tempShowP2 = this.tempQueueP2.ElementAt(tempQueueP2.Count - i);
                        tempShowP3 = this.tempQueueP3.ElementAt(tempQueueP3.Count - i);
                        tempShowP4 = this.tempQueueP4.ElementAt(tempQueueP4.Count - i);
                        tempShowP5 = this.tempQueueP5.ElementAt(tempQueueP5.Count - i);

                        if (this.compared_mode == 0)
                        {
                            tempShowOne = this.maxTempQueueOne.ElementAt(this.maxTempQueueOne.Count - i);
                            tempShowTwo = this.maxTempQueueTwo.ElementAt(this.maxTempQueueTwo.Count - i);
                            tempShowThree = this.maxTempQueueThree.ElementAt(this.maxTempQueueThree.Count - i);
                            tempShowGlobal = this.maxTempQueueGlobal.ElementAt(this.maxTempQueueGlobal.Count - i);

                            // For a marked sample the marker goes to the series with the highest
                            // value at this x. Ties stay on the earlier series because the test is
                            // strictly greater.
                            if (is_temp_global)
                            {
                                if (mark && tempShowGlobal > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowGlobal;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowGlobal);
                                j++;
                            }
                            if (is_temp_one)
                            {
                                if (mark && tempShowOne > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowOne;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowOne);
                                j++;
                            }
                            if (is_temp_two)
                            {
                                if (mark && tempShowTwo > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowTwo;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowTwo);
                                j++;
                            }
                            if (is_temp_three)
                            {
                                if (mark && tempShowThree > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowThree;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowThree);
                                j++;
                            }

                            if (is_temp_p1)
                            {
                                if (mark && tempShowP1 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP1;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP1);
                                j++;
                            }
                            if (is_temp_p2)
                            {
                                if (mark && tempShowP2 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP2;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP2);
                                j++;
                            }
                            if (is_temp_p3)
                            {
                                if (mark && tempShowP3 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP3;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP3);
                                j++;
                            }
                            if (is_temp_p4)
                            {
                                if (mark && tempShowP4 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP4;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP4);
                                j++;
                            }
                            if (is_temp_p5)
                            {
                                if (mark && tempShowP5 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP5;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP5);
                                j++;
                            }




                        }
                        else
                        {
                            // Avg mode reads the average queues but follows the same series order
                            // and marker rule as max mode.
                            tempShowOne = this.avgTempQueueOne.ElementAt(this.avgTempQueueOne.Count - i);
                            tempShowTwo = this.avgTempQueueTwo.ElementAt(this.avgTempQueueTwo.Count - i);
                            tempShowThree = this.avgTempQueueThree.ElementAt(this.avgTempQueueThree.Count - i);
                            tempShowGlobal = this.avgTempQueueGlobal.ElementAt(this.avgTempQueueGlobal.Count - i);


                            if (is_temp_global)
                            {
                                if (mark && tempShowGlobal > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowGlobal;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowGlobal);
                                j++;
                            }
                            if (is_temp_one)
                            {
                                if (mark && tempShowOne > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowOne;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowOne);
                                j++;
                            }
                            if (is_temp_two)
                            {
                                if (mark && tempShowTwo > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowTwo;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowTwo);
                                j++;
                            }
                            if (is_temp_three)
                            {
                                if (mark && tempShowThree > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowThree;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowThree);
                                j++;
                            }

                            if (is_temp_p1)
                            {
                                if (mark && tempShowP1 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP1;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP1);
                                j++;
                            }
                            if (is_temp_p2)
                            {
                                if (mark && tempShowP2 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP2;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP2);
                                j++;
                            }
                            if (is_temp_p3)
                            {
                                if (mark && tempShowP3 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP3;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP3);
                                j++;
                            }
                            if (is_temp_p4)
                            {
                                if (mark && tempShowP4 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP4;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP4);
                                j++;
                            }
                            if (is_temp_p5)
                            {
                                if (mark && tempShowP5 > this.markShowTemp)
                                {
                                    this.markShowTemp = tempShowP5;
                                    seriseNum = j;
                                }
                                this.chart_plan.Series[j].Points.AddXY(xVal, tempShowP5);
                                j++;
                            }
                        }

                        // The marker is styled on the chosen series' point at xVal, which exists
                        // because that series received a point for every x so far.
                        if (mark)
                        {
                            this.chart_plan.Series[seriseNum].Points[xVal].MarkerStyle = MarkerStyle.Circle;
                            this.chart_plan.Series[seriseNum].Points[xVal].MarkerColor = Color.Red;
                            this.chart_plan.Series[seriseNum].Points[xVal].MarkerBorderWidth = 2;
                            this.chart_plan.Series[seriseNum].Points[xVal].MarkerBorderColor = Color.Green;
                            // A value at or below zero gets the marker but no text label.
                            if (this.markShowTemp > 0f)
                            {
                                this.chart_plan.Series[seriseNum].Points[xVal].Label = markShowTemp.ToString("0.0");
                            }
                            this.chart_plan.Series[seriseNum].Points[xVal].LabelForeColor = Color.White;
                        }
                    }
                    else
                    {
                        // Before the history fills, each visible series gets chartDefaultVal, so
                        // every series keeps one point per x and Points[xVal] stays aligned.
                        if (is_milieu_temp)
                        {
                            this.chart_plan.Series[0].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }

                        if (is_temp_global)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_one)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_two)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_three)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_p1)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_p2)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_p3)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_p4)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                        if (is_temp_p5)
                        {
                            this.chart_plan.Series[j].Points.AddXY(xVal, chartDefaultVal);
                            j++;
                        }
                    }
                }
            }));
            // Cleared only after the redraw, so later calls take the full path again.
            this.isUpdateIng = false;
        }

    }
}
