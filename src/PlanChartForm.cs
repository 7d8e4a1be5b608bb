/*
 * Sets up a temperature-trend chart window. The constructor copies task settings and a shape
 * array. The Load handler gathers the designer controls into index-aligned lists, starts a
 * one-second timer and styles the chart; it then tags each shape checkbox from the shape array and
 * ticks the boxes whose bits are set in the shape bit field. That bit field, m_shapeFlag, uses
 * bits 0–7 for the three shape and five point checkboxes and bits 8–9 for the ambient and global
 * entries, and the same indices pick colors, checkbox captions and legend text. UpdateLegends
 * turns such a bit field into packed legend slots.
 */
using SharpGL.SceneGraph.Lighting;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


#region 温度图表
namespace Thermalanalyzer
{
    public partial class PlanChartForm : Form
    {
        /// <summary>
        /// Only runs InitializeComponent, so mySettData stays null and every settings field keeps
        /// its initializer, while PlanChartForm_Load reads mySettData on its first line.
        /// </summary>
        public PlanChartForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Copies the task settings out of mainData and keeps the shape array by reference for
        /// PlanChartForm_Load. 3 &lt;&lt; 8 is 768, which sets bits 8 and 9 (the ambient and global
        /// entries) on top of shapeFlag's bits 0–7; for example shapeFlag 5 gives 773. Because the
        /// value is added rather than ORed, shapeFlag must leave bits 8 and 9 clear.
        /// arry_shape_len, not arry_shape.Length, bounds the load loop.
        /// </summary>
        public PlanChartForm(int shapeFlag, SettingObject mainData,SHAPE_COM[] arry_shape,int arry_shape_len)
        {
            this.mySettData = mainData;
            this.m_language = mainData.Language1;
            this.m_shapeFlag = shapeFlag + (3 << 8);
            this.m_taskPath = mainData.TaskPath;
            this.m_tempPicVal = mainData.TempPicVal;
            this.m_taskFrequency = mainData.TaskFrequency;
            this.m_arry_shape = arry_shape;
            this.m_arry_shape_len = arry_shape_len;
            InitializeComponent();
        }
        private float[] y_markMax = new[] { float.NaN, float.NaN, float.NaN, float.NaN ,float.NaN};
        private float[] y_markMin = new[] { float.NaN, float.NaN, float.NaN, float.NaN ,float.NaN};
        private bool m_isMarkAuto = true;

