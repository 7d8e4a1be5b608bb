namespace Thermalanalyzer
{
    public partial class PlanChartForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Creates the controls declared in PlanChartForm.cs. Layout is set here; captions come from
        /// PlanChartForm.resx, applied by SetLang on Load. No series box starts checked: Load checks them
        /// once the lists and colours exist, and their CheckedChanged handlers add the series.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            this.panel_title_fill = new System.Windows.Forms.Panel();
            this.panel_play_status = new System.Windows.Forms.Panel();
            this.label_play_status = new System.Windows.Forms.Label();
            this.panel_nail_but = new System.Windows.Forms.Panel();
            this.panel_but_close = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_Fill = new System.Windows.Forms.Panel();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_chart_design = new System.Windows.Forms.Panel();
            this.label_but_chart = new System.Windows.Forms.Label();
            this.panel_chart_sett = new System.Windows.Forms.Panel();
            this.label_but_sett = new System.Windows.Forms.Label();
            this.myTabControl_fill = new Thermalanalyzer.MyTabControl();
            this.tabPage_view = new System.Windows.Forms.TabPage();
            this.panel_task = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_task_name = new System.Windows.Forms.TextBox();
            this.button_task_ok = new System.Windows.Forms.Button();
            this.button_task_cancel = new System.Windows.Forms.Button();
            this.chart_plan = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel_chart_left = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel_color_1 = new System.Windows.Forms.Panel();
            this.label_1 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel_color_2 = new System.Windows.Forms.Panel();
            this.label_2 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel_color_3 = new System.Windows.Forms.Panel();
            this.label_3 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel_color_4 = new System.Windows.Forms.Panel();
            this.label_4 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel_color_5 = new System.Windows.Forms.Panel();
            this.label_5 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel_color_6 = new System.Windows.Forms.Panel();
            this.label_6 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel_color_7 = new System.Windows.Forms.Panel();
            this.label_7 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel_color_8 = new System.Windows.Forms.Panel();
            this.label_8 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel_color_9 = new System.Windows.Forms.Panel();
            this.label_9 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel_color_10 = new System.Windows.Forms.Panel();
            this.label_10 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.start_time = new System.Windows.Forms.Label();
            this.end_time = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_chart_top = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel_save = new System.Windows.Forms.Panel();
            this.label_but_save = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label_clear_time = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel_open_task = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label_unit = new System.Windows.Forms.Label();
            this.panel_but_mark = new System.Windows.Forms.Panel();
            this.panel_x_up = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_x_down = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_x_zoom = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel_x_shrink = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage_setting = new System.Windows.Forms.TabPage();
            this.panel_sett_fill = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_max = new System.Windows.Forms.RadioButton();
            this.radioButton_avg = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_h_temp = new Thermalanalyzer.MyTextBoxTwo();
            this.label_sett_unit = new System.Windows.Forms.Label();
            this.checkBox_h_temp = new Thermalanalyzer.CheckBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_val = new Thermalanalyzer.MyTextBoxTwo();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.checkBox_show_all = new Thermalanalyzer.CheckBoxEx();
            this.cbox_milieu_tmep = new Thermalanalyzer.CheckBoxEx();
            this.label_text_1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbox_global_temp = new Thermalanalyzer.CheckBoxEx();
            this.label_text_2 = new System.Windows.Forms.Label();
            this.cbox_h_temp_global = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_global = new Thermalanalyzer.MyTextBoxTwo();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cbox_shape_one = new Thermalanalyzer.CheckBoxEx();
            this.label_text_8 = new System.Windows.Forms.Label();
            this.cbox_h_temp_one = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_one = new Thermalanalyzer.MyTextBoxTwo();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cbox_shape_two = new Thermalanalyzer.CheckBoxEx();
            this.label_text_9 = new System.Windows.Forms.Label();
            this.cbox_h_temp_two = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_two = new Thermalanalyzer.MyTextBoxTwo();
            this.panel19 = new System.Windows.Forms.Panel();
            this.cbox_shape_three = new Thermalanalyzer.CheckBoxEx();
            this.label_text_10 = new System.Windows.Forms.Label();
            this.cbox_h_temp_three = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_three = new Thermalanalyzer.MyTextBoxTwo();
            this.panel20 = new System.Windows.Forms.Panel();
            this.checkBox_pt_1 = new Thermalanalyzer.CheckBoxEx();
            this.label_text_3 = new System.Windows.Forms.Label();
            this.cbox_h_temp_p1 = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_p1 = new Thermalanalyzer.MyTextBoxTwo();
            this.panel24 = new System.Windows.Forms.Panel();
            this.checkBox_pt_2 = new Thermalanalyzer.CheckBoxEx();
            this.label_text_4 = new System.Windows.Forms.Label();
            this.cbox_h_temp_p2 = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_p2 = new Thermalanalyzer.MyTextBoxTwo();
            this.panel25 = new System.Windows.Forms.Panel();
            this.checkBox_pt_3 = new Thermalanalyzer.CheckBoxEx();
            this.label_text_5 = new System.Windows.Forms.Label();
            this.cbox_h_temp_p3 = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_p3 = new Thermalanalyzer.MyTextBoxTwo();
            this.panel26 = new System.Windows.Forms.Panel();
            this.checkBox_pt_4 = new Thermalanalyzer.CheckBoxEx();
            this.label_text_6 = new System.Windows.Forms.Label();
            this.cbox_h_temp_p4 = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_p4 = new Thermalanalyzer.MyTextBoxTwo();
            this.panel28 = new System.Windows.Forms.Panel();
            this.checkBox_pt_5 = new Thermalanalyzer.CheckBoxEx();
            this.label_text_7 = new System.Windows.Forms.Label();
            this.cbox_h_temp_p5 = new Thermalanalyzer.CheckBoxEx();
            this.tbox_h_val_p5 = new Thermalanalyzer.MyTextBoxTwo();
            this.but_ok = new System.Windows.Forms.Button();
            this.but_cancel = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label_show_temp = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_show_sampling = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_show_pic = new System.Windows.Forms.Label();
            this.panel_top.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_play_status.SuspendLayout();
            this.panel_Fill.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.panel_chart_design.SuspendLayout();
            this.panel_chart_sett.SuspendLayout();
            this.myTabControl_fill.SuspendLayout();
            this.tabPage_view.SuspendLayout();
            this.panel_task.SuspendLayout();
            this.panel_chart_left.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel_chart_top.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel_open_task.SuspendLayout();
            this.panel_x_up.SuspendLayout();
            this.panel_x_down.SuspendLayout();
            this.panel_x_zoom.SuspendLayout();
            this.panel_x_shrink.SuspendLayout();
            this.tabPage_setting.SuspendLayout();
            this.panel_sett_fill.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.panel1);
            this.panel_top.Controls.Add(this.panel_play_status);
            this.panel_top.Controls.Add(this.panel_nail_but);
            this.panel_top.Controls.Add(this.panel_but_close);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(998, 36);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_title_fill);
            this.panel1.Controls.Add(this.label_title);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // label_title
            // 
            this.label_title.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_title.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_title.Name = "label_title";
            this.label_title.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_title.Size = new System.Drawing.Size(300, 36);
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // panel_title_fill
            // 
            this.panel_title_fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_title_fill.Name = "panel_title_fill";
            this.panel_title_fill.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // panel_play_status
            // 
            this.panel_play_status.Controls.Add(this.label_play_status);
            this.panel_play_status.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_play_status.Name = "panel_play_status";
            this.panel_play_status.Size = new System.Drawing.Size(110, 36);
            this.panel_play_status.Click += new System.EventHandler(this.panel_play_status_Click);
            // 
            // label_play_status
            // 
            this.label_play_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_play_status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(217)))));
            this.label_play_status.Name = "label_play_status";
            this.label_play_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_nail_but
            // 
            this.panel_nail_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.nail;
            this.panel_nail_but.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_nail_but.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_nail_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_nail_but.Name = "panel_nail_but";
            this.panel_nail_but.Size = new System.Drawing.Size(36, 36);
            this.panel_nail_but.Click += new System.EventHandler(this.panel_nail_but_Click);
            this.panel_nail_but.MouseEnter += new System.EventHandler(this.panel_nail_but_MouseEnter);
            this.panel_nail_but.MouseLeave += new System.EventHandler(this.panel_nail_but_MouseLeave);
            // 
            // panel_but_close
            // 
            this.panel_but_close.BackgroundImage = global::Thermalanalyzer.Properties.Resources.from_close_e;
            this.panel_but_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_but_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_but_close.Name = "panel_but_close";
            this.panel_but_close.Size = new System.Drawing.Size(36, 36);
            this.panel_but_close.Click += new System.EventHandler(this.panel_but_close_Click);
            this.panel_but_close.MouseEnter += new System.EventHandler(this.panel_but_close_MouseEnter);
            this.panel_but_close.MouseLeave += new System.EventHandler(this.panel_but_close_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(217)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(100, 1);
            // 
            // panel_Fill
            // 
            this.panel_Fill.Controls.Add(this.myTabControl_fill);
            this.panel_Fill.Controls.Add(this.panel_left);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.Name = "panel_Fill";
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.panel_chart_design);
            this.panel_left.Controls.Add(this.panel_chart_sett);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(110, 500);
            this.panel_left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_left_Paint);
            // 
            // panel_chart_design
            // 
            this.panel_chart_design.Controls.Add(this.label_but_chart);
            this.panel_chart_design.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel_chart_design.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_chart_design.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_chart_design.Location = new System.Drawing.Point(0, 10);
            this.panel_chart_design.Name = "panel_chart_design";
            this.panel_chart_design.Size = new System.Drawing.Size(109, 40);
            this.panel_chart_design.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // label_but_chart
            // 
            this.label_but_chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_but_chart.Name = "label_but_chart";
            this.label_but_chart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_but_chart.Click += new System.EventHandler(this.but_cancel_Click);
            this.label_but_chart.MouseEnter += new System.EventHandler(this.label_sett_MouseEnter);
            this.label_but_chart.MouseLeave += new System.EventHandler(this.label_sett_MouseLeave);
            // 
            // panel_chart_sett
            // 
            this.panel_chart_sett.Controls.Add(this.label_but_sett);
            this.panel_chart_sett.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_chart_sett.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_chart_sett.Location = new System.Drawing.Point(0, 55);
            this.panel_chart_sett.Name = "panel_chart_sett";
            this.panel_chart_sett.Size = new System.Drawing.Size(109, 40);
            this.panel_chart_sett.Click += new System.EventHandler(this.panel_sett_Click);
            // 
            // label_but_sett
            // 
            this.label_but_sett.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_but_sett.Name = "label_but_sett";
            this.label_but_sett.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_but_sett.Click += new System.EventHandler(this.panel_sett_Click);
            this.label_but_sett.MouseEnter += new System.EventHandler(this.label_sett_MouseEnter);
            this.label_but_sett.MouseLeave += new System.EventHandler(this.label_sett_MouseLeave);
            // 
            // myTabControl_fill
            // 
            this.myTabControl_fill.Controls.Add(this.tabPage_view);
            this.myTabControl_fill.Controls.Add(this.tabPage_setting);
            this.myTabControl_fill.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.myTabControl_fill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.myTabControl_fill.BorderColor = System.Drawing.Color.Transparent;
            this.myTabControl_fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl_fill.HeadSelectedBackColor = System.Drawing.Color.Transparent;
            this.myTabControl_fill.HeadSelectedBorderColor = System.Drawing.Color.Transparent;
            this.myTabControl_fill.HeaderBackColor = System.Drawing.Color.Transparent;
            this.myTabControl_fill.ItemSize = new System.Drawing.Size(0, 1);
            this.myTabControl_fill.Name = "myTabControl_fill";
            this.myTabControl_fill.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.myTabControl_fill.TabStop = false;
            // 
            // tabPage_view
            // 
            this.tabPage_view.Controls.Add(this.panel_task);
            this.tabPage_view.Controls.Add(this.chart_plan);
            this.tabPage_view.Controls.Add(this.panel_chart_left);
            this.tabPage_view.Controls.Add(this.panel18);
            this.tabPage_view.Controls.Add(this.panel2);
            this.tabPage_view.Controls.Add(this.panel_chart_top);
            this.tabPage_view.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.tabPage_view.Name = "tabPage_view";
            // 
            // panel_task
            // 
            this.panel_task.Controls.Add(this.label1);
            this.panel_task.Controls.Add(this.textBox_task_name);
            this.panel_task.Controls.Add(this.button_task_ok);
            this.panel_task.Controls.Add(this.button_task_cancel);
            this.panel_task.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(27)))), ((int)(((byte)(60)))));
            this.panel_task.Location = new System.Drawing.Point(260, 170);
            this.panel_task.Name = "panel_task";
            this.panel_task.Size = new System.Drawing.Size(360, 150);
            this.panel_task.Visible = false;
            this.panel_task.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_task_Paint);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_task_name
            // 
            this.textBox_task_name.Location = new System.Drawing.Point(120, 30);
            this.textBox_task_name.Name = "textBox_task_name";
            this.textBox_task_name.Size = new System.Drawing.Size(220, 23);
            // 
            // button_task_ok
            // 
            this.button_task_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.button_task_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_task_ok.Location = new System.Drawing.Point(120, 90);
            this.button_task_ok.Name = "button_task_ok";
            this.button_task_ok.Size = new System.Drawing.Size(100, 32);
            this.button_task_ok.UseVisualStyleBackColor = false;
            this.button_task_ok.Click += new System.EventHandler(this.button_task_ok_Click);
            // 
            // button_task_cancel
            // 
            this.button_task_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.button_task_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_task_cancel.Location = new System.Drawing.Point(240, 90);
            this.button_task_cancel.Name = "button_task_cancel";
            this.button_task_cancel.Size = new System.Drawing.Size(100, 32);
            this.button_task_cancel.UseVisualStyleBackColor = false;
            this.button_task_cancel.Click += new System.EventHandler(this.button_task_cancel_Click);
            // 
            // chart_plan
            // 
            this.chart_plan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.chart_plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_plan.ForeColor = System.Drawing.Color.White;
            this.chart_plan.Name = "chart_plan";
            this.chart_plan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_plan_MouseUp);
            // 
            // panel_chart_left
            // 
            this.panel_chart_left.Controls.Add(this.panel8);
            this.panel_chart_left.Controls.Add(this.panel9);
            this.panel_chart_left.Controls.Add(this.panel10);
            this.panel_chart_left.Controls.Add(this.panel11);
            this.panel_chart_left.Controls.Add(this.panel12);
            this.panel_chart_left.Controls.Add(this.panel13);
            this.panel_chart_left.Controls.Add(this.panel14);
            this.panel_chart_left.Controls.Add(this.panel15);
            this.panel_chart_left.Controls.Add(this.panel16);
            this.panel_chart_left.Controls.Add(this.panel17);
            this.panel_chart_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_chart_left.Name = "panel_chart_left";
            this.panel_chart_left.Size = new System.Drawing.Size(120, 400);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel_color_1);
            this.panel8.Controls.Add(this.label_1);
            this.panel8.Location = new System.Drawing.Point(4, 8);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_1
            // 
            this.panel_color_1.Location = new System.Drawing.Point(4, 7);
            this.panel_color_1.Name = "panel_color_1";
            this.panel_color_1.Size = new System.Drawing.Size(12, 12);
            // 
            // label_1
            // 
            this.label_1.Location = new System.Drawing.Point(20, 0);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(92, 26);
            this.label_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel_color_2);
            this.panel9.Controls.Add(this.label_2);
            this.panel9.Location = new System.Drawing.Point(4, 38);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_2
            // 
            this.panel_color_2.Location = new System.Drawing.Point(4, 7);
            this.panel_color_2.Name = "panel_color_2";
            this.panel_color_2.Size = new System.Drawing.Size(12, 12);
            // 
            // label_2
            // 
            this.label_2.Location = new System.Drawing.Point(20, 0);
            this.label_2.Name = "label_2";
            this.label_2.Size = new System.Drawing.Size(92, 26);
            this.label_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panel_color_3);
            this.panel10.Controls.Add(this.label_3);
            this.panel10.Location = new System.Drawing.Point(4, 68);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_3
            // 
            this.panel_color_3.Location = new System.Drawing.Point(4, 7);
            this.panel_color_3.Name = "panel_color_3";
            this.panel_color_3.Size = new System.Drawing.Size(12, 12);
            // 
            // label_3
            // 
            this.label_3.Location = new System.Drawing.Point(20, 0);
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size(92, 26);
            this.label_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel_color_4);
            this.panel11.Controls.Add(this.label_4);
            this.panel11.Location = new System.Drawing.Point(4, 98);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_4
            // 
            this.panel_color_4.Location = new System.Drawing.Point(4, 7);
            this.panel_color_4.Name = "panel_color_4";
            this.panel_color_4.Size = new System.Drawing.Size(12, 12);
            // 
            // label_4
            // 
            this.label_4.Location = new System.Drawing.Point(20, 0);
            this.label_4.Name = "label_4";
            this.label_4.Size = new System.Drawing.Size(92, 26);
            this.label_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel_color_5);
            this.panel12.Controls.Add(this.label_5);
            this.panel12.Location = new System.Drawing.Point(4, 128);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_5
            // 
            this.panel_color_5.Location = new System.Drawing.Point(4, 7);
            this.panel_color_5.Name = "panel_color_5";
            this.panel_color_5.Size = new System.Drawing.Size(12, 12);
            // 
            // label_5
            // 
            this.label_5.Location = new System.Drawing.Point(20, 0);
            this.label_5.Name = "label_5";
            this.label_5.Size = new System.Drawing.Size(92, 26);
            this.label_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.panel_color_6);
            this.panel13.Controls.Add(this.label_6);
            this.panel13.Location = new System.Drawing.Point(4, 158);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_6
            // 
            this.panel_color_6.Location = new System.Drawing.Point(4, 7);
            this.panel_color_6.Name = "panel_color_6";
            this.panel_color_6.Size = new System.Drawing.Size(12, 12);
            // 
            // label_6
            // 
            this.label_6.Location = new System.Drawing.Point(20, 0);
            this.label_6.Name = "label_6";
            this.label_6.Size = new System.Drawing.Size(92, 26);
            this.label_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel_color_7);
            this.panel14.Controls.Add(this.label_7);
            this.panel14.Location = new System.Drawing.Point(4, 188);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_7
            // 
            this.panel_color_7.Location = new System.Drawing.Point(4, 7);
            this.panel_color_7.Name = "panel_color_7";
            this.panel_color_7.Size = new System.Drawing.Size(12, 12);
            // 
            // label_7
            // 
            this.label_7.Location = new System.Drawing.Point(20, 0);
            this.label_7.Name = "label_7";
            this.label_7.Size = new System.Drawing.Size(92, 26);
            this.label_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.panel_color_8);
            this.panel15.Controls.Add(this.label_8);
            this.panel15.Location = new System.Drawing.Point(4, 218);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_8
            // 
            this.panel_color_8.Location = new System.Drawing.Point(4, 7);
            this.panel_color_8.Name = "panel_color_8";
            this.panel_color_8.Size = new System.Drawing.Size(12, 12);
            // 
            // label_8
            // 
            this.label_8.Location = new System.Drawing.Point(20, 0);
            this.label_8.Name = "label_8";
            this.label_8.Size = new System.Drawing.Size(92, 26);
            this.label_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.panel_color_9);
            this.panel16.Controls.Add(this.label_9);
            this.panel16.Location = new System.Drawing.Point(4, 248);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_9
            // 
            this.panel_color_9.Location = new System.Drawing.Point(4, 7);
            this.panel_color_9.Name = "panel_color_9";
            this.panel_color_9.Size = new System.Drawing.Size(12, 12);
            // 
            // label_9
            // 
            this.label_9.Location = new System.Drawing.Point(20, 0);
            this.label_9.Name = "label_9";
            this.label_9.Size = new System.Drawing.Size(92, 26);
            this.label_9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.panel_color_10);
            this.panel17.Controls.Add(this.label_10);
            this.panel17.Location = new System.Drawing.Point(4, 278);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(112, 26);
            // 
            // panel_color_10
            // 
            this.panel_color_10.Location = new System.Drawing.Point(4, 7);
            this.panel_color_10.Name = "panel_color_10";
            this.panel_color_10.Size = new System.Drawing.Size(12, 12);
            // 
            // label_10
            // 
            this.label_10.Location = new System.Drawing.Point(20, 0);
            this.label_10.Name = "label_10";
            this.label_10.Size = new System.Drawing.Size(92, 26);
            this.label_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.end_time);
            this.panel18.Controls.Add(this.start_time);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(880, 24);
            // 
            // start_time
            // 
            this.start_time.Location = new System.Drawing.Point(124, 2);
            this.start_time.Name = "start_time";
            this.start_time.Size = new System.Drawing.Size(90, 20);
            this.start_time.Text = "00:00:00";
            this.start_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // end_time
            // 
            this.end_time.Dock = System.Windows.Forms.DockStyle.Right;
            this.end_time.Name = "end_time";
            this.end_time.Size = new System.Drawing.Size(90, 24);
            this.end_time.Text = "00:00:00";
            this.end_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 1);
            // 
            // panel_chart_top
            // 
            this.panel_chart_top.Controls.Add(this.panel21);
            this.panel_chart_top.Controls.Add(this.label_time);
            this.panel_chart_top.Controls.Add(this.panel22);
            this.panel_chart_top.Controls.Add(this.panel23);
            this.panel_chart_top.Controls.Add(this.label_unit);
            this.panel_chart_top.Controls.Add(this.panel_but_mark);
            this.panel_chart_top.Controls.Add(this.panel_x_up);
            this.panel_chart_top.Controls.Add(this.panel_x_down);
            this.panel_chart_top.Controls.Add(this.panel_x_zoom);
            this.panel_chart_top.Controls.Add(this.panel_x_shrink);
            this.panel_chart_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_chart_top.Name = "panel_chart_top";
            this.panel_chart_top.Size = new System.Drawing.Size(880, 48);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.panel_save);
            this.panel21.Controls.Add(this.label_but_save);
            this.panel21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel21.Location = new System.Drawing.Point(10, 7);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(160, 34);
            this.panel21.MouseEnter += new System.EventHandler(this.panel_select_MouseEnter);
            this.panel21.MouseLeave += new System.EventHandler(this.panel_select_MouseLeave);
            // 
            // panel_save
            // 
            this.panel_save.BackgroundImage = global::Thermalanalyzer.Properties.Resources.save;
            this.panel_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_save.Location = new System.Drawing.Point(6, 5);
            this.panel_save.Name = "panel_save";
            this.panel_save.Size = new System.Drawing.Size(24, 24);
            this.panel_save.Click += new System.EventHandler(this.button_save_Click);
            this.panel_save.MouseEnter += new System.EventHandler(this.but_select_MouseEnter);
            this.panel_save.MouseLeave += new System.EventHandler(this.but_select_MouseLeave);
            // 
            // label_but_save
            // 
            this.label_but_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_but_save.Location = new System.Drawing.Point(34, 0);
            this.label_but_save.Name = "label_but_save";
            this.label_but_save.Size = new System.Drawing.Size(126, 34);
            this.label_but_save.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_but_save.Click += new System.EventHandler(this.button_save_Click);
            this.label_but_save.MouseEnter += new System.EventHandler(this.but_select_MouseEnter);
            this.label_but_save.MouseLeave += new System.EventHandler(this.but_select_MouseLeave);
            // 
            // label_time
            // 
            this.label_time.Location = new System.Drawing.Point(175, 7);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(80, 34);
            this.label_time.Text = "00:00:00";
            this.label_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.label_clear_time);
            this.panel22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel22.Location = new System.Drawing.Point(265, 7);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(90, 34);
            this.panel22.MouseEnter += new System.EventHandler(this.panel_select_MouseEnter);
            this.panel22.MouseLeave += new System.EventHandler(this.panel_select_MouseLeave);
            this.panel22.Click += new System.EventHandler(this.but_clear_time_Click);
            // 
            // label_clear_time
            // 
            this.label_clear_time.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_clear_time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_clear_time.Name = "label_clear_time";
            this.label_clear_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_clear_time.Click += new System.EventHandler(this.but_clear_time_Click);
            this.label_clear_time.MouseEnter += new System.EventHandler(this.but_select_MouseEnter);
            this.label_clear_time.MouseLeave += new System.EventHandler(this.but_select_MouseLeave);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.panel_open_task);
            this.panel23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel23.Location = new System.Drawing.Point(365, 7);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(120, 34);
            this.panel23.MouseEnter += new System.EventHandler(this.panel_select_MouseEnter);
            this.panel23.MouseLeave += new System.EventHandler(this.panel_select_MouseLeave);
            // 
            // panel_open_task
            // 
            this.panel_open_task.Controls.Add(this.label10);
            this.panel_open_task.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_open_task.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_open_task.Name = "panel_open_task";
            this.panel_open_task.Click += new System.EventHandler(this.but_open_task_Click);
            this.panel_open_task.MouseEnter += new System.EventHandler(this.but_select_MouseEnter);
            this.panel_open_task.MouseLeave += new System.EventHandler(this.but_select_MouseLeave);
            // 
            // label10
            // 
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Name = "label10";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.Click += new System.EventHandler(this.but_open_task_Click);
            this.label10.MouseEnter += new System.EventHandler(this.but_select_MouseEnter);
            this.label10.MouseLeave += new System.EventHandler(this.but_select_MouseLeave);
            // 
            // label_unit
            // 
            this.label_unit.Location = new System.Drawing.Point(520, 7);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(40, 34);
            this.label_unit.Text = "°C";
            this.label_unit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_but_mark
            // 
            this.panel_but_mark.BackgroundImage = global::Thermalanalyzer.Properties.Resources.x_mark_select;
            this.panel_but_mark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_but_mark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_mark.Location = new System.Drawing.Point(565, 9);
            this.panel_but_mark.Name = "panel_but_mark";
            this.panel_but_mark.Size = new System.Drawing.Size(30, 30);
            this.panel_but_mark.Click += new System.EventHandler(this.panel_but_mark_Click);
            // 
            // panel_x_up
            // 
            this.panel_x_up.Controls.Add(this.label2);
            this.panel_x_up.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel_x_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_x_up.Location = new System.Drawing.Point(605, 9);
            this.panel_x_up.Name = "panel_x_up";
            this.panel_x_up.Size = new System.Drawing.Size(30, 30);
            this.panel_x_up.Click += new System.EventHandler(this.button_x_up_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.button_x_up_Click);
            // 
            // panel_x_down
            // 
            this.panel_x_down.Controls.Add(this.label6);
            this.panel_x_down.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel_x_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_x_down.Location = new System.Drawing.Point(640, 9);
            this.panel_x_down.Name = "panel_x_down";
            this.panel_x_down.Size = new System.Drawing.Size(30, 30);
            this.panel_x_down.Click += new System.EventHandler(this.button_x_down_Click);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Click += new System.EventHandler(this.button_x_down_Click);
            // 
            // panel_x_zoom
            // 
            this.panel_x_zoom.Controls.Add(this.label8);
            this.panel_x_zoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel_x_zoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_x_zoom.Location = new System.Drawing.Point(675, 9);
            this.panel_x_zoom.Name = "panel_x_zoom";
            this.panel_x_zoom.Size = new System.Drawing.Size(30, 30);
            this.panel_x_zoom.Click += new System.EventHandler(this.button_x_d_Click);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Name = "label8";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Click += new System.EventHandler(this.button_x_d_Click);
            // 
            // panel_x_shrink
            // 
            this.panel_x_shrink.Controls.Add(this.label11);
            this.panel_x_shrink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel_x_shrink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_x_shrink.Location = new System.Drawing.Point(710, 9);
            this.panel_x_shrink.Name = "panel_x_shrink";
            this.panel_x_shrink.Size = new System.Drawing.Size(30, 30);
            this.panel_x_shrink.Click += new System.EventHandler(this.button_x_s_Click);
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Name = "label11";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Click += new System.EventHandler(this.button_x_s_Click);
            // 
            // tabPage_setting
            // 
            this.tabPage_setting.Controls.Add(this.panel_sett_fill);
            this.tabPage_setting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.tabPage_setting.Name = "tabPage_setting";
            // 
            // panel_sett_fill
            // 
            this.panel_sett_fill.Controls.Add(this.groupBox1);
            this.panel_sett_fill.Controls.Add(this.label4);
            this.panel_sett_fill.Controls.Add(this.textBox_h_temp);
            this.panel_sett_fill.Controls.Add(this.label_sett_unit);
            this.panel_sett_fill.Controls.Add(this.checkBox_h_temp);
            this.panel_sett_fill.Controls.Add(this.label3);
            this.panel_sett_fill.Controls.Add(this.textBox_val);
            this.panel_sett_fill.Controls.Add(this.comboBoxUnit);
            this.panel_sett_fill.Controls.Add(this.checkBox_show_all);
            this.panel_sett_fill.Controls.Add(this.cbox_milieu_tmep);
            this.panel_sett_fill.Controls.Add(this.label_text_1);
            this.panel_sett_fill.Controls.Add(this.panel5);
            this.panel_sett_fill.Controls.Add(this.cbox_global_temp);
            this.panel_sett_fill.Controls.Add(this.label_text_2);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_global);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_global);
            this.panel_sett_fill.Controls.Add(this.panel6);
            this.panel_sett_fill.Controls.Add(this.cbox_shape_one);
            this.panel_sett_fill.Controls.Add(this.label_text_8);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_one);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_one);
            this.panel_sett_fill.Controls.Add(this.panel7);
            this.panel_sett_fill.Controls.Add(this.cbox_shape_two);
            this.panel_sett_fill.Controls.Add(this.label_text_9);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_two);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_two);
            this.panel_sett_fill.Controls.Add(this.panel19);
            this.panel_sett_fill.Controls.Add(this.cbox_shape_three);
            this.panel_sett_fill.Controls.Add(this.label_text_10);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_three);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_three);
            this.panel_sett_fill.Controls.Add(this.panel20);
            this.panel_sett_fill.Controls.Add(this.checkBox_pt_1);
            this.panel_sett_fill.Controls.Add(this.label_text_3);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_p1);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_p1);
            this.panel_sett_fill.Controls.Add(this.panel24);
            this.panel_sett_fill.Controls.Add(this.checkBox_pt_2);
            this.panel_sett_fill.Controls.Add(this.label_text_4);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_p2);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_p2);
            this.panel_sett_fill.Controls.Add(this.panel25);
            this.panel_sett_fill.Controls.Add(this.checkBox_pt_3);
            this.panel_sett_fill.Controls.Add(this.label_text_5);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_p3);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_p3);
            this.panel_sett_fill.Controls.Add(this.panel26);
            this.panel_sett_fill.Controls.Add(this.checkBox_pt_4);
            this.panel_sett_fill.Controls.Add(this.label_text_6);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_p4);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_p4);
            this.panel_sett_fill.Controls.Add(this.panel28);
            this.panel_sett_fill.Controls.Add(this.checkBox_pt_5);
            this.panel_sett_fill.Controls.Add(this.label_text_7);
            this.panel_sett_fill.Controls.Add(this.cbox_h_temp_p5);
            this.panel_sett_fill.Controls.Add(this.tbox_h_val_p5);
            this.panel_sett_fill.Controls.Add(this.but_ok);
            this.panel_sett_fill.Controls.Add(this.but_cancel);
            this.panel_sett_fill.AutoScroll = true;
            this.panel_sett_fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_sett_fill.Name = "panel_sett_fill";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_max);
            this.groupBox1.Controls.Add(this.radioButton_avg);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(20, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 44);
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // radioButton_max
            // 
            this.radioButton_max.Location = new System.Drawing.Point(10, 12);
            this.radioButton_max.Name = "radioButton_max";
            this.radioButton_max.Size = new System.Drawing.Size(180, 24);
            this.radioButton_max.CheckedChanged += new System.EventHandler(this.radioButton_max_CheckedChanged);
            // 
            // radioButton_avg
            // 
            this.radioButton_avg.Location = new System.Drawing.Point(200, 12);
            this.radioButton_avg.Name = "radioButton_avg";
            this.radioButton_avg.Size = new System.Drawing.Size(180, 24);
            this.radioButton_avg.CheckedChanged += new System.EventHandler(this.radioButton_avg_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_h_temp
            // 
            this.textBox_h_temp.BorderColor = System.Drawing.Color.White;
            this.textBox_h_temp.Location = new System.Drawing.Point(175, 66);
            this.textBox_h_temp.Name = "textBox_h_temp";
            this.textBox_h_temp.Size = new System.Drawing.Size(80, 24);
            this.textBox_h_temp.Text = "";
            this.textBox_h_temp.TextChanged += new System.EventHandler(this.textBox_h_temp_TextChanged);
            // 
            // label_sett_unit
            // 
            this.label_sett_unit.Location = new System.Drawing.Point(260, 66);
            this.label_sett_unit.Name = "label_sett_unit";
            this.label_sett_unit.Size = new System.Drawing.Size(40, 24);
            this.label_sett_unit.Text = "°C";
            this.label_sett_unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_h_temp
            // 
            this.checkBox_h_temp.Location = new System.Drawing.Point(310, 66);
            this.checkBox_h_temp.Name = "checkBox_h_temp";
            this.checkBox_h_temp.Size = new System.Drawing.Size(260, 24);
            this.checkBox_h_temp.CheckedChanged += new System.EventHandler(this.checkBox_h_temp_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_val
            // 
            this.textBox_val.BorderColor = System.Drawing.Color.White;
            this.textBox_val.Location = new System.Drawing.Point(175, 100);
            this.textBox_val.Name = "textBox_val";
            this.textBox_val.Size = new System.Drawing.Size(80, 24);
            this.textBox_val.Text = "";
            this.textBox_val.TextChanged += new System.EventHandler(this.textBox_val_TextChanged);
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.Items.AddRange(new object[] {
            "/Second",
            "/Minute"});
            this.comboBoxUnit.Location = new System.Drawing.Point(260, 100);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(110, 24);
            // 
            // checkBox_show_all
            // 
            this.checkBox_show_all.Location = new System.Drawing.Point(20, 140);
            this.checkBox_show_all.Name = "checkBox_show_all";
            this.checkBox_show_all.Size = new System.Drawing.Size(260, 24);
            this.checkBox_show_all.CheckedChanged += new System.EventHandler(this.checkBox_show_all_CheckedChanged);
            // 
            // cbox_milieu_tmep
            // 
            this.cbox_milieu_tmep.Location = new System.Drawing.Point(20, 172);
            this.cbox_milieu_tmep.Name = "cbox_milieu_tmep";
            this.cbox_milieu_tmep.Size = new System.Drawing.Size(190, 24);
            this.cbox_milieu_tmep.CheckedChanged += new System.EventHandler(this.checkBox_milieu_tmep_CheckedChanged);
            // 
            // label_text_1
            // 
            this.label_text_1.Location = new System.Drawing.Point(215, 172);
            this.label_text_1.Name = "label_text_1";
            this.label_text_1.Size = new System.Drawing.Size(90, 24);
            this.label_text_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel5.Location = new System.Drawing.Point(20, 199);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(505, 1);
            // 
            // cbox_global_temp
            // 
            this.cbox_global_temp.Location = new System.Drawing.Point(20, 203);
            this.cbox_global_temp.Name = "cbox_global_temp";
            this.cbox_global_temp.Size = new System.Drawing.Size(190, 24);
            this.cbox_global_temp.CheckedChanged += new System.EventHandler(this.checkBox_global_temp_CheckedChanged);
            // 
            // label_text_2
            // 
            this.label_text_2.Location = new System.Drawing.Point(215, 203);
            this.label_text_2.Name = "label_text_2";
            this.label_text_2.Size = new System.Drawing.Size(90, 24);
            this.label_text_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_global
            // 
            this.cbox_h_temp_global.Enabled = false;
            this.cbox_h_temp_global.Location = new System.Drawing.Point(310, 203);
            this.cbox_h_temp_global.Name = "cbox_h_temp_global";
            this.cbox_h_temp_global.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_global.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_global
            // 
            this.tbox_h_val_global.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_global.Enabled = false;
            this.tbox_h_val_global.Location = new System.Drawing.Point(445, 203);
            this.tbox_h_val_global.Name = "tbox_h_val_global";
            this.tbox_h_val_global.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_global.Text = "";
            this.tbox_h_val_global.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel6.Location = new System.Drawing.Point(20, 230);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(505, 1);
            // 
            // cbox_shape_one
            // 
            this.cbox_shape_one.Enabled = false;
            this.cbox_shape_one.Location = new System.Drawing.Point(20, 234);
            this.cbox_shape_one.Name = "cbox_shape_one";
            this.cbox_shape_one.Size = new System.Drawing.Size(190, 24);
            this.cbox_shape_one.Tag = "#1";
            this.cbox_shape_one.CheckedChanged += new System.EventHandler(this.checkBox_shape_one_CheckedChanged);
            // 
            // label_text_8
            // 
            this.label_text_8.Location = new System.Drawing.Point(215, 234);
            this.label_text_8.Name = "label_text_8";
            this.label_text_8.Size = new System.Drawing.Size(90, 24);
            this.label_text_8.Text = "#1";
            this.label_text_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_one
            // 
            this.cbox_h_temp_one.Enabled = false;
            this.cbox_h_temp_one.Location = new System.Drawing.Point(310, 234);
            this.cbox_h_temp_one.Name = "cbox_h_temp_one";
            this.cbox_h_temp_one.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_one.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_one
            // 
            this.tbox_h_val_one.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_one.Enabled = false;
            this.tbox_h_val_one.Location = new System.Drawing.Point(445, 234);
            this.tbox_h_val_one.Name = "tbox_h_val_one";
            this.tbox_h_val_one.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_one.Text = "";
            this.tbox_h_val_one.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel7.Location = new System.Drawing.Point(20, 261);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(505, 1);
            // 
            // cbox_shape_two
            // 
            this.cbox_shape_two.Enabled = false;
            this.cbox_shape_two.Location = new System.Drawing.Point(20, 265);
            this.cbox_shape_two.Name = "cbox_shape_two";
            this.cbox_shape_two.Size = new System.Drawing.Size(190, 24);
            this.cbox_shape_two.Tag = "#2";
            this.cbox_shape_two.CheckedChanged += new System.EventHandler(this.checkBox_shape_two_CheckedChanged);
            // 
            // label_text_9
            // 
            this.label_text_9.Location = new System.Drawing.Point(215, 265);
            this.label_text_9.Name = "label_text_9";
            this.label_text_9.Size = new System.Drawing.Size(90, 24);
            this.label_text_9.Text = "#2";
            this.label_text_9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_two
            // 
            this.cbox_h_temp_two.Enabled = false;
            this.cbox_h_temp_two.Location = new System.Drawing.Point(310, 265);
            this.cbox_h_temp_two.Name = "cbox_h_temp_two";
            this.cbox_h_temp_two.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_two.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_two
            // 
            this.tbox_h_val_two.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_two.Enabled = false;
            this.tbox_h_val_two.Location = new System.Drawing.Point(445, 265);
            this.tbox_h_val_two.Name = "tbox_h_val_two";
            this.tbox_h_val_two.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_two.Text = "";
            this.tbox_h_val_two.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel19.Location = new System.Drawing.Point(20, 292);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(505, 1);
            // 
            // cbox_shape_three
            // 
            this.cbox_shape_three.Enabled = false;
            this.cbox_shape_three.Location = new System.Drawing.Point(20, 296);
            this.cbox_shape_three.Name = "cbox_shape_three";
            this.cbox_shape_three.Size = new System.Drawing.Size(190, 24);
            this.cbox_shape_three.Tag = "#3";
            this.cbox_shape_three.CheckedChanged += new System.EventHandler(this.checkBox_shape_three_CheckedChanged);
            // 
            // label_text_10
            // 
            this.label_text_10.Location = new System.Drawing.Point(215, 296);
            this.label_text_10.Name = "label_text_10";
            this.label_text_10.Size = new System.Drawing.Size(90, 24);
            this.label_text_10.Text = "#3";
            this.label_text_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_three
            // 
            this.cbox_h_temp_three.Enabled = false;
            this.cbox_h_temp_three.Location = new System.Drawing.Point(310, 296);
            this.cbox_h_temp_three.Name = "cbox_h_temp_three";
            this.cbox_h_temp_three.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_three.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_three
            // 
            this.tbox_h_val_three.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_three.Enabled = false;
            this.tbox_h_val_three.Location = new System.Drawing.Point(445, 296);
            this.tbox_h_val_three.Name = "tbox_h_val_three";
            this.tbox_h_val_three.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_three.Text = "";
            this.tbox_h_val_three.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel20.Location = new System.Drawing.Point(20, 323);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(505, 1);
            // 
            // checkBox_pt_1
            // 
            this.checkBox_pt_1.Enabled = false;
            this.checkBox_pt_1.Location = new System.Drawing.Point(20, 327);
            this.checkBox_pt_1.Name = "checkBox_pt_1";
            this.checkBox_pt_1.Size = new System.Drawing.Size(190, 24);
            this.checkBox_pt_1.Tag = "PT1";
            this.checkBox_pt_1.CheckedChanged += new System.EventHandler(this.checkBox_pt_1_CheckedChanged);
            // 
            // label_text_3
            // 
            this.label_text_3.Location = new System.Drawing.Point(215, 327);
            this.label_text_3.Name = "label_text_3";
            this.label_text_3.Size = new System.Drawing.Size(90, 24);
            this.label_text_3.Text = "PT1";
            this.label_text_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_p1
            // 
            this.cbox_h_temp_p1.Enabled = false;
            this.cbox_h_temp_p1.Location = new System.Drawing.Point(310, 327);
            this.cbox_h_temp_p1.Name = "cbox_h_temp_p1";
            this.cbox_h_temp_p1.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_p1.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_p1
            // 
            this.tbox_h_val_p1.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_p1.Enabled = false;
            this.tbox_h_val_p1.Location = new System.Drawing.Point(445, 327);
            this.tbox_h_val_p1.Name = "tbox_h_val_p1";
            this.tbox_h_val_p1.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_p1.Text = "";
            this.tbox_h_val_p1.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel24.Location = new System.Drawing.Point(20, 354);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(505, 1);
            // 
            // checkBox_pt_2
            // 
            this.checkBox_pt_2.Enabled = false;
            this.checkBox_pt_2.Location = new System.Drawing.Point(20, 358);
            this.checkBox_pt_2.Name = "checkBox_pt_2";
            this.checkBox_pt_2.Size = new System.Drawing.Size(190, 24);
            this.checkBox_pt_2.Tag = "PT2";
            this.checkBox_pt_2.CheckedChanged += new System.EventHandler(this.checkBox_pt_2_CheckedChanged);
            // 
            // label_text_4
            // 
            this.label_text_4.Location = new System.Drawing.Point(215, 358);
            this.label_text_4.Name = "label_text_4";
            this.label_text_4.Size = new System.Drawing.Size(90, 24);
            this.label_text_4.Text = "PT2";
            this.label_text_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_p2
            // 
            this.cbox_h_temp_p2.Enabled = false;
            this.cbox_h_temp_p2.Location = new System.Drawing.Point(310, 358);
            this.cbox_h_temp_p2.Name = "cbox_h_temp_p2";
            this.cbox_h_temp_p2.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_p2.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_p2
            // 
            this.tbox_h_val_p2.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_p2.Enabled = false;
            this.tbox_h_val_p2.Location = new System.Drawing.Point(445, 358);
            this.tbox_h_val_p2.Name = "tbox_h_val_p2";
            this.tbox_h_val_p2.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_p2.Text = "";
            this.tbox_h_val_p2.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel25.Location = new System.Drawing.Point(20, 385);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(505, 1);
            // 
            // checkBox_pt_3
            // 
            this.checkBox_pt_3.Enabled = false;
            this.checkBox_pt_3.Location = new System.Drawing.Point(20, 389);
            this.checkBox_pt_3.Name = "checkBox_pt_3";
            this.checkBox_pt_3.Size = new System.Drawing.Size(190, 24);
            this.checkBox_pt_3.Tag = "PT3";
            this.checkBox_pt_3.CheckedChanged += new System.EventHandler(this.checkBox_pt_3_CheckedChanged);
            // 
            // label_text_5
            // 
            this.label_text_5.Location = new System.Drawing.Point(215, 389);
            this.label_text_5.Name = "label_text_5";
            this.label_text_5.Size = new System.Drawing.Size(90, 24);
            this.label_text_5.Text = "PT3";
            this.label_text_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_p3
            // 
            this.cbox_h_temp_p3.Enabled = false;
            this.cbox_h_temp_p3.Location = new System.Drawing.Point(310, 389);
            this.cbox_h_temp_p3.Name = "cbox_h_temp_p3";
            this.cbox_h_temp_p3.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_p3.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_p3
            // 
            this.tbox_h_val_p3.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_p3.Enabled = false;
            this.tbox_h_val_p3.Location = new System.Drawing.Point(445, 389);
            this.tbox_h_val_p3.Name = "tbox_h_val_p3";
            this.tbox_h_val_p3.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_p3.Text = "";
            this.tbox_h_val_p3.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel26.Location = new System.Drawing.Point(20, 416);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(505, 1);
            // 
            // checkBox_pt_4
            // 
            this.checkBox_pt_4.Enabled = false;
            this.checkBox_pt_4.Location = new System.Drawing.Point(20, 420);
            this.checkBox_pt_4.Name = "checkBox_pt_4";
            this.checkBox_pt_4.Size = new System.Drawing.Size(190, 24);
            this.checkBox_pt_4.Tag = "PT4";
            this.checkBox_pt_4.CheckedChanged += new System.EventHandler(this.checkBox_pt_4_CheckedChanged);
            // 
            // label_text_6
            // 
            this.label_text_6.Location = new System.Drawing.Point(215, 420);
            this.label_text_6.Name = "label_text_6";
            this.label_text_6.Size = new System.Drawing.Size(90, 24);
            this.label_text_6.Text = "PT4";
            this.label_text_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_p4
            // 
            this.cbox_h_temp_p4.Enabled = false;
            this.cbox_h_temp_p4.Location = new System.Drawing.Point(310, 420);
            this.cbox_h_temp_p4.Name = "cbox_h_temp_p4";
            this.cbox_h_temp_p4.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_p4.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_p4
            // 
            this.tbox_h_val_p4.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_p4.Enabled = false;
            this.tbox_h_val_p4.Location = new System.Drawing.Point(445, 420);
            this.tbox_h_val_p4.Name = "tbox_h_val_p4";
            this.tbox_h_val_p4.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_p4.Text = "";
            this.tbox_h_val_p4.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panel28.Location = new System.Drawing.Point(20, 447);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(505, 1);
            // 
            // checkBox_pt_5
            // 
            this.checkBox_pt_5.Enabled = false;
            this.checkBox_pt_5.Location = new System.Drawing.Point(20, 451);
            this.checkBox_pt_5.Name = "checkBox_pt_5";
            this.checkBox_pt_5.Size = new System.Drawing.Size(190, 24);
            this.checkBox_pt_5.Tag = "PT5";
            this.checkBox_pt_5.CheckedChanged += new System.EventHandler(this.checkBox_pt_5_CheckedChanged);
            // 
            // label_text_7
            // 
            this.label_text_7.Location = new System.Drawing.Point(215, 451);
            this.label_text_7.Name = "label_text_7";
            this.label_text_7.Size = new System.Drawing.Size(90, 24);
            this.label_text_7.Text = "PT5";
            this.label_text_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbox_h_temp_p5
            // 
            this.cbox_h_temp_p5.Enabled = false;
            this.cbox_h_temp_p5.Location = new System.Drawing.Point(310, 451);
            this.cbox_h_temp_p5.Name = "cbox_h_temp_p5";
            this.cbox_h_temp_p5.Size = new System.Drawing.Size(130, 24);
            this.cbox_h_temp_p5.CheckedChanged += new System.EventHandler(this.cheakBox_pic_CheckedChanged);
            // 
            // tbox_h_val_p5
            // 
            this.tbox_h_val_p5.BorderColor = System.Drawing.Color.White;
            this.tbox_h_val_p5.Enabled = false;
            this.tbox_h_val_p5.Location = new System.Drawing.Point(445, 451);
            this.tbox_h_val_p5.Name = "tbox_h_val_p5";
            this.tbox_h_val_p5.Size = new System.Drawing.Size(80, 24);
            this.tbox_h_val_p5.Text = "";
            this.tbox_h_val_p5.TextChanged += new System.EventHandler(this.tbox_h_val_TextChanged);
            // 
            // but_ok
            // 
            this.but_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.but_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_ok.Location = new System.Drawing.Point(300, 490);
            this.but_ok.Name = "but_ok";
            this.but_ok.Size = new System.Drawing.Size(100, 32);
            this.but_ok.UseVisualStyleBackColor = false;
            this.but_ok.Click += new System.EventHandler(this.but_ok_Click);
            // 
            // but_cancel
            // 
            this.but_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_cancel.Location = new System.Drawing.Point(420, 490);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(100, 32);
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(217)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 1);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.label5);
            this.panel_Bottom.Controls.Add(this.label_show_temp);
            this.panel_Bottom.Controls.Add(this.label9);
            this.panel_Bottom.Controls.Add(this.label_show_sampling);
            this.panel_Bottom.Controls.Add(this.label7);
            this.panel_Bottom.Controls.Add(this.label_show_pic);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(998, 30);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_show_temp
            // 
            this.label_show_temp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(217)))));
            this.label_show_temp.Location = new System.Drawing.Point(120, 3);
            this.label_show_temp.Name = "label_show_temp";
            this.label_show_temp.Size = new System.Drawing.Size(130, 24);
            this.label_show_temp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(270, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 24);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_show_sampling
            // 
            this.label_show_sampling.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(217)))));
            this.label_show_sampling.Location = new System.Drawing.Point(380, 3);
            this.label_show_sampling.Name = "label_show_sampling";
            this.label_show_sampling.Size = new System.Drawing.Size(130, 24);
            this.label_show_sampling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(530, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_show_pic
            // 
            this.label_show_pic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(217)))));
            this.label_show_pic.Location = new System.Drawing.Point(680, 3);
            this.label_show_pic.Name = "label_show_pic";
            this.label_show_pic.Size = new System.Drawing.Size(130, 24);
            this.label_show_pic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PlanChartForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.panel_Fill);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel_top);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PlanChartForm";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlanChartForm_FormClosing);
            this.Load += new System.EventHandler(this.PlanChartForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlanChartForm_Paint);
            this.panel_top.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_play_status.ResumeLayout(false);
            this.panel_Fill.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            this.panel_chart_design.ResumeLayout(false);
            this.panel_chart_sett.ResumeLayout(false);
            this.myTabControl_fill.ResumeLayout(false);
            this.tabPage_view.ResumeLayout(false);
            this.panel_task.ResumeLayout(false);
            this.panel_chart_left.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel_chart_top.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel_open_task.ResumeLayout(false);
            this.panel_x_up.ResumeLayout(false);
            this.panel_x_down.ResumeLayout(false);
            this.panel_x_zoom.ResumeLayout(false);
            this.panel_x_shrink.ResumeLayout(false);
            this.tabPage_setting.ResumeLayout(false);
            this.panel_sett_fill.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
