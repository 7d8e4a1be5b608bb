/*
 * Opens PlanChartForm from PCBForm's analysis menu item and checks its curves, CSV recording,
 * alarm settings, shape removal and language and unit changes against the scene's 85 °C peak. Open
 * waits until the chart has both series and a real sample. Press calls a chart handler with the
 * wired control as sender. KeepSettings snapshots every SettingObject property by reflection and
 * writes them back in finally, so a failing assertion still restores them. Background results are
 * awaited through WaitFor with a message naming what never arrived.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static Thermalanalyzer.Tests.FormHarness;

namespace Thermalanalyzer.Tests
{
    /// <summary>
    /// The temperature chart window, opened through PCBForm's "analysis" item, on the camera
    /// stand-in's scene (hottest pixel 85 °C). Without shapes it shows two curves: series 0
    /// ambient, series 1 the whole image's max. Settings the tests change are put back, because
    /// the form saves them on closing.
    /// </summary>
    [Collection("Form")]
    public class PlanChartTests
    {
        // Opens the chart as the user does and waits for its first sample.
        internal static PlanChartForm Open(PCBForm f)
        {
            Click(f, "toolStripMenuItem_analysis_Click");
            PlanChartForm c = Get<PlanChartForm>(f, "planChartForm");
            Chart chart = Get<Chart>(c, "chart_plan");
            // Points may exist before any sample, so the wait is for a Y value in series 1 that is
            // not NaN.
            WaitFor(() => chart.Series.Count == 2 && chart.Series[1].Points.Any(p => !double.IsNaN(p.YValues[0])), "no chart sample");
            return c;
        }

        // Clicks a chart control: calls the handler the designer wired, with the control as sender.
        private static void Press(PlanChartForm c, string handler, string control)
        {
            Call(c, handler, Get<Control>(c, control), EventArgs.Empty);
            Pump(20);
        }

        // Runs body and puts every setting back afterwards.
        private static void KeepSettings(PCBForm f, Action<SettingObject> body)
        {
            SettingObject s = Get<SettingObject>(f, "mainData");
            // Values are kept in GetProperties order and restored by walking the same order, so
            // kept[i] belongs to the i-th property.
            object[] kept = typeof(SettingObject).GetProperties().Select(p => p.GetValue(s, null)).ToArray();
            try
            {
                body(s);
            }
            finally
            {
                int i = 0;
                foreach (var p in typeof(SettingObject).GetProperties())
                {
                    p.SetValue(s, kept[i++], null);
                }
            }
        }

        [Fact]
        public void Analysis_ChartSeriesHoldTheSceneMax()
        {
            Run(f =>
            {
                PlanChartForm c = Open(f);
                Chart chart = Get<Chart>(c, "chart_plan");
                // The max curve holds 300 points, and the last one is the 85 °C peak.
                Assert.Equal(300, chart.Series[1].Points.Count);
                Assert.Equal(85.0, chart.Series[1].Points.Last().YValues[0], 1);
                // The auto Y axis covers the peak: (int)(85 + 2).
                Assert.Equal(87, chart.ChartAreas[0].AxisY.Maximum);
            });
        }

        [Fact]
        public void Record_WritesTaskCsvWithHeaderRowsAndSnapshot()
        {
            Run(f => KeepSettings(f, s =>
            {
                // A fresh folder under the temp path keeps this run's files apart; it is deleted
                // at the end.
                string dir = Path.Combine(Path.GetTempPath(), "plantask_" + Guid.NewGuid().ToString("N"));
                s.TaskPath = dir;
                PlanChartForm c = Open(f);
                // The first save click opens the task panel, OK with a name starts recording, and
                // the second save click stops it.
                Press(c, "button_save_Click", "panel_save");
                Assert.True(Get<Panel>(c, "panel_task").Visible);
                Get<TextBox>(c, "textBox_task_name").Text = "job";
                Press(c, "button_task_ok_Click", "button_task_ok");
                Assert.True(Get<bool>(f, "is_saveCSV"));
                // Recording runs until saveNum passes 2.
                WaitFor(() => Get<int>(c, "saveNum") > 2, "no rows recorded");
                Press(c, "button_save_Click", "panel_save");
                Assert.False(Get<bool>(f, "is_saveCSV"));

                string[] lines = File.ReadAllLines(Path.Combine(dir, "job", "job_1.csv"));
                ResourceManager r = Get<ResourceManager>(c, "planResourceManager");
                string[] head = { "No", "Time", "SensorTemp", "MaxTemp", "AvgTemp", "MaxiTempPic", "AvgiTempPic", "TaskPic", "TaskInfo" };
                // Header cells come from the chart's resource manager, so the check holds in any
                // language.
                Assert.Equal(string.Join(",", head.Select(r.GetString)), lines[0]);
                Assert.Equal(3, lines.Length);
                string[] first = lines[1].Split(','), second = lines[2].Split(',');
                // Row 1 has nine fields: number 1, max 85.0, the task snapshot name in field 7 and
                // the task info last. Row 2 has seven fields with empty image columns.
                Assert.Equal(new[] { "1", "85.0" }, new[] { first[0], first[3] });
                // The time field reads year-month-day, then hour:minute:second, then four more
                // digits.
                Assert.Matches(@"^\d{4}-\d\d-\d\d-\d\d:\d\d:\d\d-\d{4}$", first[1]);
                Assert.Equal(9, first.Length);
                Assert.StartsWith(r.GetString("Temp") + "：°C；", first[8]);
                Assert.Equal(new[] { "2", "85.0", "", "" }, new[] { second[0], second[3], second[5], second[6] });
                Assert.Equal(7, second.Length);
                // Row 1 names the task snapshot, which the main form saves into the task folder.
                WaitFor(() => File.Exists(Path.Combine(dir, "job", first[7])), "no task snapshot");
                Directory.Delete(dir, true);
            }));
        }

        [Fact]
        public void Settings_AlarmLimitBelowMaxSetsAlarm_InvalidLimitRefused_CloseEndsIt()
        {
            Run(f => KeepSettings(f, s =>
            {
                PlanChartForm c = Open(f);
                MyTabControl tabs = Get<MyTabControl>(c, "myTabControl_fill");
                Press(c, "panel_sett_Click", "panel_chart_sett");
                // Tab 1 is the settings page; a valid OK returns to tab 0.
                Assert.Equal(1, tabs.SelectedIndex);
                Get<CheckBox>(c, "cbox_h_temp_global").Checked = true;
                MyTextBoxTwo limit = Get<MyTextBoxTwo>(c, "tbox_h_val_global");
                Assert.Equal("50.0", limit.Text);
                limit.Text = "80.0";
                Press(c, "but_ok_Click", "but_ok");
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.True(s.IsExceedTempPic);
                // The 80 °C limit is below the 85 °C image max, so bit 9 of alert_flag, the
                // whole-image alarm, must be set.
                WaitFor(() => MyTool.getIntegerSomeBit(Get<int>(f, "alert_flag"), 9) == 1, "no whole-image alarm");

                Press(c, "panel_sett_Click", "panel_chart_sett");
                // "8o" is not a number, so OK is refused: the border turns red, tab 1 stays open,
                // and slot 8 of planAlertTemps keeps 80.
                limit.Text = "8o";
                Press(c, "but_ok_Click", "but_ok");
                Assert.Equal(Color.Red, limit.BorderColor);
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.Equal(80f, Get<float[]>(f, "planAlertTemps")[8]);
                // Cancel puts the box back to the stored "80.0".
                Press(c, "but_cancel_Click", "panel_chart_design");
                Assert.Equal("80.0", limit.Text);
                // Closing the chart ends its alarms.
                Press(c, "panel_but_close_Click", "panel_but_close");
                Assert.Equal(0, MyTool.getIntegerSomeBit(Get<int>(f, "alert_flag"), 9));
            }));
        }

        [Fact]
        public void RemovingShapes_KeepsMaxAndAverageQueuesAligned()
        {
            Run(f =>
            {
                PlanChartForm c = Open(f);
                Func<bool> aligned = () => Get<ConcurrentQueue<float>>(c, "avgTempQueueOne").Count == Get<ConcurrentQueue<float>>(c, "maxTempQueueOne").Count;
                // Compared by max (mode 0): the Delete key removes one shape, Reset all.
                Assert.Equal(0, Get<int>(c, "compared_mode"));
                Click(f, "but_add_rect_Click");
                // Draws a rectangle around A, then moves, presses and releases at its centre to
                // select it before Delete.
                Drag(f, Pic(f, 35, 25), Pic(f, 65, 55));
                Move(f, Pic(f, 50, 40));
                Down(f, Pic(f, 50, 40));
                Up(f, Pic(f, 50, 40));
                Key(f, Keys.Delete);
                Assert.Equal(0, Get<int>(f, "arry_shape_len"));
                // The average and max queues must hold equal counts after each removal.
                Assert.True(aligned());
                Click(f, "but_add_rect_Click");
                Drag(f, Pic(f, 35, 25), Pic(f, 65, 55));
                Click(f, "label_but_reset_Click");
                Assert.True(aligned());
            });
        }

        [Fact]
        public void AfterARefusedOk_LanguageAndUnitChangesGoOn()
        {
            Run(f =>
            {
                PlanChartForm c = Open(f);
                try
                {
                    Press(c, "panel_sett_Click", "panel_chart_sett");
                    Get<MyTextBoxTwo>(c, "textBox_h_temp").Text = "x";
                    Press(c, "but_ok_Click", "but_ok");
                    // The refused OK keeps the settings tab open; the language and unit changes
                    // that follow must still reach the chart.
                    Assert.Equal(1, Get<MyTabControl>(c, "myTabControl_fill").SelectedIndex);
                    Apply(f, s => s.Language1 = "es");
                    Assert.Equal("Gráfico de temperatura", c.Text);
                    Apply(f, s => s.TempUnit = 2);
                    WaitFor(() => Get<Label>(c, "label_unit").Text == "°F", "unit not switched");
                }
                finally
                {
                    Apply(f, s => { s.Language1 = "en"; s.TempUnit = 1; });
                }
            });
        }

        [Fact]
        public void ShapeOverItsLimit_IsOutlinedRedOnTheLiveView()
        {
            Run(f => KeepSettings(f, s =>
            {
                Click(f, "but_add_rect_a_Click");
                Drag(f, Pic(f, 35, 25), Pic(f, 65, 55));
                PlanChartForm c = Get<PlanChartForm>(f, "planChartForm");
                Press(c, "panel_sett_Click", "panel_chart_sett");
                // A 55 °C limit for the first shape is below A's 60 °C, so bit 0 of alert_flag
                // must be set.
                Get<CheckBox>(c, "cbox_h_temp_one").Checked = true;
                Get<MyTextBoxTwo>(c, "tbox_h_val_one").Text = "55.0";
                Press(c, "but_ok_Click", "but_ok");
                WaitFor(() => MyTool.getIntegerSomeBit(Get<int>(f, "alert_flag"), 0) == 1, "no alarm on R1");
                Pump(300);
                // The top edge of the box, just above its black middle line.
                Point top = ((Point[])Call(f, "rawShapeToShow", Get<SHAPE_COM[]>(f, "arry_shape")[0].shape_points))[0];
                Color edge = ((Bitmap)Get<PictureBox>(f, "pictureBox_display").Image).GetPixel(top.X + 20, top.Y - 1);
                Assert.True(edge.R > 200 && edge.G < 80 && edge.B < 80, edge.ToString());
            }));
        }
    }
}