        /// <summary>
        /// Order matters here. The control lists must be filled before the shape loop indexes
        /// checkBoxes and LabelBoxs. is_load is raised only after all checkboxes are ticked, just
        /// before the legend is drawn.
        /// </summary>
        private void PlanChartForm_Load(object sender, EventArgs e)
        {
            PlanSetLang(this.mySettData.Language1);
            // TaskTempMode 1 selects compared_mode 0; any other value, including 0, selects 1.
            if (this.mySettData.TaskTempMode == 1)
            {
                this.compared_mode = 0;
            }else
            {
                this.compared_mode = 1;
            }
           

            // colorPanels and textLabels form ten legend slots paired by index; UpdateLegends
            // fills them from slot 0 upward.
            this.colorPanels.Add(this.panel_color_1);
            this.colorPanels.Add(this.panel_color_2);
            this.colorPanels.Add(this.panel_color_3);
            this.colorPanels.Add(this.panel_color_4);
            this.colorPanels.Add(this.panel_color_5);
            this.colorPanels.Add(this.panel_color_6);
            this.colorPanels.Add(this.panel_color_7);
            this.colorPanels.Add(this.panel_color_8);
            this.colorPanels.Add(this.panel_color_9);
            this.colorPanels.Add(this.panel_color_10);
            this.textLabels.Add(this.label_1);
            this.textLabels.Add(this.label_2);
            this.textLabels.Add(this.label_3);
            this.textLabels.Add(this.label_4);
            this.textLabels.Add(this.label_5);
            this.textLabels.Add(this.label_6);
            this.textLabels.Add(this.label_7);
            this.textLabels.Add(this.label_8);
            this.textLabels.Add(this.label_9);
            this.textLabels.Add(this.label_10);

            // The order of checkBoxes defines the bit layout of the shape flags: indices 0–2 are
            // the shapes, 3–7 the points PT1–PT5, 8 ambient and 9 global. Both shape_flag − 1 and
            // the MyTool bit numbers index this list.
            this.checkBoxes.Add(this.cbox_shape_one);
            this.checkBoxes.Add(this.cbox_shape_two);
            this.checkBoxes.Add(this.cbox_shape_three);
            this.checkBoxes.Add(this.checkBox_pt_1);
            this.checkBoxes.Add(this.checkBox_pt_2);
            this.checkBoxes.Add(this.checkBox_pt_3);
            this.checkBoxes.Add(this.checkBox_pt_4);
            this.checkBoxes.Add(this.checkBox_pt_5);
            this.checkBoxes.Add(this.cbox_milieu_tmep);
            this.checkBoxes.Add(this.cbox_global_temp);

            // Ordered so that the shape loop writes the tag of checkBoxes[k] into LabelBoxs[k];
            // label_text_1 and label_text_2 sit at 8 and 9, the ambient and global positions,
            // which UpdateLegends reads for bits 8 and 9.
            this.LabelBoxs.Add(this.label_text_8);
            this.LabelBoxs.Add(this.label_text_9);
            this.LabelBoxs.Add(this.label_text_10);
            this.LabelBoxs.Add(this.label_text_3);
            this.LabelBoxs.Add(this.label_text_4);
            this.LabelBoxs.Add(this.label_text_5);
            this.LabelBoxs.Add(this.label_text_6);
            this.LabelBoxs.Add(this.label_text_7);
            this.LabelBoxs.Add(this.label_text_1);
            this.LabelBoxs.Add(this.label_text_2);

            // hTempCBs and hTempBoxVal are nine-entry lists paired by index (three shapes, five
            // points, global). Unlike checkBoxes they have no ambient entry, so index 8 here is
            // global, not ambient.
            this.hTempCBs.Add(this.cbox_h_temp_one);
            this.hTempCBs.Add(this.cbox_h_temp_two);
            this.hTempCBs.Add(this.cbox_h_temp_three);
            this.hTempCBs.Add(this.cbox_h_temp_p1);
            this.hTempCBs.Add(this.cbox_h_temp_p2);
            this.hTempCBs.Add(this.cbox_h_temp_p3);
            this.hTempCBs.Add(this.cbox_h_temp_p4);
            this.hTempCBs.Add(this.cbox_h_temp_p5);
            this.hTempCBs.Add(this.cbox_h_temp_global);

            this.hTempBoxVal.Add(this.tbox_h_val_one);
            this.hTempBoxVal.Add(this.tbox_h_val_two);
            this.hTempBoxVal.Add(this.tbox_h_val_three);
            this.hTempBoxVal.Add(this.tbox_h_val_p1);
            this.hTempBoxVal.Add(this.tbox_h_val_p2);
            this.hTempBoxVal.Add(this.tbox_h_val_p3);
            this.hTempBoxVal.Add(this.tbox_h_val_p4);
            this.hTempBoxVal.Add(this.tbox_h_val_p5);
            this.hTempBoxVal.Add(this.tbox_h_val_global);
            // Length of the shown history in time: queueNum points divided by the sampling rate,
            // e.g. 300 points at 2 samples per second give 150.
            showIntervalTime = queueNum / this.mySettData.TaskFrequency;
            // Only the parent folder of m_taskPath is created if absent; the file itself is not
            // opened here.
            FileInfo dir = new FileInfo(m_taskPath);
            if (!dir.Directory.Exists)
            {
                dir.Directory.Create();
            }
            
            // The timer object is created once per form, but Elapsed is attached on each load.
            // With AutoReset true, it raises UpdateTimerOut every 1000 ms on a thread-pool thread,
            // not the UI thread, until disabled.
            if (updateTimer == null)
            {
                updateTimer = new System.Timers.Timer(1000);
            }
            updateTimer.Elapsed += new ElapsedEventHandler(UpdateTimerOut);
            updateTimer.AutoReset = true;
            updateTimer.Enabled = true;
           
            // colors[i] is the series color for bit i of the shape flags, so this order must stay
            // aligned with checkBoxes: 0–7 shapes and points, 8 ambient, 9 global.
            colors[0] = Color.FromArgb(153, 102, 0);
            colors[1] = Color.FromArgb(255, 204, 255);
            colors[2] = Color.FromArgb(153, 0, 255);
            colors[3] = Color.FromArgb(155, 194, 230);
            colors[4] = Color.FromArgb(0, 255, 0);
            colors[5] = Color.FromArgb(0, 255, 255);
            colors[6] = Color.FromArgb(0, 102, 102);
            colors[7] = Color.FromArgb(0, 0, 255);
            colors[8] = Color.FromArgb(255, 255, 0);
            colors[9] = Color.FromArgb(255, 51, 0);
            // The ambient and global boxes are ticked directly because the bit loop below only
            // covers bits 0–7.
            this.cbox_milieu_tmep.Checked = true;
            this.cbox_global_temp.Checked = true;
            
            seriesNum = 0;

            InitChart(this.chart_plan, seriesNum);

            // Declared outside the loop, so a shape whose type matches no case keeps the previous
            // shape's tag, or the empty string if it is the first.
            string shapeTag = "";
            
            // Each SHAPE_COM's shape_flag is a 1-based slot in checkBoxes and LabelBoxs, and that
            // slot gets a caption built from the shape type; e.g. a point in group 4 becomes "P4".
            // shape_flag 0 or above 10 would index outside the lists.
            for (int i = 0; i < m_arry_shape_len; i++)
            {
                System.Windows.Forms.CheckBox cb = checkBoxes[m_arry_shape[i].shape_flag - 1];
                switch (m_arry_shape[i].shape_type)
                {
                    case (byte)POINTER_SHAPE.RECTANGLE:
                    case (byte)POINTER_SHAPE.CIRCLE:
                        if (m_arry_shape[i].shape_fun_code != (byte)SHAPE_FUN_CODE.LABEL)
                        {
                            // For non-label rectangles and circles, the slot's bit (shape_flag −
                            // 1) is rewritten with false and the result replaces m_shapeFlag.
                            // Those boxes are therefore left alone by the bit loop below, while
                            // label, ellipse and point slots keep whatever the constructor's
                            // shapeFlag gave them.
                            m_shapeFlag = MyTool.setIntegerSomeBit(m_arry_shape[i].shape_flag - 1,m_shapeFlag, false);
                            // Numbered by array position i + 1, not by type_group_index as the
                            // other cases are; a rectangle at position 2 becomes "#3".
                            shapeTag = "#" + (i+1);
                        }
                        else
                        {
                            shapeTag = "L" + m_arry_shape[i].type_group_index;
                        } 
                        break;
                        case (byte)POINTER_SHAPE.ELLIPSE: 
                            shapeTag = "R" + m_arry_shape[i].type_group_index; 
                            break;
                        case (byte)POINTER_SHAPE.POINT:
                            shapeTag = "P" + m_arry_shape[i].type_group_index; 
                            break;
                    default:
                        break;
                }
                cb.Tag = shapeTag;
                LabelBoxs[m_arry_shape[i].shape_flag-1].Text = shapeTag;
            }
          
            // Ticks boxes 0–7 whose bits are still set in m_shapeFlag. For example 773 has bits 0,
            // 2, 8 and 9 set, so the first and third boxes are ticked unless the shape loop
            // rewrote those bits.
            for(int i = 0; i < 8; i++)
            {
                if (MyTool.getIntegerSomeBit(m_shapeFlag, i) == 1)
                {
                    checkBoxes[i].Checked = true;
                }
            }
            // Rates of 1 or more are shown per second (2 → "2.0/Second"); slower rates are scaled
            // to per minute (0.5 → "30.0/Minute").
            if (this.mySettData.TaskFrequency >= 1)
            {
                this.label_show_sampling.Text = this.mySettData.TaskFrequency.ToString("0.0") + "/Second";
            }
            else
            {
                this.label_show_sampling.Text = (this.mySettData.TaskFrequency * 60).ToString("0.0") +"/Minute";
            }
          // Raised only after every checkbox change above; the legend is then rebuilt from
          // m_show_shapeFlag.
          this.is_load = true;
         UpdateLegends(m_show_shapeFlag);
            
        }
        private ResourceManager planResourceManager;
        private bool is_sett = false;

