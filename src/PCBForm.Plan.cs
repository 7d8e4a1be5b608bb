using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        #region 温度图表
        /// <summary>
        /// Alarm limits last applied in the chart window, in °C, -1000 = off. Indexes 0 to 2 are the
        /// shapes, 3 to 7 the points P1 to P5, and 8 the whole image. Null while no limits are set.
        /// </summary>
        private float[] planAlertTemps = null;

        /// <summary>
        /// One chart sample per tick: [0] ambient, [1]/[2] whole image max/avg, [3] to [8] max/avg of
        /// shapes 1 to 3, [9] to [13] points P1 to P5, NaN where there is none.
        /// </summary>
        private void planTimeTimer_Tick(object sender, EventArgs e)
        {
            // The rate is the saved one (per second) from the chart's opening on.
            planTimeTimer.Interval = (int)(1000 / settData.TaskFrequency);
            // UpdateTemp invokes onto the chart, so it needs the chart's handle.
            if (planChartForm == null || !planChartForm.IsHandleCreated || !is_open)
            {
                return;
            }
            float[] temps = GetPlanTemps();
            PlanAlarm(temps);
            // at() keeps the full path of the last picture taken for the task. The chart wants
            // the bare name, and only once.
            string jpgName = "";
            if (!string.IsNullOrEmpty(saveFilePathCSV))
            {
                jpgName = Path.GetFileName(saveFilePathCSV);
                saveFilePathCSV = "";
            }
            // at() measures this text but draws tempProbeStr, so both hold the same.
            tempProbeStr = SensorTempStr + planTemp.ToString("0.0") + tempUnitStr;
            planChartForm.UpdateTemp(temps, jpgName, mainData.TempUnit);
        }

        /// <summary>
        /// Reads the sample from the current frame. Shapes are measured as at() does, in sensor
        /// px, over temperatures indexed Y * irRawDataWidth + X.
        /// </summary>
        private float[] GetPlanTemps()
        {
            float[] temps = new float[14];
            for (int i = 0; i < temps.Length; i++)
            {
                temps[i] = float.NaN;
            }
            float[] frame = mLastThermImage_replace;
            int len = irRawDataWidth * irRawDataHeight;
            temps[0] = planTemp;
            temps[1] = m_tempPoint.maxTemp;
            float sum = 0;
            for (int i = 0; i < len; i++)
            {
                sum += frame[i];
            }
            temps[2] = sum / len;

            float atemp_plan = 0, tmax_plan = 0, tmin_plan = 0, ctemp_plan = 0;
            Point pmax_plan = new Point(), pmin_plan = new Point();
            for (int i = 0; i < arry_shape_len; i++)
            {
                SHAPE_COM shape = arry_shape_video[i];
                // shape_flag 1 to 3 is the shape's slot in the chart and in arry_pol_*.
                int slot = shape.shape_flag - 1;
                arry_pol_max[slot] = float.NaN;
                arry_pol_avg[slot] = float.NaN;
                switch (shape.shape_type)
                {
                    case (int)SHAPE_TYPE.M_RECT:
                        MyShapeCompute.getRectTemp(frame, irRawDataWidth, irRawDataHeight, shape.shape_points[0],
                            (shape.shape_points[1].X - shape.shape_points[0].X),
                            (shape.shape_points[1].Y - shape.shape_points[0].Y),
                            ref atemp_plan, ref pmax_plan, ref tmax_plan, ref pmin_plan, ref tmin_plan, ref ctemp_plan);
                        break;
                    case (int)SHAPE_TYPE.M_POLYGON:
                        MyShapeCompute.getPolygonTemp(frame, irRawDataWidth, irRawDataHeight, shape.shape_points, shape.min_p, shape.max_p,
                            ref atemp_plan, ref pmax_plan, ref tmax_plan, ref pmin_plan, ref tmin_plan);
                        break;
                    case (int)SHAPE_TYPE.M_LINES:
                        MyShapeCompute.getLineTemp(frame, irRawDataWidth, shape.shape_points, shape.points_len,
                            ref atemp_plan, ref pmax_plan, ref tmax_plan, ref pmin_plan, ref tmin_plan);
                        break;
                    default:
                        // Other kinds are not measured (at() measures none of them either).
                        continue;
                }
                arry_pol_max[slot] = tmax_plan;
                arry_pol_avg[slot] = atemp_plan;
                temps[3 + slot * 2] = arry_pol_max[slot];
                temps[4 + slot * 2] = arry_pol_avg[slot];
            }
            // Points have shape_flag 4 to 8, which gives P1 to P5 at [9] to [13].
            for (int i = 0; i < arry_point_len; i++)
            {
                Point p = arry_point[i].shape_points[0];
                temps[arry_point[i].shape_flag + 5] = frame[p.Y * irRawDataWidth + p.X];
            }
            return temps;
        }

        /// <summary>
        /// Compares the sample with the chart's alarm limits. Limit i (0 to 7) belongs to
        /// shape_flag i + 1 and sets alert_flag bit i; limit 8 is the whole image and sets bit 9.
        /// Shapes and the whole image are compared by their max or avg, as the task mode says.
        /// With IsExceedTempPic, an alarm while recording asks at() for a picture into the task
        /// folder.
        /// </summary>
        private void PlanAlarm(float[] temps)
        {
            if (planAlertTemps == null)
            {
                return;
            }
            // Task mode 1 compares the max values, any other mode the averages.
            int avg = settData.TaskTempMode == 1 ? 0 : 1;
            bool over = false;
            for (int i = 0; i < 9; i++)
            {
                float value;
                int bit = i;
                if (i < 3)
                {
                    value = temps[3 + i * 2 + avg];
                }
                else if (i < 8)
                {
                    value = temps[i + 6];
                }
                else
                {
                    value = temps[1 + avg];
                    bit = 9;
                }
                // NaN (no such shape) never compares above a limit.
                bool on = planAlertTemps[i] != -1000f && value > planAlertTemps[i];
                alert_flag = MyTool.setIntegerSomeBit(bit, alert_flag, on);
                over = over || on;
            }
            if (over && settData.IsExceedTempPic && is_saveCSV && !is_pic_lock && !is_pictures)
            {
                is_pictures_csv = true;
            }
        }

        /// <summary>
        /// Messages from the chart window. Kind 0: recording started (value 1, path = task folder)
        /// or stopped (value 0). Kind 1: settings applied, with the alarm limits. Kind 2: task
        /// snapshot to the given .jpg; this one comes on the thread that called UpdateTemp.
        /// </summary>
        private void ToPlanTransfer(int kind, float value, string path, SettingObject s, float[] alertTemps)
        {
            switch (kind)
            {
                case 0:
                    if (value != 0)
                    {
                        taskFolder = path;
                        is_saveCSV = true;
                    }
                    else
                    {
                        is_saveCSV = false;
                    }
                    break;
                case 1:
                    // The chart keeps this array and resets it to -1000 on a language change, so
                    // the reference is kept rather than a copy.
                    planAlertTemps = alertTemps;
                    // The rate is per second and capped at 5 by the chart.
                    planTimeTimer.Interval = (int)(1000 / s.TaskFrequency);
                    break;
                case 2:
                    saveFilePath = path;
                    is_pictures = true;
                    break;
            }
        }

        /// <summary>
        /// The chart window is closing: stop feeding it and drop it.
        /// </summary>
        private void ToPlanCloseChart(int code)
        {
            planTimeTimer.Stop();
            planChartForm = null;
            is_planShow = false;
            is_saveCSV = false;
            planAlertTemps = null;
            // The alarms its limits raised go with them.
            alert_flag = 0;
        }
        #endregion
    }
}