        /// <summary>
        /// Bit field of enabled entries: bits 0–7 follow checkBoxes 0–7, and bits 8–9 the ambient
        /// and global boxes. The constructor seeds it and the load loop edits bits of non-label
        /// rectangles and circles.
        /// </summary>
        private int m_shapeFlag = 0;
        /// <summary>
        /// Same bit layout as m_shapeFlag and read by UpdateLegends; its starting value 0 yields an
        /// empty legend.
        /// </summary>
        private int m_show_shapeFlag = 0;
        private int ls_show_shapeFlag = 0;

        private int m_show_picFlag = 0;
        private int ls_show_picFlag = 0;

        private string taskName = "";
        private Color[] colors = new Color[10];
        /// <summary>
        /// ConcurrentQueue allows the timer's thread-pool thread and the UI thread to use these
        /// buffers without extra locking. There is one max/average pair per shape and for global,
        /// one queue per point and one for ambient.
        /// </summary>
        private ConcurrentQueue<string> tempMarksQueue = new ConcurrentQueue<string>();
        private ConcurrentQueue<float> milieuTempQueue = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> maxTempQueueOne = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> avgTempQueueOne = new ConcurrentQueue<float>();

        private ConcurrentQueue<float> maxTempQueueTwo = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> avgTempQueueTwo = new ConcurrentQueue<float>();

        private ConcurrentQueue<float> maxTempQueueThree = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> avgTempQueueThree = new ConcurrentQueue<float>();

        private ConcurrentQueue<float> maxTempQueueGlobal = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> avgTempQueueGlobal = new ConcurrentQueue<float>();

        private ConcurrentQueue<float> tempQueueP1 = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> tempQueueP2 = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> tempQueueP3 = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> tempQueueP4 = new ConcurrentQueue<float>();
        private ConcurrentQueue<float> tempQueueP5 = new ConcurrentQueue<float>();

        private int startIndex = 0;
        private int queueNum = 300;//队列长度，将绘制的点的数量

        private string[] picTemp = new string[9];
        
        private int picValue = 50;
        private int showNum = 50;
        private bool is_milieu_temp = false;
        private bool is_temp_one = false;
        private bool is_temp_two = false;
        private bool is_temp_three = false;
        private bool is_temp_global = false;
        private bool is_temp_p1 = false;
        private bool is_temp_p2 = false;
        private bool is_temp_p3 = false;
        private bool is_temp_p4 = false;
        private bool is_temp_p5 = false;
        private int axisMax = 100;
        private int axisStep = 10;
        private int axis_space_min = 30;
        private int markMaxLen;
        private int markMinLen;
        private float markShowTemp;
        /// <summary>
        /// Each caption ends with a comma so any chosen set can be joined into one comma-separated
        /// line. Shapes and global contribute two columns (maximum and average), while ambient and
        /// each point contribute one.
        /// </summary>
        private string tempMilieu = "环境温度,";
        private string tempOne = "最高温,平均温,";
        private string tempTwo = "最高温,平均温,";
        private string tempThree = "最高温,平均温,";
        private string tempGlobal = "全局最高温,全局平均温,";
        private string tempP1 = "PT1温度,";
        private string tempP2 = "PT2温度,";
        private string tempP3 = "PT3温度,";
        private string tempP4 = "PT4温度,";
        private string tempP5 = "PT5温度,";
        private float tempShowOne;
        private float tempShowTwo;
        private float tempShowThree;
        private float tempShowGlobal;
        private float tempShowP1;
        private float tempShowP2;
        private float tempShowP3;
        private float tempShowP4;
        private float tempShowP5;
        private bool is_sampling = true;//true.采样中  false.暂停采样
        private int seriesNum = 0;
        private bool is_load = false;
        private int axisMin = 0;

        private bool init = true;
        private int old_temp_unit = 0;
        private string m_language = null;
        private string m_taskPath = "";

        private List<Label> LabelBoxs = new List<Label>();
        private List<CheckBox> checkBoxes = new List<CheckBox>();
        private List<CheckBox> hTempCBs = new List<CheckBox>();
        private List<MyTextBoxTwo> hTempBoxVal = new List<MyTextBoxTwo>();
        /// <summary>
        /// Sized nine, matching the nine entries of hTempCBs and hTempBoxVal.
        /// </summary>
        private float[] m_alertTemps = new float[9];
        List<Panel> colorPanels = new List<Panel>();
        List<Label> textLabels = new List<Label>();
        private System.Timers.Timer updateTimer;
        private int seconds = 0;
        private float m_tempPicVal = 0f;
        private float m_taskFrequency = 0f;
        private float chartDefaultVal = float.NaN;
        private int compared_mode = 0;
        private SettingObject mySettData;

        private int fileNameNum = 1;
        private double showIntervalTime;

        /// <summary>
        /// Kept by reference from the constructor; only the first m_arry_shape_len entries are
        /// read.
        /// </summary>
        private SHAPE_COM[] m_arry_shape = null;
        private int m_arry_shape_len = 0;

        private FileStream fs=null;
        private StreamWriter sw = null;

        private int saveNum = 1;

        private bool firstSave = false;

        private string csvText = "";
        private string timeStr = "";
        private string queueStr = "";
        private string timeStrPic = "";


        #region 配色
        private Color select_color = Color.FromArgb(27, 37, 70);
        private Color color_border = Color.FromArgb(0, 168, 217);
        #endregion

        #region 温度图表


        #region 初始化图表

        /// <summary>
        /// seriesNum is not used. Only the area, axis, font and legend styling is applied. The Y
        /// axis starts at 0 to 100 with an X interval of 5.
        /// </summary>
        private void InitChart(Chart chart, int seriesNum)
        {
            // Assumes the chart already has a first chart area and a first legend from
            // InitializeComponent; indexing [0] on an empty collection throws.
            chart.ChartAreas[0].AxisY.Minimum = 0;


            chart.ChartAreas[0].AxisY.Maximum = 100;
            chart.ChartAreas[0].AxisX.Interval = 5;
            chart.ChartAreas[0].BackColor = Color.FromArgb(17, 27, 60);
            chart.Titles.Clear();

            chart.ChartAreas[0].AxisX.TitleFont = new Font("微软雅黑 Light", 10f);
            chart.ChartAreas[0].AxisY.TitleFont = new Font("微软雅黑 Light", 12f);
            chart.ChartAreas[0].AxisX.LabelStyle.Font = new Font("微软雅黑 Light", 10f);
            chart.ChartAreas[0].AxisY.TitleForeColor = Color.White;
            chart.Legends[0].BackColor = Color.FromArgb(75, 75, 75);

        }
        #endregion



        #endregion

        #region 图形相关
        /// <summary>
        /// Clears all ten slots, then packs the set bits into consecutive slots from slot 0: bits 7
        /// down to 0 first, then 8 (ambient) and 9 (global). With bits 1, 4 and 8 set, slot 0 gets
        /// colors[4] with checkBoxes[4]'s tag, slot 1 gets colors[1], and slot 2 gets colors[8]
        /// with label_text_1's text. Since at most ten bits are read, drawIndex never passes 9.
        /// </summary>
        private void UpdateLegends(int showShapeFlag)
        {
            for (int i = 0; i < colorPanels.Count; i++)
            {
                colorPanels[i].BackColor = Color.Transparent;
                textLabels[i].Text = "";

            }
            int drawIndex = 0;
            // Counting down means higher-numbered entries come first in the legend, so PT5 (bit 7)
            // precedes the shapes.
            for(int i = 7; i >= 0; i--)
            {
                if(MyTool.getIntegerSomeBit(showShapeFlag,i) == 1)
                {
                    colorPanels[drawIndex].BackColor = colors[i];
                    // Tag is assigned only for slots named in the shape array, so each set bit 0–7
                    // must belong to such a slot.
                    textLabels[drawIndex].Text = checkBoxes[i].Tag.ToString();
                    drawIndex++;
                }
            }
            // Bits 8 and 9 take their text from fixed labels instead of a checkbox Tag.
            if(MyTool.getIntegerSomeBit(showShapeFlag, 8) == 1)
            {
                colorPanels[drawIndex].BackColor = colors[8];
                textLabels[drawIndex].Text = label_text_1.Text;
                drawIndex++;
            }
            if (MyTool.getIntegerSomeBit(showShapeFlag, 9) == 1)
            {
                colorPanels[drawIndex].BackColor = colors[9];
                textLabels[drawIndex].Text = label_text_2.Text;
            }
        }


        #region  更新数据
        #region 更新图表
        private int updateChart()
        {

            return 0;
        }
        #endregion
		#endregion
        #endregion
        #region 任务操作
        private float queueFloat = 0;
        private string taskPicName = "";
        private bool isTaskInit = true;
        int autoAxisMax = 100;
        int autoAxisMin = 0;
        bool isUpdateIng = false;
        #endregion

        bool is_save = false;
        public bool myTopMost = false;

        public event ClosePlanChart MyClosePlanChart;

        public event TransferPlan MyTransferPlan;

        private bool m_isHTempAll = false;
        private bool m_isShowAll = false;

        /// <summary>
        /// Designer-owned controls: InitializeComponent creates and lays them out, and
        /// PlanChartForm_Load groups many of them into the index-aligned lists above.
        /// </summary>
        private IContainer components;
        private Panel panel_top;
        private Panel panel_Fill;
        private Panel panel_Bottom;
        private Chart chart_plan;
        private GroupBox groupBox1;
        private RadioButton radioButton_max;
        private RadioButton radioButton_avg;
        private Panel panel_chart_left;
        private Panel panel_task;
        private Button button_task_cancel;
        private Button button_task_ok;
        private TextBox textBox_task_name;
        private Label label1;
        private Panel panel_x_up;
        private Panel panel_x_down;
        private Panel panel_x_shrink;
        private Panel panel_x_zoom;
        private Label label_unit;
        private Label label_time;
        private Label end_time;
        private Label start_time;
        private Label label3;
        private ComboBox comboBoxUnit;
        private MyTabControl myTabControl_fill;
        private TabPage tabPage_view;
        private TabPage tabPage_setting;
        private Panel panel_sett_fill;
        private Label label4;
        private Label label_sett_unit;
        private Button but_cancel;
        private Button but_ok;
        private Label label_show_pic;
        private Label label7;
        private Label label_show_temp;
        private Label label5;
        private Label label_show_sampling;
        private Label label9;
        private Panel panel_open_task;
        private Label label_but_save;
        private Panel panel_chart_top;
        private Panel panel_title_fill;
        private Panel panel3;
        private Panel panel_left;
        private Panel panel_chart_sett;
        private Panel panel_chart_design;
        private Label label_but_sett;
        private Label label_but_chart;
        private Panel panel4;
        private Panel panel2;
        private Panel panel1;
        private Label label_title;
        private Label label_play_status;
        private Panel panel_play_status;
        private Panel panel_nail_but;
        private Panel panel_but_close;
        private Label label2;
        private Label label8;
        private Label label6;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Panel panel16;
        private Panel panel17;
        private Panel panel12;
        private Panel panel11;
        private Panel panel10;
        private Panel panel9;
        private Panel panel8;
        private Label label_1;
        private Panel panel_color_1;
        private Label label_2;
        private Panel panel_color_2;
        private Label label_3;
        private Panel panel_color_3;
        private Label label_4;
        private Panel panel_color_4;
        private Label label_5;
        private Panel panel_color_5;
        private Label label_6;
        private Panel panel_color_6;
        private Label label_7;
        private Panel panel_color_7;
        private Label label_8;
        private Panel panel_color_8;
        private Label label_9;
        private Panel panel_color_9;
        private Label label_10;
        private Panel panel_color_10;
        private Panel panel21;
        private Panel panel_save;
        private Panel panel23;
        private Label label10;
        private Panel panel22;
        private Label label_clear_time;
        private Panel panel28;
        private Panel panel20;
        private Panel panel26;
        private Panel panel19;
        private Panel panel25;
        private Panel panel18;
        private Panel panel24;
        private Label label11;
        private Panel panel_but_mark;
        /// <summary>
        /// The nine tbox_h_val_* boxes go into hTempBoxVal and the nine cbox_h_temp_* boxes into
        /// hTempCBs during load. textBox_h_temp, textBox_val, checkBox_h_temp and checkBox_show_all
        /// are not added to any list.
        /// </summary>
        private MyTextBoxTwo tbox_h_val_global;
        private MyTextBoxTwo tbox_h_val_three;
        private MyTextBoxTwo tbox_h_val_two;
        private MyTextBoxTwo tbox_h_val_one;
        private MyTextBoxTwo tbox_h_val_p5;
        private MyTextBoxTwo tbox_h_val_p4;
        private MyTextBoxTwo tbox_h_val_p3;
        private MyTextBoxTwo tbox_h_val_p2;
        private MyTextBoxTwo tbox_h_val_p1;
        private MyTextBoxTwo textBox_h_temp;
        private MyTextBoxTwo textBox_val;
        private CheckBoxEx cbox_h_temp_three;
        private CheckBoxEx cbox_h_temp_two;
        private CheckBoxEx cbox_h_temp_one;
        private CheckBoxEx cbox_h_temp_p5;
        private CheckBoxEx cbox_h_temp_p4;
        private CheckBoxEx cbox_h_temp_p3;
        private CheckBoxEx cbox_h_temp_p2;
        private CheckBoxEx cbox_h_temp_p1;
        private CheckBoxEx cbox_h_temp_global;
        private CheckBoxEx checkBox_h_temp;
        private CheckBoxEx cbox_shape_three;
        private CheckBoxEx cbox_shape_two;
        private CheckBoxEx cbox_shape_one;
        private CheckBoxEx checkBox_pt_5;
        private CheckBoxEx checkBox_pt_4;
        private CheckBoxEx checkBox_pt_3;
        private CheckBoxEx checkBox_pt_2;
        private CheckBoxEx checkBox_pt_1;
        private CheckBoxEx cbox_global_temp;
        private CheckBoxEx checkBox_show_all;
        private CheckBoxEx cbox_milieu_tmep;
        /// <summary>
        /// label_text_1 and label_text_2 also supply the legend text for bits 8 and 9 in
        /// UpdateLegends.
        /// </summary>
        private Label label_text_10;
        private Label label_text_9;
        private Label label_text_8;
        private Label label_text_7;
        private Label label_text_6;
        private Label label_text_5;
        private Label label_text_4;
        private Label label_text_3;
        private Label label_text_2;
        private Label label_text_1;
    }
}
#endregion
