namespace Thermalanalyzer
{
    public partial class PCBForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Windows 窗体设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCBForm));
            this.panel_fill = new System.Windows.Forms.Panel();
            this.panel_fill_two = new System.Windows.Forms.Panel();
            this.panel_fill_three = new System.Windows.Forms.Panel();
            this.panel_fill_four = new System.Windows.Forms.Panel();
            this.panel_fill_five = new System.Windows.Forms.Panel();
            this.panel_fill_five_right = new System.Windows.Forms.Panel();
            this.panel_tool_right = new System.Windows.Forms.Panel();
            this.panel_tool_fill = new System.Windows.Forms.Panel();
            this.panel_ScrollBar = new System.Windows.Forms.Panel();
            this.d_ScrollBar1 = new MyControlLibrary.D_ScrollBar();
            this.Panel_tool_view = new System.Windows.Forms.Panel();
            this.panel_tool_3d = new System.Windows.Forms.Panel();
            this.panel_but_color = new System.Windows.Forms.Panel();
            this.help_3d__color = new System.Windows.Forms.Panel();
            this.label_color = new System.Windows.Forms.Label();
            this.panel_img_color = new System.Windows.Forms.Panel();
            this.panel_but_altitude = new System.Windows.Forms.Panel();
            this.help_3d_altitude = new System.Windows.Forms.Panel();
            this.label_altitude = new System.Windows.Forms.Label();
            this.panel_img_altitude = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel_tool_3d_but = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel_tool_img_lut = new System.Windows.Forms.Panel();
            this.panel_tool_temp_w = new System.Windows.Forms.Panel();
            this.help_temp_w = new System.Windows.Forms.Panel();
            this.label_tewp_w = new System.Windows.Forms.Label();
            this.panel_img_tewp_w = new System.Windows.Forms.Panel();
            this.panel_but_box_censor = new System.Windows.Forms.Panel();
            this.help_box_censor = new System.Windows.Forms.Panel();
            this.label_box_Inquire = new System.Windows.Forms.Label();
            this.panel_img_box_Inquire = new System.Windows.Forms.Panel();
            this.panel35 = new System.Windows.Forms.Panel();
            this.panel_tool_img_lut_but = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.panel_tool_prompt = new System.Windows.Forms.Panel();
            this.panel_but_Alert = new System.Windows.Forms.Panel();
            this.label_alert_unit = new System.Windows.Forms.Label();
            this.num_alarm_val = new System.Windows.Forms.TextBox();
            this.label_alert = new System.Windows.Forms.Label();
            this.panel_img_alert = new System.Windows.Forms.Panel();
            this.panel_but_height_temp = new System.Windows.Forms.Panel();
            this.label_height_temp = new System.Windows.Forms.Label();
            this.panel_img_height_temp = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel_tool_prompt_but = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel_tool_analysis = new System.Windows.Forms.Panel();
            this.panel_design_analysis = new System.Windows.Forms.Panel();
            this.help_design = new System.Windows.Forms.Panel();
            this.label_design_analysis = new System.Windows.Forms.Label();
            this.panel_img_design_analysis = new System.Windows.Forms.Panel();
            this.panel_but_add_polygon_fx = new System.Windows.Forms.Panel();
            this.help_polygon_fx = new System.Windows.Forms.Panel();
            this.label_polygon_analysis = new System.Windows.Forms.Label();
            this.panel_img_polygon_analysis = new System.Windows.Forms.Panel();
            this.panel_but_add_fx = new System.Windows.Forms.Panel();
            this.help_rect_fx = new System.Windows.Forms.Panel();
            this.label_box_analysis = new System.Windows.Forms.Label();
            this.panel_img_box_analysis = new System.Windows.Forms.Panel();
            this.panel_but_add_line_fx = new System.Windows.Forms.Panel();
            this.help_line_fx = new System.Windows.Forms.Panel();
            this.label_line_analysis = new System.Windows.Forms.Label();
            this.panel_img_line_analysis = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_tool_analysis_but = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_tool_measure = new System.Windows.Forms.Panel();
            this.panel_but_add_polygon = new System.Windows.Forms.Panel();
            this.label_polygon = new System.Windows.Forms.Label();
            this.panel_img_polygon = new System.Windows.Forms.Panel();
            this.panel_but_add_r = new System.Windows.Forms.Panel();
            this.label_box = new System.Windows.Forms.Label();
            this.panel_img_box = new System.Windows.Forms.Panel();
            this.panel_but_add_line = new System.Windows.Forms.Panel();
            this.label_line = new System.Windows.Forms.Label();
            this.panel_img_line = new System.Windows.Forms.Panel();
            this.panel_but_add_point = new System.Windows.Forms.Panel();
            this.label_point = new System.Windows.Forms.Label();
            this.panel_img_point = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel_tool_measure_but = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_tool_mode = new System.Windows.Forms.Panel();
            this.panel_mode_3d = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_mode_2d = new System.Windows.Forms.Panel();
            this.panel_max_dl = new System.Windows.Forms.Panel();
            this.help__max_dl = new System.Windows.Forms.Panel();
            this.panel_img_max = new System.Windows.Forms.Panel();
            this.label_max = new System.Windows.Forms.Label();
            this.panel_medium_dl = new System.Windows.Forms.Panel();
            this.help_medium = new System.Windows.Forms.Panel();
            this.panel_img_medium = new System.Windows.Forms.Panel();
            this.label_medium = new System.Windows.Forms.Label();
            this.panel_min_dl = new System.Windows.Forms.Panel();
            this.help_min_dl = new System.Windows.Forms.Panel();
            this.panel_img_min = new System.Windows.Forms.Panel();
            this.label_min = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_tool_mode_but = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_tool_view_fill = new System.Windows.Forms.Panel();
            this.panel_tool_pic = new System.Windows.Forms.Panel();
            this.pictureBox_video = new System.Windows.Forms.PictureBox();
            this.pictureBox_image = new System.Windows.Forms.PictureBox();
            this.label_video_time = new System.Windows.Forms.Label();
            this.panel_but_video = new System.Windows.Forms.Panel();
            this.panel_but_pic = new System.Windows.Forms.Panel();
            this.panel_tool_left = new System.Windows.Forms.Panel();
            this.panel_lut = new System.Windows.Forms.Panel();
            this.panel_lut_fill = new System.Windows.Forms.Panel();
            this.panel_lut_top1 = new System.Windows.Forms.Panel();
            this.label_max_fixed = new System.Windows.Forms.Label();
            this.panel_lut_bottom1 = new System.Windows.Forms.Panel();
            this.label_min_fixed = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel_tool_top = new System.Windows.Forms.Panel();
            this.panel_fun_model = new System.Windows.Forms.Panel();
            this.panel_mode_select = new System.Windows.Forms.Panel();
            this.label_expert = new System.Windows.Forms.Label();
            this.label_3d = new System.Windows.Forms.Label();
            this.label_compared = new System.Windows.Forms.Label();
            this.label_pcb = new System.Windows.Forms.Label();
            this.panel_fill_four_left = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel_but_email = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_but_tutorials = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel_tool_reset = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.panel_but_label = new System.Windows.Forms.Panel();
            this.contextMenuStrip_comment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_label = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_arrow = new System.Windows.Forms.ToolStripMenuItem();
            this.label37 = new System.Windows.Forms.Label();
            this.panel_but_spin = new System.Windows.Forms.Panel();
            this.contextMenuStrip_spin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_spin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_roll_x = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_roll_y = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_but_status_switch = new System.Windows.Forms.Panel();
            this.panel_box_lut_1 = new System.Windows.Forms.Panel();
            this.panel_lut_1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip_lut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lut_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lut_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lut_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.lut_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.lut_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_fill_four_top = new System.Windows.Forms.Panel();
            this.panel_fill_three_top = new System.Windows.Forms.Panel();
            this.panel_fill_three_bottom = new System.Windows.Forms.Panel();
            this.label_dev_sum = new System.Windows.Forms.Label();
            this.label_status = new System.Windows.Forms.Label();
            this.label_dev_color = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_fill_two_right = new System.Windows.Forms.Panel();
            this.panel_fill_two_left = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_hj_temp = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_but_sett = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel_but_min = new System.Windows.Forms.Panel();
            this.panel_but_max = new System.Windows.Forms.Panel();
            this.panel_but_close = new System.Windows.Forms.Panel();
            this.panel_logo = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_pic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_analysis = new System.Windows.Forms.ToolStripMenuItem();
            this.myTabControl_display = new MyTabControl();
            this.tabPage_pic = new System.Windows.Forms.TabPage();
            this.pureLabelEdit1 = new PureLabelEdit();
            this.pictureBox_display = new System.Windows.Forms.PictureBox();
            this.tabPage_3d = new System.Windows.Forms.TabPage();
            this.panel_3d_fill = new System.Windows.Forms.Panel();
            this.panel_3d_top = new System.Windows.Forms.Panel();
            this.panel_3d_bottom = new System.Windows.Forms.Panel();
            this.panel_3d_left = new System.Windows.Forms.Panel();
            this.panel_3d_right = new System.Windows.Forms.Panel();
            this.sceneControl_3d = new SharpGL.SceneControl();
            this.panel_temp_width = new MyPanel();
            this.myPanel_lut_left = new MyPanel();
            this.panel_max_actual_temp = new System.Windows.Forms.Panel();
            this.label_lut_fixed_max = new System.Windows.Forms.Label();
            this.panel49 = new System.Windows.Forms.Panel();
            this.panel_min_actual_temp = new System.Windows.Forms.Panel();
            this.label_lut_fixed_min = new System.Windows.Forms.Label();
            this.panel48 = new System.Windows.Forms.Panel();
            this.myPanel_lut_right = new MyPanel();
            this.panel_temp_line = new MyPanel();
            this.myPanel_fill = new MyPanel();
            this.pictureBox_lut = new System.Windows.Forms.PictureBox();
            this.myPanel_lut_top = new MyPanel();
            this.myPanel_lut_bottom = new MyPanel();
            this.pla_myPanel_top = new MyPanel();
            this.pla_myPanel_bottom = new MyPanel();
            this.panel_lut_bottom = new MyPanel();
            this.panel_lut_min = new MyPanel();
            this.label_lut_adjust_min = new System.Windows.Forms.Label();
            this.panel_lut_min_but = new MyPanel();
            this.panel_lut_top = new MyPanel();
            this.panel_lut_max = new MyPanel();
            this.label_lut_adjust_max = new System.Windows.Forms.Label();
            this.panel_lut_max_but = new MyPanel();
            this.panel_fill.SuspendLayout();
            this.panel_fill_two.SuspendLayout();
            this.panel_fill_three.SuspendLayout();
            this.panel_fill_four.SuspendLayout();
            this.panel_fill_five.SuspendLayout();
            this.panel_fill_five_right.SuspendLayout();
            this.panel_tool_right.SuspendLayout();
            this.panel_tool_fill.SuspendLayout();
            this.panel_ScrollBar.SuspendLayout();
            this.Panel_tool_view.SuspendLayout();
            this.panel_tool_3d.SuspendLayout();
            this.panel_but_color.SuspendLayout();
            this.panel_but_altitude.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel_tool_img_lut.SuspendLayout();
            this.panel_tool_temp_w.SuspendLayout();
            this.panel_but_box_censor.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel_tool_prompt.SuspendLayout();
            this.panel_but_Alert.SuspendLayout();
            this.panel_but_height_temp.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel_tool_analysis.SuspendLayout();
            this.panel_design_analysis.SuspendLayout();
            this.panel_but_add_polygon_fx.SuspendLayout();
            this.panel_but_add_fx.SuspendLayout();
            this.panel_but_add_line_fx.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_tool_measure.SuspendLayout();
            this.panel_but_add_polygon.SuspendLayout();
            this.panel_but_add_r.SuspendLayout();
            this.panel_but_add_line.SuspendLayout();
            this.panel_but_add_point.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel_tool_mode.SuspendLayout();
            this.panel_mode_3d.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel_mode_2d.SuspendLayout();
            this.panel_max_dl.SuspendLayout();
            this.panel_medium_dl.SuspendLayout();
            this.panel_min_dl.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_tool_view_fill.SuspendLayout();
            this.panel_tool_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_video)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_image)).BeginInit();
            this.panel_tool_left.SuspendLayout();
            this.panel_lut.SuspendLayout();
            this.panel_lut_fill.SuspendLayout();
            this.panel_lut_top1.SuspendLayout();
            this.panel_lut_bottom1.SuspendLayout();
            this.panel_tool_top.SuspendLayout();
            this.panel_fun_model.SuspendLayout();
            this.panel_fill_four_left.SuspendLayout();
            this.panel6.SuspendLayout();
            this.contextMenuStrip_comment.SuspendLayout();
            this.contextMenuStrip_spin.SuspendLayout();
            this.panel_box_lut_1.SuspendLayout();
            this.contextMenuStrip_lut.SuspendLayout();
            this.panel_fill_three_bottom.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip_pic.SuspendLayout();
            this.myTabControl_display.SuspendLayout();
            this.tabPage_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_display)).BeginInit();
            this.tabPage_3d.SuspendLayout();
            this.panel_3d_fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sceneControl_3d)).BeginInit();
            this.panel_temp_width.SuspendLayout();
            this.myPanel_lut_left.SuspendLayout();
            this.panel_max_actual_temp.SuspendLayout();
            this.panel_min_actual_temp.SuspendLayout();
            this.myPanel_lut_right.SuspendLayout();
            this.panel_temp_line.SuspendLayout();
            this.myPanel_fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lut)).BeginInit();
            this.panel_lut_bottom.SuspendLayout();
            this.panel_lut_min.SuspendLayout();
            this.panel_lut_top.SuspendLayout();
            this.panel_lut_max.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_fill
            // 
            this.panel_fill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.panel_fill.Controls.Add(this.panel_fill_two);
            resources.ApplyResources(this.panel_fill, "panel_fill");
            this.panel_fill.Name = "panel_fill";
            // 
            // panel_fill_two
            // 
            this.panel_fill_two.BackColor = System.Drawing.Color.Transparent;
            this.panel_fill_two.Controls.Add(this.panel_fill_three);
            this.panel_fill_two.Controls.Add(this.panel_fill_three_top);
            this.panel_fill_two.Controls.Add(this.panel_fill_three_bottom);
            this.panel_fill_two.Controls.Add(this.panel_fill_two_right);
            this.panel_fill_two.Controls.Add(this.panel_fill_two_left);
            resources.ApplyResources(this.panel_fill_two, "panel_fill_two");
            this.panel_fill_two.Name = "panel_fill_two";
            // 
            // panel_fill_three
            // 
            this.panel_fill_three.Controls.Add(this.panel_fill_four);
            this.panel_fill_three.Controls.Add(this.panel_fill_four_left);
            this.panel_fill_three.Controls.Add(this.panel_fill_four_top);
            resources.ApplyResources(this.panel_fill_three, "panel_fill_three");
            this.panel_fill_three.Name = "panel_fill_three";
            // 
            // panel_fill_four
            // 
            this.panel_fill_four.BackColor = System.Drawing.Color.Transparent;
            this.panel_fill_four.Controls.Add(this.panel_fill_five);
            this.panel_fill_four.Controls.Add(this.panel_fill_five_right);
            resources.ApplyResources(this.panel_fill_four, "panel_fill_four");
            this.panel_fill_four.Name = "panel_fill_four";
            // 
            // panel_fill_five
            // 
            this.panel_fill_five.Controls.Add(this.myTabControl_display);
            resources.ApplyResources(this.panel_fill_five, "panel_fill_five");
            this.panel_fill_five.Name = "panel_fill_five";
            this.panel_fill_five.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_fill_five_Paint);
            // 
            // panel_fill_five_right
            // 
            this.panel_fill_five_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_fill_five_right.Controls.Add(this.panel_tool_right);
            this.panel_fill_five_right.Controls.Add(this.panel_tool_left);
            this.panel_fill_five_right.Controls.Add(this.panel_tool_top);
            resources.ApplyResources(this.panel_fill_five_right, "panel_fill_five_right");
            this.panel_fill_five_right.Name = "panel_fill_five_right";
            this.panel_fill_five_right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_fill_five_right_Paint);
            // 
            // panel_tool_right
            // 
            this.panel_tool_right.Controls.Add(this.panel_tool_fill);
            this.panel_tool_right.Controls.Add(this.panel_tool_pic);
            resources.ApplyResources(this.panel_tool_right, "panel_tool_right");
            this.panel_tool_right.Name = "panel_tool_right";
            // 
            // panel_tool_fill
            // 
            this.panel_tool_fill.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_fill.Controls.Add(this.panel_ScrollBar);
            this.panel_tool_fill.Controls.Add(this.panel_tool_view_fill);
            resources.ApplyResources(this.panel_tool_fill, "panel_tool_fill");
            this.panel_tool_fill.Name = "panel_tool_fill";
            // 
            // panel_ScrollBar
            // 
            this.panel_ScrollBar.Controls.Add(this.d_ScrollBar1);
            resources.ApplyResources(this.panel_ScrollBar, "panel_ScrollBar");
            this.panel_ScrollBar.Name = "panel_ScrollBar";
            // 
            // d_ScrollBar1
            // 
            this.d_ScrollBar1.Active = true;
            resources.ApplyResources(this.d_ScrollBar1, "d_ScrollBar1");
            this.d_ScrollBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(22)))), ((int)(((byte)(50)))));
            this.d_ScrollBar1.Name = "d_ScrollBar1";
            this.d_ScrollBar1.NeedSleep = false;
            this.d_ScrollBar1.RelaPanel = this.Panel_tool_view;
            // 
            // Panel_tool_view
            // 
            resources.ApplyResources(this.Panel_tool_view, "Panel_tool_view");
            this.Panel_tool_view.Controls.Add(this.panel_tool_3d);
            this.Panel_tool_view.Controls.Add(this.panel_tool_img_lut);
            this.Panel_tool_view.Controls.Add(this.panel_tool_prompt);
            this.Panel_tool_view.Controls.Add(this.panel_tool_analysis);
            this.Panel_tool_view.Controls.Add(this.panel_tool_measure);
            this.Panel_tool_view.Controls.Add(this.panel_tool_mode);
            this.Panel_tool_view.Name = "Panel_tool_view";
            this.Panel_tool_view.Resize += new System.EventHandler(this.myPanel_tool_view_Resize);
            // 
            // panel_tool_3d
            // 
            this.panel_tool_3d.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_3d.Controls.Add(this.panel_but_color);
            this.panel_tool_3d.Controls.Add(this.panel_but_altitude);
            this.panel_tool_3d.Controls.Add(this.panel19);
            resources.ApplyResources(this.panel_tool_3d, "panel_tool_3d");
            this.panel_tool_3d.Name = "panel_tool_3d";
            // 
            // panel_but_color
            // 
            this.panel_but_color.Controls.Add(this.help_3d__color);
            this.panel_but_color.Controls.Add(this.label_color);
            this.panel_but_color.Controls.Add(this.panel_img_color);
            resources.ApplyResources(this.panel_but_color, "panel_but_color");
            this.panel_but_color.Name = "panel_but_color";
            this.panel_but_color.Click += new System.EventHandler(this.button_3d_color_Click);
            this.panel_but_color.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_color.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_3d__color
            // 
            this.help_3d__color.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_3d__color.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_3d__color, "help_3d__color");
            this.help_3d__color.Name = "help_3d__color";
            this.help_3d__color.Click += new System.EventHandler(this.help_Click);
            this.help_3d__color.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_3d__color.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_3d__color.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_3d__color.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_color
            // 
            this.label_color.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_color, "label_color");
            this.label_color.Name = "label_color";
            this.label_color.Tag = "Color Changes";
            this.label_color.Click += new System.EventHandler(this.button_3d_color_Click);
            this.label_color.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_color.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_color
            // 
            this.panel_img_color.BackgroundImage = global::Thermalanalyzer.Properties.Resources._3d_color;
            resources.ApplyResources(this.panel_img_color, "panel_img_color");
            this.panel_img_color.Name = "panel_img_color";
            this.panel_img_color.Click += new System.EventHandler(this.button_3d_color_Click);
            this.panel_img_color.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_color.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_altitude
            // 
            this.panel_but_altitude.Controls.Add(this.help_3d_altitude);
            this.panel_but_altitude.Controls.Add(this.label_altitude);
            this.panel_but_altitude.Controls.Add(this.panel_img_altitude);
            resources.ApplyResources(this.panel_but_altitude, "panel_but_altitude");
            this.panel_but_altitude.Name = "panel_but_altitude";
            this.panel_but_altitude.Click += new System.EventHandler(this.button_3d_shape_Click);
            this.panel_but_altitude.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_altitude.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_3d_altitude
            // 
            this.help_3d_altitude.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_3d_altitude.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_3d_altitude, "help_3d_altitude");
            this.help_3d_altitude.Name = "help_3d_altitude";
            this.help_3d_altitude.Click += new System.EventHandler(this.help_Click);
            this.help_3d_altitude.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_3d_altitude.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_3d_altitude.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_3d_altitude.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_altitude
            // 
            this.label_altitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.label_altitude, "label_altitude");
            this.label_altitude.Name = "label_altitude";
            this.label_altitude.Tag = "Morphological Change";
            this.label_altitude.Click += new System.EventHandler(this.button_3d_shape_Click);
            this.label_altitude.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_altitude.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_altitude
            // 
            this.panel_img_altitude.BackgroundImage = global::Thermalanalyzer.Properties.Resources._3d_altitude_but;
            resources.ApplyResources(this.panel_img_altitude, "panel_img_altitude");
            this.panel_img_altitude.Name = "panel_img_altitude";
            this.panel_img_altitude.Click += new System.EventHandler(this.button_3d_shape_Click);
            this.panel_img_altitude.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_altitude.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            this.panel19.Controls.Add(this.panel_tool_3d_but);
            this.panel19.Controls.Add(this.label26);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            this.panel19.Paint += new System.Windows.Forms.PaintEventHandler(this.panel19_Paint);
            // 
            // panel_tool_3d_but
            // 
            this.panel_tool_3d_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.panel_Unfold;
            resources.ApplyResources(this.panel_tool_3d_but, "panel_tool_3d_but");
            this.panel_tool_3d_but.Name = "panel_tool_3d_but";
            this.panel_tool_3d_but.Click += new System.EventHandler(this.panel_3d_Click);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Name = "label26";
            // 
            // panel_tool_img_lut
            // 
            this.panel_tool_img_lut.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_img_lut.Controls.Add(this.panel_tool_temp_w);
            this.panel_tool_img_lut.Controls.Add(this.panel_but_box_censor);
            this.panel_tool_img_lut.Controls.Add(this.panel35);
            resources.ApplyResources(this.panel_tool_img_lut, "panel_tool_img_lut");
            this.panel_tool_img_lut.Name = "panel_tool_img_lut";
            // 
            // panel_tool_temp_w
            // 
            this.panel_tool_temp_w.Controls.Add(this.help_temp_w);
            this.panel_tool_temp_w.Controls.Add(this.label_tewp_w);
            this.panel_tool_temp_w.Controls.Add(this.panel_img_tewp_w);
            resources.ApplyResources(this.panel_tool_temp_w, "panel_tool_temp_w");
            this.panel_tool_temp_w.Name = "panel_tool_temp_w";
            this.toolTip1.SetToolTip(this.panel_tool_temp_w, resources.GetString("panel_tool_temp_w.ToolTip"));
            this.panel_tool_temp_w.Click += new System.EventHandler(this.panel_but_fast_Click);
            this.panel_tool_temp_w.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_tool_temp_w.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_temp_w
            // 
            this.help_temp_w.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_temp_w.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_temp_w, "help_temp_w");
            this.help_temp_w.Name = "help_temp_w";
            this.help_temp_w.Click += new System.EventHandler(this.help_Click);
            this.help_temp_w.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_temp_w.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_temp_w.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_temp_w.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_tewp_w
            // 
            this.label_tewp_w.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_tewp_w, "label_tewp_w");
            this.label_tewp_w.Name = "label_tewp_w";
            this.label_tewp_w.Tag = "Highlight High TEMP. Area";
            this.toolTip1.SetToolTip(this.label_tewp_w, resources.GetString("label_tewp_w.ToolTip"));
            this.label_tewp_w.Click += new System.EventHandler(this.panel_but_fast_Click);
            this.label_tewp_w.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_tewp_w.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_tewp_w
            // 
            this.panel_img_tewp_w.BackgroundImage = global::Thermalanalyzer.Properties.Resources.fixed_temp;
            resources.ApplyResources(this.panel_img_tewp_w, "panel_img_tewp_w");
            this.panel_img_tewp_w.Name = "panel_img_tewp_w";
            this.toolTip1.SetToolTip(this.panel_img_tewp_w, resources.GetString("panel_img_tewp_w.ToolTip"));
            this.panel_img_tewp_w.Click += new System.EventHandler(this.panel_but_fast_Click);
            this.panel_img_tewp_w.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_tewp_w.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_box_censor
            // 
            this.panel_but_box_censor.Controls.Add(this.help_box_censor);
            this.panel_but_box_censor.Controls.Add(this.label_box_Inquire);
            this.panel_but_box_censor.Controls.Add(this.panel_img_box_Inquire);
            resources.ApplyResources(this.panel_but_box_censor, "panel_but_box_censor");
            this.panel_but_box_censor.Name = "panel_but_box_censor";
            this.toolTip1.SetToolTip(this.panel_but_box_censor, resources.GetString("panel_but_box_censor.ToolTip"));
            this.panel_but_box_censor.Click += new System.EventHandler(this.panel_but_box_Click);
            this.panel_but_box_censor.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_box_censor.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_box_censor
            // 
            this.help_box_censor.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_box_censor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_box_censor, "help_box_censor");
            this.help_box_censor.Name = "help_box_censor";
            this.help_box_censor.Click += new System.EventHandler(this.help_Click);
            this.help_box_censor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_box_censor.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_box_censor.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_box_censor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_box_Inquire
            // 
            this.label_box_Inquire.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_box_Inquire, "label_box_Inquire");
            this.label_box_Inquire.Name = "label_box_Inquire";
            this.label_box_Inquire.Tag = "Rectangle Area Inspection";
            this.toolTip1.SetToolTip(this.label_box_Inquire, resources.GetString("label_box_Inquire.ToolTip"));
            this.label_box_Inquire.Click += new System.EventHandler(this.panel_but_box_Click);
            this.label_box_Inquire.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_box_Inquire.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_box_Inquire
            // 
            this.panel_img_box_Inquire.BackgroundImage = global::Thermalanalyzer.Properties.Resources.box_detailed;
            resources.ApplyResources(this.panel_img_box_Inquire, "panel_img_box_Inquire");
            this.panel_img_box_Inquire.Name = "panel_img_box_Inquire";
            this.toolTip1.SetToolTip(this.panel_img_box_Inquire, resources.GetString("panel_img_box_Inquire.ToolTip"));
            this.panel_img_box_Inquire.Click += new System.EventHandler(this.panel_but_box_Click);
            this.panel_img_box_Inquire.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_box_Inquire.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel35
            // 
            this.panel35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            this.panel35.Controls.Add(this.panel_tool_img_lut_but);
            this.panel35.Controls.Add(this.label34);
            resources.ApplyResources(this.panel35, "panel35");
            this.panel35.Name = "panel35";
            this.panel35.Paint += new System.Windows.Forms.PaintEventHandler(this.panel35_Paint);
            // 
            // panel_tool_img_lut_but
            // 
            this.panel_tool_img_lut_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.panel_Unfold;
            resources.ApplyResources(this.panel_tool_img_lut_but, "panel_tool_img_lut_but");
            this.panel_tool_img_lut_but.Name = "panel_tool_img_lut_but";
            this.panel_tool_img_lut_but.Click += new System.EventHandler(this.panel_tool_img_lut_but_Click);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label34, "label34");
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Name = "label34";
            // 
            // panel_tool_prompt
            // 
            this.panel_tool_prompt.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_prompt.Controls.Add(this.panel_but_Alert);
            this.panel_tool_prompt.Controls.Add(this.panel_but_height_temp);
            this.panel_tool_prompt.Controls.Add(this.panel7);
            resources.ApplyResources(this.panel_tool_prompt, "panel_tool_prompt");
            this.panel_tool_prompt.Name = "panel_tool_prompt";
            // 
            // panel_but_Alert
            // 
            this.panel_but_Alert.Controls.Add(this.label_alert_unit);
            this.panel_but_Alert.Controls.Add(this.num_alarm_val);
            this.panel_but_Alert.Controls.Add(this.label_alert);
            this.panel_but_Alert.Controls.Add(this.panel_img_alert);
            resources.ApplyResources(this.panel_but_Alert, "panel_but_Alert");
            this.panel_but_Alert.Name = "panel_but_Alert";
            this.panel_but_Alert.Click += new System.EventHandler(this.label_but_Alert_Click);
            this.panel_but_Alert.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_Alert.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // label_alert_unit
            // 
            resources.ApplyResources(this.label_alert_unit, "label_alert_unit");
            this.label_alert_unit.ForeColor = System.Drawing.Color.White;
            this.label_alert_unit.Name = "label_alert_unit";
            // 
            // num_alarm_val
            // 
            this.num_alarm_val.BackColor = System.Drawing.Color.White;
            this.num_alarm_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.num_alarm_val, "num_alarm_val");
            this.num_alarm_val.ForeColor = System.Drawing.Color.Black;
            this.num_alarm_val.Name = "num_alarm_val";
            this.num_alarm_val.TabStop = false;
            this.num_alarm_val.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_alarm_val_KeyPress);
            // 
            // label_alert
            // 
            this.label_alert.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_alert, "label_alert");
            this.label_alert.Name = "label_alert";
            this.toolTip1.SetToolTip(this.label_alert, resources.GetString("label_alert.ToolTip"));
            this.label_alert.Click += new System.EventHandler(this.label_but_Alert_Click);
            this.label_alert.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_alert.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_alert
            // 
            this.panel_img_alert.BackgroundImage = global::Thermalanalyzer.Properties.Resources.temp_alert;
            resources.ApplyResources(this.panel_img_alert, "panel_img_alert");
            this.panel_img_alert.Name = "panel_img_alert";
            this.panel_img_alert.Click += new System.EventHandler(this.label_but_Alert_Click);
            this.panel_img_alert.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_alert.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_height_temp
            // 
            this.panel_but_height_temp.Controls.Add(this.label_height_temp);
            this.panel_but_height_temp.Controls.Add(this.panel_img_height_temp);
            resources.ApplyResources(this.panel_but_height_temp, "panel_but_height_temp");
            this.panel_but_height_temp.Name = "panel_but_height_temp";
            this.panel_but_height_temp.Click += new System.EventHandler(this.label_but_height_temp_Click);
            this.panel_but_height_temp.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_height_temp.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // label_height_temp
            // 
            this.label_height_temp.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_height_temp, "label_height_temp");
            this.label_height_temp.Name = "label_height_temp";
            this.label_height_temp.Click += new System.EventHandler(this.label_but_height_temp_Click);
            this.label_height_temp.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_height_temp.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_height_temp
            // 
            this.panel_img_height_temp.BackgroundImage = global::Thermalanalyzer.Properties.Resources.max_show;
            resources.ApplyResources(this.panel_img_height_temp, "panel_img_height_temp");
            this.panel_img_height_temp.Name = "panel_img_height_temp";
            this.panel_img_height_temp.Click += new System.EventHandler(this.label_but_height_temp_Click);
            this.panel_img_height_temp.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_height_temp.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            this.panel7.Controls.Add(this.panel_tool_prompt_but);
            this.panel7.Controls.Add(this.label7);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // panel_tool_prompt_but
            // 
            this.panel_tool_prompt_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.panel_Unfold;
            resources.ApplyResources(this.panel_tool_prompt_but, "panel_tool_prompt_but");
            this.panel_tool_prompt_but.Name = "panel_tool_prompt_but";
            this.panel_tool_prompt_but.Click += new System.EventHandler(this.panel_tool_prompt_but_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // panel_tool_analysis
            // 
            this.panel_tool_analysis.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_analysis.Controls.Add(this.panel_design_analysis);
            this.panel_tool_analysis.Controls.Add(this.panel_but_add_polygon_fx);
            this.panel_tool_analysis.Controls.Add(this.panel_but_add_fx);
            this.panel_tool_analysis.Controls.Add(this.panel_but_add_line_fx);
            this.panel_tool_analysis.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel_tool_analysis, "panel_tool_analysis");
            this.panel_tool_analysis.Name = "panel_tool_analysis";
            // 
            // panel_design_analysis
            // 
            this.panel_design_analysis.Controls.Add(this.help_design);
            this.panel_design_analysis.Controls.Add(this.label_design_analysis);
            this.panel_design_analysis.Controls.Add(this.panel_img_design_analysis);
            resources.ApplyResources(this.panel_design_analysis, "panel_design_analysis");
            this.panel_design_analysis.Name = "panel_design_analysis";
            this.panel_design_analysis.Click += new System.EventHandler(this.toolStripMenuItem_analysis_Click);
            this.panel_design_analysis.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_design_analysis.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_design
            // 
            this.help_design.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_design.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_design, "help_design");
            this.help_design.Name = "help_design";
            this.help_design.Click += new System.EventHandler(this.help_Click);
            this.help_design.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_design.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_design.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_design.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_design_analysis
            // 
            this.label_design_analysis.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_design_analysis, "label_design_analysis");
            this.label_design_analysis.Name = "label_design_analysis";
            this.label_design_analysis.Tag = "Graph analysis";
            this.label_design_analysis.Click += new System.EventHandler(this.toolStripMenuItem_analysis_Click);
            this.label_design_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_design_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_design_analysis
            // 
            this.panel_img_design_analysis.BackgroundImage = global::Thermalanalyzer.Properties.Resources.polygon_analysis;
            resources.ApplyResources(this.panel_img_design_analysis, "panel_img_design_analysis");
            this.panel_img_design_analysis.Name = "panel_img_design_analysis";
            this.panel_img_design_analysis.Click += new System.EventHandler(this.toolStripMenuItem_analysis_Click);
            this.panel_img_design_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_design_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_add_polygon_fx
            // 
            this.panel_but_add_polygon_fx.Controls.Add(this.help_polygon_fx);
            this.panel_but_add_polygon_fx.Controls.Add(this.label_polygon_analysis);
            this.panel_but_add_polygon_fx.Controls.Add(this.panel_img_polygon_analysis);
            resources.ApplyResources(this.panel_but_add_polygon_fx, "panel_but_add_polygon_fx");
            this.panel_but_add_polygon_fx.Name = "panel_but_add_polygon_fx";
            this.panel_but_add_polygon_fx.Click += new System.EventHandler(this.but_add_polygon_a_Click);
            this.panel_but_add_polygon_fx.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_polygon_fx.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_polygon_fx
            // 
            this.help_polygon_fx.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_polygon_fx.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_polygon_fx, "help_polygon_fx");
            this.help_polygon_fx.Name = "help_polygon_fx";
            this.help_polygon_fx.Click += new System.EventHandler(this.help_Click);
            this.help_polygon_fx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_polygon_fx.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_polygon_fx.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_polygon_fx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_polygon_analysis
            // 
            this.label_polygon_analysis.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_polygon_analysis, "label_polygon_analysis");
            this.label_polygon_analysis.Name = "label_polygon_analysis";
            this.label_polygon_analysis.Tag = "Polygon";
            this.label_polygon_analysis.Click += new System.EventHandler(this.but_add_polygon_a_Click);
            this.label_polygon_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_polygon_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_polygon_analysis
            // 
            this.panel_img_polygon_analysis.BackgroundImage = global::Thermalanalyzer.Properties.Resources.polygon_analysis;
            resources.ApplyResources(this.panel_img_polygon_analysis, "panel_img_polygon_analysis");
            this.panel_img_polygon_analysis.Name = "panel_img_polygon_analysis";
            this.panel_img_polygon_analysis.Click += new System.EventHandler(this.but_add_polygon_a_Click);
            this.panel_img_polygon_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_polygon_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_add_fx
            // 
            this.panel_but_add_fx.Controls.Add(this.help_rect_fx);
            this.panel_but_add_fx.Controls.Add(this.label_box_analysis);
            this.panel_but_add_fx.Controls.Add(this.panel_img_box_analysis);
            resources.ApplyResources(this.panel_but_add_fx, "panel_but_add_fx");
            this.panel_but_add_fx.Name = "panel_but_add_fx";
            this.panel_but_add_fx.Click += new System.EventHandler(this.but_add_rect_a_Click);
            this.panel_but_add_fx.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_fx.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_rect_fx
            // 
            this.help_rect_fx.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_rect_fx.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_rect_fx, "help_rect_fx");
            this.help_rect_fx.Name = "help_rect_fx";
            this.help_rect_fx.Click += new System.EventHandler(this.help_Click);
            this.help_rect_fx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_rect_fx.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_rect_fx.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_rect_fx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_box_analysis
            // 
            this.label_box_analysis.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_box_analysis, "label_box_analysis");
            this.label_box_analysis.Name = "label_box_analysis";
            this.label_box_analysis.Tag = "Rectangle";
            this.label_box_analysis.Click += new System.EventHandler(this.but_add_rect_a_Click);
            this.label_box_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_box_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_box_analysis
            // 
            this.panel_img_box_analysis.BackgroundImage = global::Thermalanalyzer.Properties.Resources.box_analysis;
            resources.ApplyResources(this.panel_img_box_analysis, "panel_img_box_analysis");
            this.panel_img_box_analysis.Name = "panel_img_box_analysis";
            this.panel_img_box_analysis.Click += new System.EventHandler(this.but_add_rect_a_Click);
            this.panel_img_box_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_box_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_add_line_fx
            // 
            this.panel_but_add_line_fx.Controls.Add(this.help_line_fx);
            this.panel_but_add_line_fx.Controls.Add(this.label_line_analysis);
            this.panel_but_add_line_fx.Controls.Add(this.panel_img_line_analysis);
            resources.ApplyResources(this.panel_but_add_line_fx, "panel_but_add_line_fx");
            this.panel_but_add_line_fx.Name = "panel_but_add_line_fx";
            this.panel_but_add_line_fx.Click += new System.EventHandler(this.panel_but_add_line_fx_Click);
            this.panel_but_add_line_fx.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_line_fx.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_line_fx
            // 
            this.help_line_fx.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_line_fx.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_line_fx, "help_line_fx");
            this.help_line_fx.Name = "help_line_fx";
            this.help_line_fx.Click += new System.EventHandler(this.help_Click);
            this.help_line_fx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_line_fx.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_line_fx.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_line_fx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // label_line_analysis
            // 
            this.label_line_analysis.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_line_analysis, "label_line_analysis");
            this.label_line_analysis.Name = "label_line_analysis";
            this.label_line_analysis.Tag = "Line";
            this.label_line_analysis.Click += new System.EventHandler(this.panel_but_add_line_fx_Click);
            this.label_line_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_line_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_line_analysis
            // 
            this.panel_img_line_analysis.BackgroundImage = global::Thermalanalyzer.Properties.Resources.line_analysis;
            resources.ApplyResources(this.panel_img_line_analysis, "panel_img_line_analysis");
            this.panel_img_line_analysis.Name = "panel_img_line_analysis";
            this.panel_img_line_analysis.Click += new System.EventHandler(this.panel_but_add_line_fx_Click);
            this.panel_img_line_analysis.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_line_analysis.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            this.panel4.Controls.Add(this.panel_tool_analysis_but);
            this.panel4.Controls.Add(this.label3);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // panel_tool_analysis_but
            // 
            this.panel_tool_analysis_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.panel_Unfold;
            resources.ApplyResources(this.panel_tool_analysis_but, "panel_tool_analysis_but");
            this.panel_tool_analysis_but.Name = "panel_tool_analysis_but";
            this.panel_tool_analysis_but.Click += new System.EventHandler(this.panel_tool_analysis_but_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // panel_tool_measure
            // 
            this.panel_tool_measure.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_measure.Controls.Add(this.panel_but_add_polygon);
            this.panel_tool_measure.Controls.Add(this.panel_but_add_r);
            this.panel_tool_measure.Controls.Add(this.panel_but_add_line);
            this.panel_tool_measure.Controls.Add(this.panel_but_add_point);
            this.panel_tool_measure.Controls.Add(this.panel8);
            resources.ApplyResources(this.panel_tool_measure, "panel_tool_measure");
            this.panel_tool_measure.Name = "panel_tool_measure";
            // 
            // panel_but_add_polygon
            // 
            this.panel_but_add_polygon.Controls.Add(this.label_polygon);
            this.panel_but_add_polygon.Controls.Add(this.panel_img_polygon);
            resources.ApplyResources(this.panel_but_add_polygon, "panel_but_add_polygon");
            this.panel_but_add_polygon.Name = "panel_but_add_polygon";
            this.panel_but_add_polygon.Click += new System.EventHandler(this.but_add_polygon_Click);
            this.panel_but_add_polygon.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_polygon.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // label_polygon
            // 
            this.label_polygon.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_polygon, "label_polygon");
            this.label_polygon.Name = "label_polygon";
            this.label_polygon.Click += new System.EventHandler(this.but_add_polygon_Click);
            this.label_polygon.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_polygon.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_polygon
            // 
            this.panel_img_polygon.BackgroundImage = global::Thermalanalyzer.Properties.Resources.polygon_temp;
            resources.ApplyResources(this.panel_img_polygon, "panel_img_polygon");
            this.panel_img_polygon.Name = "panel_img_polygon";
            this.panel_img_polygon.Click += new System.EventHandler(this.but_add_polygon_Click);
            this.panel_img_polygon.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_polygon.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_add_r
            // 
            this.panel_but_add_r.Controls.Add(this.label_box);
            this.panel_but_add_r.Controls.Add(this.panel_img_box);
            resources.ApplyResources(this.panel_but_add_r, "panel_but_add_r");
            this.panel_but_add_r.Name = "panel_but_add_r";
            this.panel_but_add_r.Click += new System.EventHandler(this.but_add_rect_Click);
            this.panel_but_add_r.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_r.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // label_box
            // 
            this.label_box.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_box, "label_box");
            this.label_box.Name = "label_box";
            this.label_box.Click += new System.EventHandler(this.but_add_rect_Click);
            this.label_box.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_box.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_box
            // 
            this.panel_img_box.BackgroundImage = global::Thermalanalyzer.Properties.Resources.box_temp;
            resources.ApplyResources(this.panel_img_box, "panel_img_box");
            this.panel_img_box.Name = "panel_img_box";
            this.panel_img_box.Click += new System.EventHandler(this.but_add_rect_Click);
            this.panel_img_box.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_box.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_add_line
            // 
            this.panel_but_add_line.Controls.Add(this.label_line);
            this.panel_but_add_line.Controls.Add(this.panel_img_line);
            resources.ApplyResources(this.panel_but_add_line, "panel_but_add_line");
            this.panel_but_add_line.Name = "panel_but_add_line";
            this.panel_but_add_line.Click += new System.EventHandler(this.panel_but_add_line_Click);
            this.panel_but_add_line.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_line.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // label_line
            // 
            this.label_line.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_line, "label_line");
            this.label_line.Name = "label_line";
            this.label_line.Click += new System.EventHandler(this.panel_but_add_line_Click);
            this.label_line.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_line.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_line
            // 
            this.panel_img_line.BackgroundImage = global::Thermalanalyzer.Properties.Resources.line_temp;
            resources.ApplyResources(this.panel_img_line, "panel_img_line");
            this.panel_img_line.Name = "panel_img_line";
            this.panel_img_line.Click += new System.EventHandler(this.panel_but_add_line_Click);
            this.panel_img_line.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_line.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_but_add_point
            // 
            this.panel_but_add_point.Controls.Add(this.label_point);
            this.panel_but_add_point.Controls.Add(this.panel_img_point);
            resources.ApplyResources(this.panel_but_add_point, "panel_but_add_point");
            this.panel_but_add_point.Name = "panel_but_add_point";
            this.panel_but_add_point.Click += new System.EventHandler(this.but_add_point_Click);
            this.panel_but_add_point.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_but_add_point.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // label_point
            // 
            this.label_point.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_point, "label_point");
            this.label_point.Name = "label_point";
            this.label_point.Click += new System.EventHandler(this.but_add_point_Click);
            this.label_point.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_point.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_img_point
            // 
            this.panel_img_point.BackgroundImage = global::Thermalanalyzer.Properties.Resources.point_temp;
            resources.ApplyResources(this.panel_img_point, "panel_img_point");
            this.panel_img_point.Name = "panel_img_point";
            this.panel_img_point.Click += new System.EventHandler(this.but_add_point_Click);
            this.panel_img_point.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_point.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            this.panel8.Controls.Add(this.panel_tool_measure_but);
            this.panel8.Controls.Add(this.label10);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // panel_tool_measure_but
            // 
            this.panel_tool_measure_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.panel_Unfold;
            resources.ApplyResources(this.panel_tool_measure_but, "panel_tool_measure_but");
            this.panel_tool_measure_but.Name = "panel_tool_measure_but";
            this.panel_tool_measure_but.Click += new System.EventHandler(this.panel_tool_measure_but_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // panel_tool_mode
            // 
            this.panel_tool_mode.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_mode.Controls.Add(this.panel_mode_3d);
            this.panel_tool_mode.Controls.Add(this.panel_mode_2d);
            this.panel_tool_mode.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel_tool_mode, "panel_tool_mode");
            this.panel_tool_mode.Name = "panel_tool_mode";
            // 
            // panel_mode_3d
            // 
            this.panel_mode_3d.Controls.Add(this.panel16);
            this.panel_mode_3d.Controls.Add(this.panel13);
            resources.ApplyResources(this.panel_mode_3d, "panel_mode_3d");
            this.panel_mode_3d.Name = "panel_mode_3d";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label27);
            this.panel16.Controls.Add(this.panel9);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // label27
            // 
            this.label27.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label12);
            this.panel13.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel_mode_2d
            // 
            this.panel_mode_2d.Controls.Add(this.panel_max_dl);
            this.panel_mode_2d.Controls.Add(this.panel_medium_dl);
            this.panel_mode_2d.Controls.Add(this.panel_min_dl);
            resources.ApplyResources(this.panel_mode_2d, "panel_mode_2d");
            this.panel_mode_2d.Name = "panel_mode_2d";
            // 
            // panel_max_dl
            // 
            this.panel_max_dl.Controls.Add(this.help__max_dl);
            this.panel_max_dl.Controls.Add(this.panel_img_max);
            this.panel_max_dl.Controls.Add(this.label_max);
            resources.ApplyResources(this.panel_max_dl, "panel_max_dl");
            this.panel_max_dl.Name = "panel_max_dl";
            this.panel_max_dl.Click += new System.EventHandler(this.panel_max_dl_Click);
            this.panel_max_dl.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_max_dl.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help__max_dl
            // 
            this.help__max_dl.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help__max_dl.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help__max_dl, "help__max_dl");
            this.help__max_dl.Name = "help__max_dl";
            this.help__max_dl.Click += new System.EventHandler(this.help_Click);
            this.help__max_dl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help__max_dl.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help__max_dl.MouseLeave += new System.EventHandler(this.help_leave);
            this.help__max_dl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // panel_img_max
            // 
            resources.ApplyResources(this.panel_img_max, "panel_img_max");
            this.panel_img_max.Name = "panel_img_max";
            this.panel_img_max.Click += new System.EventHandler(this.panel_max_dl_Click);
            this.panel_img_max.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_max.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // label_max
            // 
            this.label_max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.label_max, "label_max");
            this.label_max.Name = "label_max";
            this.label_max.Tag = "Short-circuit";
            this.label_max.Click += new System.EventHandler(this.panel_max_dl_Click);
            this.label_max.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_max.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_medium_dl
            // 
            this.panel_medium_dl.Controls.Add(this.help_medium);
            this.panel_medium_dl.Controls.Add(this.panel_img_medium);
            this.panel_medium_dl.Controls.Add(this.label_medium);
            resources.ApplyResources(this.panel_medium_dl, "panel_medium_dl");
            this.panel_medium_dl.Name = "panel_medium_dl";
            this.panel_medium_dl.Click += new System.EventHandler(this.panel_medium_dl_Click);
            this.panel_medium_dl.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_medium_dl.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_medium
            // 
            this.help_medium.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_medium.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_medium, "help_medium");
            this.help_medium.Name = "help_medium";
            this.help_medium.Click += new System.EventHandler(this.help_Click);
            this.help_medium.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_medium.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_medium.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_medium.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // panel_img_medium
            // 
            resources.ApplyResources(this.panel_img_medium, "panel_img_medium");
            this.panel_img_medium.Name = "panel_img_medium";
            this.panel_img_medium.Click += new System.EventHandler(this.panel_medium_dl_Click);
            this.panel_img_medium.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_medium.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // label_medium
            // 
            this.label_medium.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_medium, "label_medium");
            this.label_medium.Name = "label_medium";
            this.label_medium.Tag = "Large Current Leakage";
            this.label_medium.Click += new System.EventHandler(this.panel_medium_dl_Click);
            this.label_medium.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_medium.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel_min_dl
            // 
            this.panel_min_dl.Controls.Add(this.help_min_dl);
            this.panel_min_dl.Controls.Add(this.panel_img_min);
            this.panel_min_dl.Controls.Add(this.label_min);
            resources.ApplyResources(this.panel_min_dl, "panel_min_dl");
            this.panel_min_dl.Name = "panel_min_dl";
            this.panel_min_dl.Click += new System.EventHandler(this.panel_min_dl_Click);
            this.panel_min_dl.MouseEnter += new System.EventHandler(this.panel_but_add_point_MouseEnter);
            this.panel_min_dl.MouseLeave += new System.EventHandler(this.panel_but_add_point_MouseLeave);
            // 
            // help_min_dl
            // 
            this.help_min_dl.BackgroundImage = global::Thermalanalyzer.Properties.Resources.doubt;
            this.help_min_dl.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help_min_dl, "help_min_dl");
            this.help_min_dl.Name = "help_min_dl";
            this.help_min_dl.Click += new System.EventHandler(this.help_Click);
            this.help_min_dl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.help_Down);
            this.help_min_dl.MouseEnter += new System.EventHandler(this.help_Enter);
            this.help_min_dl.MouseLeave += new System.EventHandler(this.help_leave);
            this.help_min_dl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.help_up);
            // 
            // panel_img_min
            // 
            resources.ApplyResources(this.panel_img_min, "panel_img_min");
            this.panel_img_min.Name = "panel_img_min";
            this.panel_img_min.Click += new System.EventHandler(this.panel_min_dl_Click);
            this.panel_img_min.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.panel_img_min.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // label_min
            // 
            this.label_min.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_min, "label_min");
            this.label_min.Name = "label_min";
            this.label_min.Tag = "Small Current Leakage";
            this.label_min.Click += new System.EventHandler(this.panel_min_dl_Click);
            this.label_min.MouseEnter += new System.EventHandler(this.panel_but_point_MouseEnter);
            this.label_min.MouseLeave += new System.EventHandler(this.panel_but_point_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            this.panel3.Controls.Add(this.panel_tool_mode_but);
            this.panel3.Controls.Add(this.label1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel_tool_mode_but
            // 
            this.panel_tool_mode_but.BackgroundImage = global::Thermalanalyzer.Properties.Resources.panel_Unfold;
            resources.ApplyResources(this.panel_tool_mode_but, "panel_tool_mode_but");
            this.panel_tool_mode_but.Name = "panel_tool_mode_but";
            this.panel_tool_mode_but.Click += new System.EventHandler(this.panel_tool_mode_but_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel_tool_view_fill
            // 
            this.panel_tool_view_fill.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_view_fill.Controls.Add(this.Panel_tool_view);
            resources.ApplyResources(this.panel_tool_view_fill, "panel_tool_view_fill");
            this.panel_tool_view_fill.Name = "panel_tool_view_fill";
            // 
            // panel_tool_pic
            // 
            this.panel_tool_pic.BackColor = System.Drawing.Color.Transparent;
            this.panel_tool_pic.Controls.Add(this.pictureBox_video);
            this.panel_tool_pic.Controls.Add(this.pictureBox_image);
            this.panel_tool_pic.Controls.Add(this.label_video_time);
            this.panel_tool_pic.Controls.Add(this.panel_but_video);
            this.panel_tool_pic.Controls.Add(this.panel_but_pic);
            resources.ApplyResources(this.panel_tool_pic, "panel_tool_pic");
            this.panel_tool_pic.Name = "panel_tool_pic";
            this.panel_tool_pic.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_tool_pic_Paint);
            // 
            // pictureBox_video
            // 
            this.pictureBox_video.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(41)))));
            resources.ApplyResources(this.pictureBox_video, "pictureBox_video");
            this.pictureBox_video.Name = "pictureBox_video";
            this.pictureBox_video.TabStop = false;
            this.pictureBox_video.Click += new System.EventHandler(this.pictureBox_video_Click);
            this.pictureBox_video.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_video_Paint);
            // 
            // pictureBox_image
            // 
            this.pictureBox_image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(41)))));
            resources.ApplyResources(this.pictureBox_image, "pictureBox_image");
            this.pictureBox_image.Name = "pictureBox_image";
            this.pictureBox_image.TabStop = false;
            this.pictureBox_image.Click += new System.EventHandler(this.pictureBox_image_Click);
            this.pictureBox_image.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_image_Paint);
            // 
            // label_video_time
            // 
            this.label_video_time.BackColor = System.Drawing.Color.Transparent;
            this.label_video_time.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_video_time.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_video_time, "label_video_time");
            this.label_video_time.Name = "label_video_time";
            // 
            // panel_but_video
            // 
            this.panel_but_video.BackgroundImage = global::Thermalanalyzer.Properties.Resources.video;
            resources.ApplyResources(this.panel_but_video, "panel_but_video");
            this.panel_but_video.Name = "panel_but_video";
            this.panel_but_video.Click += new System.EventHandler(this.panel_but_video_Click);
            this.panel_but_video.MouseEnter += new System.EventHandler(this.panel_but_video_MouseEnter);
            this.panel_but_video.MouseLeave += new System.EventHandler(this.panel_but_video_MouseLeave);
            // 
            // panel_but_pic
            // 
            this.panel_but_pic.BackgroundImage = global::Thermalanalyzer.Properties.Resources.pic;
            resources.ApplyResources(this.panel_but_pic, "panel_but_pic");
            this.panel_but_pic.Name = "panel_but_pic";
            this.panel_but_pic.Click += new System.EventHandler(this.panel_but_pic_Click);
            this.panel_but_pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_but_pic_MouseDown);
            this.panel_but_pic.MouseEnter += new System.EventHandler(this.panel_but_pic_MouseEnter);
            this.panel_but_pic.MouseLeave += new System.EventHandler(this.panel_but_pic_MouseLeave);
            this.panel_but_pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_but_pic_MouseUp);
            // 
            // panel_tool_left
            // 
            this.panel_tool_left.Controls.Add(this.panel_lut);
            resources.ApplyResources(this.panel_tool_left, "panel_tool_left");
            this.panel_tool_left.Name = "panel_tool_left";
            this.panel_tool_left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_tool_left_Paint);
            // 
            // panel_lut
            // 
            this.panel_lut.BackColor = System.Drawing.Color.Transparent;
            this.panel_lut.Controls.Add(this.panel_lut_fill);
            this.panel_lut.Controls.Add(this.panel22);
            this.panel_lut.Controls.Add(this.panel21);
            resources.ApplyResources(this.panel_lut, "panel_lut");
            this.panel_lut.Name = "panel_lut";
            // 
            // panel_lut_fill
            // 
            this.panel_lut_fill.Controls.Add(this.panel_temp_width);
            this.panel_lut_fill.Controls.Add(this.panel_lut_top1);
            this.panel_lut_fill.Controls.Add(this.panel_lut_bottom1);
            resources.ApplyResources(this.panel_lut_fill, "panel_lut_fill");
            this.panel_lut_fill.Name = "panel_lut_fill";
            // 
            // panel_lut_top1
            // 
            this.panel_lut_top1.Controls.Add(this.label_max_fixed);
            resources.ApplyResources(this.panel_lut_top1, "panel_lut_top1");
            this.panel_lut_top1.Name = "panel_lut_top1";
            // 
            // label_max_fixed
            // 
            this.label_max_fixed.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_max_fixed, "label_max_fixed");
            this.label_max_fixed.ForeColor = System.Drawing.Color.White;
            this.label_max_fixed.Name = "label_max_fixed";
            // 
            // panel_lut_bottom1
            // 
            this.panel_lut_bottom1.Controls.Add(this.label_min_fixed);
            resources.ApplyResources(this.panel_lut_bottom1, "panel_lut_bottom1");
            this.panel_lut_bottom1.Name = "panel_lut_bottom1";
            // 
            // label_min_fixed
            // 
            this.label_min_fixed.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_min_fixed, "label_min_fixed");
            this.label_min_fixed.ForeColor = System.Drawing.Color.White;
            this.label_min_fixed.Name = "label_min_fixed";
            // 
            // panel22
            // 
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // panel21
            // 
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // panel_tool_top
            // 
            this.panel_tool_top.Controls.Add(this.panel_fun_model);
            resources.ApplyResources(this.panel_tool_top, "panel_tool_top");
            this.panel_tool_top.Name = "panel_tool_top";
            this.panel_tool_top.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_tool_top_Paint);
            // 
            // panel_fun_model
            // 
            this.panel_fun_model.Controls.Add(this.panel_mode_select);
            this.panel_fun_model.Controls.Add(this.label_expert);
            this.panel_fun_model.Controls.Add(this.label_3d);
            this.panel_fun_model.Controls.Add(this.label_compared);
            this.panel_fun_model.Controls.Add(this.label_pcb);
            resources.ApplyResources(this.panel_fun_model, "panel_fun_model");
            this.panel_fun_model.Name = "panel_fun_model";
            // 
            // panel_mode_select
            // 
            this.panel_mode_select.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(195)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.panel_mode_select, "panel_mode_select");
            this.panel_mode_select.Name = "panel_mode_select";
            // 
            // label_expert
            // 
            this.label_expert.BackColor = System.Drawing.Color.Transparent;
            this.label_expert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_expert.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_expert, "label_expert");
            this.label_expert.Name = "label_expert";
            this.toolTip1.SetToolTip(this.label_expert, resources.GetString("label_expert.ToolTip"));
            this.label_expert.Click += new System.EventHandler(this.label_expert_Click);
            // 
            // label_3d
            // 
            this.label_3d.BackColor = System.Drawing.Color.Transparent;
            this.label_3d.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_3d.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_3d, "label_3d");
            this.label_3d.Name = "label_3d";
            this.label_3d.Click += new System.EventHandler(this.label_3d_Click);
            // 
            // label_compared
            // 
            this.label_compared.BackColor = System.Drawing.Color.Transparent;
            this.label_compared.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_compared.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_compared, "label_compared");
            this.label_compared.Name = "label_compared";
            this.label_compared.Click += new System.EventHandler(this.label_compared_Click);
            // 
            // label_pcb
            // 
            this.label_pcb.BackColor = System.Drawing.Color.Transparent;
            this.label_pcb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_pcb.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_pcb, "label_pcb");
            this.label_pcb.Name = "label_pcb";
            this.label_pcb.Click += new System.EventHandler(this.label_pcb_Click);
            // 
            // panel_fill_four_left
            // 
            this.panel_fill_four_left.Controls.Add(this.panel6);
            this.panel_fill_four_left.Controls.Add(this.label11);
            this.panel_fill_four_left.Controls.Add(this.panel_tool_reset);
            this.panel_fill_four_left.Controls.Add(this.label38);
            this.panel_fill_four_left.Controls.Add(this.panel_but_label);
            this.panel_fill_four_left.Controls.Add(this.label37);
            this.panel_fill_four_left.Controls.Add(this.panel_but_spin);
            this.panel_fill_four_left.Controls.Add(this.label4);
            this.panel_fill_four_left.Controls.Add(this.panel_but_status_switch);
            this.panel_fill_four_left.Controls.Add(this.panel_box_lut_1);
            resources.ApplyResources(this.panel_fill_four_left, "panel_fill_four_left");
            this.panel_fill_four_left.Name = "panel_fill_four_left";
            this.panel_fill_four_left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_fill_four_left_Paint);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel_but_email);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.panel_but_tutorials);
            this.panel6.Controls.Add(this.label5);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel_but_email
            // 
            this.panel_but_email.BackgroundImage = global::Thermalanalyzer.Properties.Resources.email;
            resources.ApplyResources(this.panel_but_email, "panel_but_email");
            this.panel_but_email.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_email.Name = "panel_but_email";
            this.panel_but_email.Click += new System.EventHandler(this.panel_but_email_Click);
            this.panel_but_email.MouseEnter += new System.EventHandler(this.panel_but_email_MouseEnter);
            this.panel_but_email.MouseLeave += new System.EventHandler(this.panel_but_email_MouseLeave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // panel_but_tutorials
            // 
            this.panel_but_tutorials.BackgroundImage = global::Thermalanalyzer.Properties.Resources.Tutorials;
            resources.ApplyResources(this.panel_but_tutorials, "panel_but_tutorials");
            this.panel_but_tutorials.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_tutorials.Name = "panel_but_tutorials";
            this.panel_but_tutorials.Click += new System.EventHandler(this.panel_but_tutorials_Click);
            this.panel_but_tutorials.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_but_tutorials_MouseDown);
            this.panel_but_tutorials.MouseEnter += new System.EventHandler(this.panel_but_tutorials_MouseEnter);
            this.panel_but_tutorials.MouseLeave += new System.EventHandler(this.panel_but_tutorials_MouseLeave);
            this.panel_but_tutorials.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_but_tutorials_MouseUp);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // panel_tool_reset
            // 
            this.panel_tool_reset.BackgroundImage = global::Thermalanalyzer.Properties.Resources.reset;
            resources.ApplyResources(this.panel_tool_reset, "panel_tool_reset");
            this.panel_tool_reset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_tool_reset.Name = "panel_tool_reset";
            this.panel_tool_reset.Click += new System.EventHandler(this.label_but_reset_Click);
            this.panel_tool_reset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_reset_MouseDown);
            this.panel_tool_reset.MouseEnter += new System.EventHandler(this.panel_tool_reset_MouseEnter);
            this.panel_tool_reset.MouseLeave += new System.EventHandler(this.panel_tool_reset_MouseLeave);
            this.panel_tool_reset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_tool_reset_MouseUp);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Name = "label38";
            // 
            // panel_but_label
            // 
            this.panel_but_label.BackgroundImage = global::Thermalanalyzer.Properties.Resources.text;
            resources.ApplyResources(this.panel_but_label, "panel_but_label");
            this.panel_but_label.ContextMenuStrip = this.contextMenuStrip_comment;
            this.panel_but_label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_label.Name = "panel_but_label";
            this.panel_but_label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_but_label_MouseUp);
            // 
            // contextMenuStrip_comment
            // 
            this.contextMenuStrip_comment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.contextMenuStrip_comment, "contextMenuStrip_comment");
            this.contextMenuStrip_comment.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_comment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_label,
            this.toolStripMenuItem_arrow});
            this.contextMenuStrip_comment.Name = "contextMenuStrip_comment";
            this.contextMenuStrip_comment.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripMenuItem_label
            // 
            this.toolStripMenuItem_label.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem_label.Image = global::Thermalanalyzer.Properties.Resources.text;
            this.toolStripMenuItem_label.Name = "toolStripMenuItem_label";
            resources.ApplyResources(this.toolStripMenuItem_label, "toolStripMenuItem_label");
            this.toolStripMenuItem_label.Click += new System.EventHandler(this.label_but_remark_Click);
            // 
            // toolStripMenuItem_arrow
            // 
            this.toolStripMenuItem_arrow.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem_arrow.Image = global::Thermalanalyzer.Properties.Resources.arrow;
            this.toolStripMenuItem_arrow.Name = "toolStripMenuItem_arrow";
            resources.ApplyResources(this.toolStripMenuItem_arrow, "toolStripMenuItem_arrow");
            this.toolStripMenuItem_arrow.Click += new System.EventHandler(this.panel_arrow_Click);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Name = "label37";
            // 
            // panel_but_spin
            // 
            this.panel_but_spin.BackgroundImage = global::Thermalanalyzer.Properties.Resources.Spin;
            resources.ApplyResources(this.panel_but_spin, "panel_but_spin");
            this.panel_but_spin.ContextMenuStrip = this.contextMenuStrip_spin;
            this.panel_but_spin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_spin.Name = "panel_but_spin";
            this.panel_but_spin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_but_spin_MouseUp);
            // 
            // contextMenuStrip_spin
            // 
            this.contextMenuStrip_spin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.contextMenuStrip_spin, "contextMenuStrip_spin");
            this.contextMenuStrip_spin.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_spin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_spin,
            this.toolStripMenuItem_roll_x,
            this.toolStripMenuItem_roll_y});
            this.contextMenuStrip_spin.Name = "contextMenuStrip_spin";
            this.contextMenuStrip_spin.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip_spin.ShowItemToolTips = false;
            // 
            // toolStripMenuItem_spin
            // 
            this.toolStripMenuItem_spin.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem_spin.Image = global::Thermalanalyzer.Properties.Resources.Spin;
            this.toolStripMenuItem_spin.Name = "toolStripMenuItem_spin";
            resources.ApplyResources(this.toolStripMenuItem_spin, "toolStripMenuItem_spin");
            this.toolStripMenuItem_spin.Click += new System.EventHandler(this.panel_but_spin_Click);
            // 
            // toolStripMenuItem_roll_x
            // 
            this.toolStripMenuItem_roll_x.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem_roll_x.Image = global::Thermalanalyzer.Properties.Resources.Mirror_x;
            this.toolStripMenuItem_roll_x.Name = "toolStripMenuItem_roll_x";
            resources.ApplyResources(this.toolStripMenuItem_roll_x, "toolStripMenuItem_roll_x");
            this.toolStripMenuItem_roll_x.Click += new System.EventHandler(this.panel_but_roll_Click);
            // 
            // toolStripMenuItem_roll_y
            // 
            this.toolStripMenuItem_roll_y.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem_roll_y.Image = global::Thermalanalyzer.Properties.Resources.Mirror_y;
            this.toolStripMenuItem_roll_y.Name = "toolStripMenuItem_roll_y";
            resources.ApplyResources(this.toolStripMenuItem_roll_y, "toolStripMenuItem_roll_y");
            this.toolStripMenuItem_roll_y.Click += new System.EventHandler(this.panel_but_roll_Y_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // panel_but_status_switch
            // 
            this.panel_but_status_switch.BackgroundImage = global::Thermalanalyzer.Properties.Resources.cutover;
            resources.ApplyResources(this.panel_but_status_switch, "panel_but_status_switch");
            this.panel_but_status_switch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_status_switch.Name = "panel_but_status_switch";
            this.toolTip1.SetToolTip(this.panel_but_status_switch, resources.GetString("panel_but_status_switch.ToolTip"));
            this.panel_but_status_switch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_but_update_t_p_MouseDown);
            this.panel_but_status_switch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_but_update_t_p_MouseUp);
            // 
            // panel_box_lut_1
            // 
            this.panel_box_lut_1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_box_lut_1, "panel_box_lut_1");
            this.panel_box_lut_1.Controls.Add(this.panel_lut_1);
            this.panel_box_lut_1.Name = "panel_box_lut_1";
            // 
            // panel_lut_1
            // 
            this.panel_lut_1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_lut_1, "panel_lut_1");
            this.panel_lut_1.ContextMenuStrip = this.contextMenuStrip_lut;
            this.panel_lut_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_lut_1.Name = "panel_lut_1";
            this.panel_lut_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_lut_1_MouseUp);
            // 
            // contextMenuStrip_lut
            // 
            this.contextMenuStrip_lut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.contextMenuStrip_lut, "contextMenuStrip_lut");
            this.contextMenuStrip_lut.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_lut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lut_1,
            this.lut_2,
            this.lut_3,
            this.lut_4,
            this.lut_5});
            this.contextMenuStrip_lut.Name = "contextMenuStrip_lut";
            this.contextMenuStrip_lut.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip_lut.ShowItemToolTips = false;
            // 
            // lut_1
            // 
            this.lut_1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lut_1, "lut_1");
            this.lut_1.Name = "lut_1";
            this.lut_1.Click += new System.EventHandler(this.panel_lut_1_Click);
            // 
            // lut_2
            // 
            this.lut_2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lut_2, "lut_2");
            this.lut_2.Name = "lut_2";
            this.lut_2.Click += new System.EventHandler(this.panel_lut_2_Click);
            // 
            // lut_3
            // 
            this.lut_3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lut_3, "lut_3");
            this.lut_3.Name = "lut_3";
            this.lut_3.Click += new System.EventHandler(this.panel_lut_3_Click);
            // 
            // lut_4
            // 
            this.lut_4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lut_4, "lut_4");
            this.lut_4.Name = "lut_4";
            this.lut_4.Click += new System.EventHandler(this.panel_lut_4_Click);
            // 
            // lut_5
            // 
            this.lut_5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lut_5, "lut_5");
            this.lut_5.Name = "lut_5";
            this.lut_5.Click += new System.EventHandler(this.panel_lut_5_Click);
            // 
            // panel_fill_four_top
            // 
            resources.ApplyResources(this.panel_fill_four_top, "panel_fill_four_top");
            this.panel_fill_four_top.Name = "panel_fill_four_top";
            // 
            // panel_fill_three_top
            // 
            resources.ApplyResources(this.panel_fill_three_top, "panel_fill_three_top");
            this.panel_fill_three_top.Name = "panel_fill_three_top";
            // 
            // panel_fill_three_bottom
            // 
            this.panel_fill_three_bottom.Controls.Add(this.label_dev_sum);
            this.panel_fill_three_bottom.Controls.Add(this.label_status);
            this.panel_fill_three_bottom.Controls.Add(this.label_dev_color);
            this.panel_fill_three_bottom.Controls.Add(this.label2);
            resources.ApplyResources(this.panel_fill_three_bottom, "panel_fill_three_bottom");
            this.panel_fill_three_bottom.Name = "panel_fill_three_bottom";
            this.panel_fill_three_bottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_fill_three_bottom_MouseDown);
            this.panel_fill_three_bottom.MouseEnter += new System.EventHandler(this.panel_fill_three_bottom_MouseEnter);
            this.panel_fill_three_bottom.MouseLeave += new System.EventHandler(this.panel_fill_three_bottom_MouseLeave);
            // 
            // label_dev_sum
            // 
            this.label_dev_sum.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_dev_sum, "label_dev_sum");
            this.label_dev_sum.Name = "label_dev_sum";
            // 
            // label_status
            // 
            this.label_status.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // label_dev_color
            // 
            this.label_dev_color.BackColor = System.Drawing.Color.Transparent;
            this.label_dev_color.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_dev_color, "label_dev_color");
            this.label_dev_color.Name = "label_dev_color";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel_fill_two_right
            // 
            this.panel_fill_two_right.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_fill_two_right, "panel_fill_two_right");
            this.panel_fill_two_right.Name = "panel_fill_two_right";
            this.panel_fill_two_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_fill_two_right_MouseDown);
            this.panel_fill_two_right.MouseEnter += new System.EventHandler(this.panel_fill_two_right_MouseEnter);
            this.panel_fill_two_right.MouseLeave += new System.EventHandler(this.panel_fill_two_right_MouseLeave);
            // 
            // panel_fill_two_left
            // 
            this.panel_fill_two_left.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_fill_two_left, "panel_fill_two_left");
            this.panel_fill_two_left.Name = "panel_fill_two_left";
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.panel_top.Controls.Add(this.label_hj_temp);
            this.panel_top.Controls.Add(this.label_version);
            this.panel_top.Controls.Add(this.panel2);
            this.panel_top.Controls.Add(this.panel_logo);
            this.panel_top.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_top, "panel_top");
            this.panel_top.Name = "panel_top";
            this.panel_top.Click += new System.EventHandler(this.panel_top_Click);
            this.panel_top.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_top_Paint);
            this.panel_top.DoubleClick += new System.EventHandler(this.panel_but_max_Click);
            this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseMove);
            // 
            // label_hj_temp
            // 
            this.label_hj_temp.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label_hj_temp, "label_hj_temp");
            this.label_hj_temp.Name = "label_hj_temp";
            this.label_hj_temp.Click += new System.EventHandler(this.label_hj_temp_Click);
            // 
            // label_version
            // 
            resources.ApplyResources(this.label_version, "label_version");
            this.label_version.BackColor = System.Drawing.Color.Transparent;
            this.label_version.ForeColor = System.Drawing.Color.White;
            this.label_version.Name = "label_version";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.panel_but_sett);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.panel_but_min);
            this.panel2.Controls.Add(this.panel_but_max);
            this.panel2.Controls.Add(this.panel_but_close);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel_but_sett
            // 
            this.panel_but_sett.BackgroundImage = global::Thermalanalyzer.Properties.Resources.sett;
            this.panel_but_sett.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_but_sett, "panel_but_sett");
            this.panel_but_sett.Name = "panel_but_sett";
            this.panel_but_sett.Click += new System.EventHandler(this.panel_but_sett_Click);
            this.panel_but_sett.MouseEnter += new System.EventHandler(this.panel_but_sett_MouseEnter);
            this.panel_but_sett.MouseLeave += new System.EventHandler(this.panel_but_sett_MouseLeave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Name = "label13";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Name = "label8";
            // 
            // panel_but_min
            // 
            this.panel_but_min.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_but_min, "panel_but_min");
            this.panel_but_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_min.Name = "panel_but_min";
            this.panel_but_min.Click += new System.EventHandler(this.panel_but_min_Click);
            this.panel_but_min.MouseEnter += new System.EventHandler(this.panel_but_min_MouseEnter);
            this.panel_but_min.MouseLeave += new System.EventHandler(this.panel_but_min_MouseLeave);
            // 
            // panel_but_max
            // 
            this.panel_but_max.BackColor = System.Drawing.Color.Transparent;
            this.panel_but_max.BackgroundImage = global::Thermalanalyzer.Properties.Resources.form_Max_e;
            this.panel_but_max.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_but_max, "panel_but_max");
            this.panel_but_max.Name = "panel_but_max";
            this.panel_but_max.Click += new System.EventHandler(this.panel_but_max_Click);
            this.panel_but_max.MouseEnter += new System.EventHandler(this.panel_but_max_MouseEnter);
            this.panel_but_max.MouseLeave += new System.EventHandler(this.panel_but_max_MouseLeave);
            // 
            // panel_but_close
            // 
            this.panel_but_close.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_but_close, "panel_but_close");
            this.panel_but_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_but_close.Name = "panel_but_close";
            this.panel_but_close.Click += new System.EventHandler(this.but_close_Click);
            this.panel_but_close.MouseEnter += new System.EventHandler(this.panel_but_close_MouseEnter);
            this.panel_but_close.MouseLeave += new System.EventHandler(this.panel_but_close_MouseLeave);
            // 
            // panel_logo
            // 
            this.panel_logo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_logo, "panel_logo");
            this.panel_logo.Name = "panel_logo";
            // 
            // contextMenuStrip_pic
            // 
            this.contextMenuStrip_pic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.contextMenuStrip_pic, "contextMenuStrip_pic");
            this.contextMenuStrip_pic.ImageScalingSize = new System.Drawing.Size(5, 16);
            this.contextMenuStrip_pic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_analysis});
            this.contextMenuStrip_pic.Name = "contextMenuStrip_pic";
            this.contextMenuStrip_pic.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripMenuItem_analysis
            // 
            this.toolStripMenuItem_analysis.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem_analysis.Name = "toolStripMenuItem_analysis";
            resources.ApplyResources(this.toolStripMenuItem_analysis, "toolStripMenuItem_analysis");
            this.toolStripMenuItem_analysis.Click += new System.EventHandler(this.toolStripMenuItem_analysis_Click);
            // 
            // myTabControl_display
            // 
            this.myTabControl_display.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.myTabControl_display.BorderColor = System.Drawing.Color.Transparent;
            this.myTabControl_display.Controls.Add(this.tabPage_pic);
            this.myTabControl_display.Controls.Add(this.tabPage_3d);
            resources.ApplyResources(this.myTabControl_display, "myTabControl_display");
            this.myTabControl_display.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.myTabControl_display.HeaderBackColor = System.Drawing.Color.Transparent;
            this.myTabControl_display.HeadSelectedBackColor = System.Drawing.Color.Transparent;
            this.myTabControl_display.HeadSelectedBorderColor = System.Drawing.Color.Transparent;
            this.myTabControl_display.Name = "myTabControl_display";
            this.myTabControl_display.SelectedIndex = 0;
            // 
            // tabPage_pic
            // 
            this.tabPage_pic.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_pic.Controls.Add(this.pureLabelEdit1);
            this.tabPage_pic.Controls.Add(this.pictureBox_display);
            resources.ApplyResources(this.tabPage_pic, "tabPage_pic");
            this.tabPage_pic.Name = "tabPage_pic";
            // 
            // pureLabelEdit1
            // 
            this.pureLabelEdit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            resources.ApplyResources(this.pureLabelEdit1, "pureLabelEdit1");
            this.pureLabelEdit1.Name = "pureLabelEdit1";
            this.pureLabelEdit1.AfterOK += new System.EventHandler(this.pureLabelEdit1_AfterOK);
            this.pureLabelEdit1.AfterCancel += new System.EventHandler(this.pureLabelEdit1_AfterCancel);
            // 
            // pictureBox_display
            // 
            this.pictureBox_display.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_display, "pictureBox_display");
            this.pictureBox_display.Name = "pictureBox_display";
            this.pictureBox_display.TabStop = false;
            this.pictureBox_display.SizeChanged += new System.EventHandler(this.pictureBox_display_SizeChanged);
            this.pictureBox_display.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_display_MouseDoubleClick);
            this.pictureBox_display.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_display_MouseDown);
            this.pictureBox_display.MouseEnter += new System.EventHandler(this.pictureBox_display_MouseEnter);
            this.pictureBox_display.MouseLeave += new System.EventHandler(this.pictureBox_display_MouseLeave);
            this.pictureBox_display.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_display_MouseMove);
            this.pictureBox_display.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_display_MouseUp);
            // 
            // tabPage_3d
            // 
            this.tabPage_3d.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            resources.ApplyResources(this.tabPage_3d, "tabPage_3d");
            this.tabPage_3d.Controls.Add(this.panel_3d_fill);
            this.tabPage_3d.Name = "tabPage_3d";
            // 
            // panel_3d_fill
            // 
            resources.ApplyResources(this.panel_3d_fill, "panel_3d_fill");
            this.panel_3d_fill.Controls.Add(this.panel_3d_top);
            this.panel_3d_fill.Controls.Add(this.panel_3d_bottom);
            this.panel_3d_fill.Controls.Add(this.panel_3d_left);
            this.panel_3d_fill.Controls.Add(this.panel_3d_right);
            this.panel_3d_fill.Controls.Add(this.sceneControl_3d);
            this.panel_3d_fill.Name = "panel_3d_fill";
            // 
            // panel_3d_top
            // 
            this.panel_3d_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))), ((int)(((byte)(35)))));
            resources.ApplyResources(this.panel_3d_top, "panel_3d_top");
            this.panel_3d_top.Name = "panel_3d_top";
            // 
            // panel_3d_bottom
            // 
            this.panel_3d_bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))), ((int)(((byte)(35)))));
            resources.ApplyResources(this.panel_3d_bottom, "panel_3d_bottom");
            this.panel_3d_bottom.Name = "panel_3d_bottom";
            // 
            // panel_3d_left
            // 
            this.panel_3d_left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))), ((int)(((byte)(35)))));
            resources.ApplyResources(this.panel_3d_left, "panel_3d_left");
            this.panel_3d_left.Name = "panel_3d_left";
            // 
            // panel_3d_right
            // 
            this.panel_3d_right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))), ((int)(((byte)(35)))));
            resources.ApplyResources(this.panel_3d_right, "panel_3d_right");
            this.panel_3d_right.Name = "panel_3d_right";
            // 
            // sceneControl_3d
            // 
            this.sceneControl_3d.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.sceneControl_3d, "sceneControl_3d");
            this.sceneControl_3d.DrawFPS = false;
            this.sceneControl_3d.Name = "sceneControl_3d";
            this.sceneControl_3d.RenderContextType = SharpGL.RenderContextType.DIBSection;
            this.sceneControl_3d.RenderTrigger = SharpGL.RenderTrigger.TimerBased;
            this.sceneControl_3d.OpenGLInitialized += new System.EventHandler(this.sceneControl_3d_OpenGLInitialized);
            this.sceneControl_3d.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sceneControl_3d_KeyDown);
            this.sceneControl_3d.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sceneControl_3d_MouseDown);
            this.sceneControl_3d.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sceneControl_3d_MouseMove);
            this.sceneControl_3d.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sceneControl_3d_MouseUp);
            // 
            // panel_temp_width
            // 
            this.panel_temp_width.Controls.Add(this.myPanel_lut_left);
            this.panel_temp_width.Controls.Add(this.myPanel_lut_right);
            resources.ApplyResources(this.panel_temp_width, "panel_temp_width");
            this.panel_temp_width.Name = "panel_temp_width";
            // 
            // myPanel_lut_left
            // 
            this.myPanel_lut_left.Controls.Add(this.panel_max_actual_temp);
            this.myPanel_lut_left.Controls.Add(this.panel_min_actual_temp);
            resources.ApplyResources(this.myPanel_lut_left, "myPanel_lut_left");
            this.myPanel_lut_left.Name = "myPanel_lut_left";
            // 
            // panel_max_actual_temp
            // 
            this.panel_max_actual_temp.Controls.Add(this.label_lut_fixed_max);
            this.panel_max_actual_temp.Controls.Add(this.panel49);
            resources.ApplyResources(this.panel_max_actual_temp, "panel_max_actual_temp");
            this.panel_max_actual_temp.Name = "panel_max_actual_temp";
            // 
            // label_lut_fixed_max
            // 
            this.label_lut_fixed_max.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_lut_fixed_max, "label_lut_fixed_max");
            this.label_lut_fixed_max.ForeColor = System.Drawing.Color.White;
            this.label_lut_fixed_max.Name = "label_lut_fixed_max";
            // 
            // panel49
            // 
            resources.ApplyResources(this.panel49, "panel49");
            this.panel49.Name = "panel49";
            // 
            // panel_min_actual_temp
            // 
            this.panel_min_actual_temp.Controls.Add(this.label_lut_fixed_min);
            this.panel_min_actual_temp.Controls.Add(this.panel48);
            resources.ApplyResources(this.panel_min_actual_temp, "panel_min_actual_temp");
            this.panel_min_actual_temp.Name = "panel_min_actual_temp";
            // 
            // label_lut_fixed_min
            // 
            this.label_lut_fixed_min.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_lut_fixed_min, "label_lut_fixed_min");
            this.label_lut_fixed_min.ForeColor = System.Drawing.Color.White;
            this.label_lut_fixed_min.Name = "label_lut_fixed_min";
            // 
            // panel48
            // 
            resources.ApplyResources(this.panel48, "panel48");
            this.panel48.Name = "panel48";
            // 
            // myPanel_lut_right
            // 
            this.myPanel_lut_right.Controls.Add(this.panel_temp_line);
            this.myPanel_lut_right.Controls.Add(this.panel_lut_bottom);
            this.myPanel_lut_right.Controls.Add(this.panel_lut_top);
            resources.ApplyResources(this.myPanel_lut_right, "myPanel_lut_right");
            this.myPanel_lut_right.Name = "myPanel_lut_right";
            this.myPanel_lut_right.Click += new System.EventHandler(this.panel_right_bottom_Click);
            // 
            // panel_temp_line
            // 
            this.panel_temp_line.Controls.Add(this.myPanel_fill);
            this.panel_temp_line.Controls.Add(this.pla_myPanel_top);
            this.panel_temp_line.Controls.Add(this.pla_myPanel_bottom);
            resources.ApplyResources(this.panel_temp_line, "panel_temp_line");
            this.panel_temp_line.Name = "panel_temp_line";
            // 
            // myPanel_fill
            // 
            this.myPanel_fill.Controls.Add(this.pictureBox_lut);
            this.myPanel_fill.Controls.Add(this.myPanel_lut_top);
            this.myPanel_fill.Controls.Add(this.myPanel_lut_bottom);
            resources.ApplyResources(this.myPanel_fill, "myPanel_fill");
            this.myPanel_fill.Name = "myPanel_fill";
            // 
            // pictureBox_lut
            // 
            this.pictureBox_lut.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_lut.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox_lut, "pictureBox_lut");
            this.pictureBox_lut.Name = "pictureBox_lut";
            this.pictureBox_lut.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox_lut, resources.GetString("pictureBox_lut.ToolTip"));
            this.pictureBox_lut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_lut_MouseDown);
            this.pictureBox_lut.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_lut_MouseMove);
            this.pictureBox_lut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_lut_MouseUp);
            // 
            // myPanel_lut_top
            // 
            resources.ApplyResources(this.myPanel_lut_top, "myPanel_lut_top");
            this.myPanel_lut_top.Name = "myPanel_lut_top";
            // 
            // myPanel_lut_bottom
            // 
            resources.ApplyResources(this.myPanel_lut_bottom, "myPanel_lut_bottom");
            this.myPanel_lut_bottom.Name = "myPanel_lut_bottom";
            // 
            // pla_myPanel_top
            // 
            resources.ApplyResources(this.pla_myPanel_top, "pla_myPanel_top");
            this.pla_myPanel_top.Name = "pla_myPanel_top";
            // 
            // pla_myPanel_bottom
            // 
            this.pla_myPanel_bottom.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pla_myPanel_bottom, "pla_myPanel_bottom");
            this.pla_myPanel_bottom.Name = "pla_myPanel_bottom";
            // 
            // panel_lut_bottom
            // 
            this.panel_lut_bottom.BackColor = System.Drawing.Color.Transparent;
            this.panel_lut_bottom.Controls.Add(this.panel_lut_min);
            resources.ApplyResources(this.panel_lut_bottom, "panel_lut_bottom");
            this.panel_lut_bottom.Name = "panel_lut_bottom";
            // 
            // panel_lut_min
            // 
            this.panel_lut_min.Controls.Add(this.label_lut_adjust_min);
            this.panel_lut_min.Controls.Add(this.panel_lut_min_but);
            resources.ApplyResources(this.panel_lut_min, "panel_lut_min");
            this.panel_lut_min.Name = "panel_lut_min";
            // 
            // label_lut_adjust_min
            // 
            this.label_lut_adjust_min.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_lut_adjust_min, "label_lut_adjust_min");
            this.label_lut_adjust_min.ForeColor = System.Drawing.Color.White;
            this.label_lut_adjust_min.Name = "label_lut_adjust_min";
            // 
            // panel_lut_min_but
            // 
            this.panel_lut_min_but.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_lut_min_but, "panel_lut_min_but");
            this.panel_lut_min_but.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_lut_min_but.Name = "panel_lut_min_but";
            this.toolTip1.SetToolTip(this.panel_lut_min_but, resources.GetString("panel_lut_min_but.ToolTip"));
            this.panel_lut_min_but.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_lut_min_but_MouseDown);
            this.panel_lut_min_but.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_lut_min_but_MouseMove);
            this.panel_lut_min_but.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_lut_min_but_MouseUp);
            // 
            // panel_lut_top
            // 
            this.panel_lut_top.Controls.Add(this.panel_lut_max);
            resources.ApplyResources(this.panel_lut_top, "panel_lut_top");
            this.panel_lut_top.Name = "panel_lut_top";
            // 
            // panel_lut_max
            // 
            this.panel_lut_max.Controls.Add(this.label_lut_adjust_max);
            this.panel_lut_max.Controls.Add(this.panel_lut_max_but);
            resources.ApplyResources(this.panel_lut_max, "panel_lut_max");
            this.panel_lut_max.Name = "panel_lut_max";
            // 
            // label_lut_adjust_max
            // 
            this.label_lut_adjust_max.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_lut_adjust_max, "label_lut_adjust_max");
            this.label_lut_adjust_max.ForeColor = System.Drawing.Color.White;
            this.label_lut_adjust_max.Name = "label_lut_adjust_max";
            // 
            // panel_lut_max_but
            // 
            this.panel_lut_max_but.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_lut_max_but, "panel_lut_max_but");
            this.panel_lut_max_but.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_lut_max_but.Name = "panel_lut_max_but";
            this.panel_lut_max_but.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_lut_max_but_MouseDown);
            this.panel_lut_max_but.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_lut_max_but_MouseMove);
            this.panel_lut_max_but.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_lut_max_but_MouseUp);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(17)))), ((int)(((byte)(50)))));
            this.Controls.Add(this.panel_fill);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PCBForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PCBForm_FormClosing);
            this.Load += new System.EventHandler(this.PCBForm_Load);
            this.Resize += new System.EventHandler(this.PCBForm_Resize);
            this.panel_fill.ResumeLayout(false);
            this.panel_fill_two.ResumeLayout(false);
            this.panel_fill_three.ResumeLayout(false);
            this.panel_fill_four.ResumeLayout(false);
            this.panel_fill_five.ResumeLayout(false);
            this.panel_fill_five_right.ResumeLayout(false);
            this.panel_tool_right.ResumeLayout(false);
            this.panel_tool_fill.ResumeLayout(false);
            this.panel_ScrollBar.ResumeLayout(false);
            this.Panel_tool_view.ResumeLayout(false);
            this.panel_tool_3d.ResumeLayout(false);
            this.panel_but_color.ResumeLayout(false);
            this.panel_but_altitude.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel_tool_img_lut.ResumeLayout(false);
            this.panel_tool_temp_w.ResumeLayout(false);
            this.panel_but_box_censor.ResumeLayout(false);
            this.panel35.ResumeLayout(false);
            this.panel_tool_prompt.ResumeLayout(false);
            this.panel_but_Alert.ResumeLayout(false);
            this.panel_but_Alert.PerformLayout();
            this.panel_but_height_temp.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel_tool_analysis.ResumeLayout(false);
            this.panel_design_analysis.ResumeLayout(false);
            this.panel_but_add_polygon_fx.ResumeLayout(false);
            this.panel_but_add_fx.ResumeLayout(false);
            this.panel_but_add_line_fx.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_tool_measure.ResumeLayout(false);
            this.panel_but_add_polygon.ResumeLayout(false);
            this.panel_but_add_r.ResumeLayout(false);
            this.panel_but_add_line.ResumeLayout(false);
            this.panel_but_add_point.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel_tool_mode.ResumeLayout(false);
            this.panel_mode_3d.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel_mode_2d.ResumeLayout(false);
            this.panel_max_dl.ResumeLayout(false);
            this.panel_medium_dl.ResumeLayout(false);
            this.panel_min_dl.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_tool_view_fill.ResumeLayout(false);
            this.panel_tool_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_video)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_image)).EndInit();
            this.panel_tool_left.ResumeLayout(false);
            this.panel_lut.ResumeLayout(false);
            this.panel_lut_fill.ResumeLayout(false);
            this.panel_lut_top1.ResumeLayout(false);
            this.panel_lut_bottom1.ResumeLayout(false);
            this.panel_tool_top.ResumeLayout(false);
            this.panel_fun_model.ResumeLayout(false);
            this.panel_fill_four_left.ResumeLayout(false);
            this.panel_fill_four_left.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.contextMenuStrip_comment.ResumeLayout(false);
            this.contextMenuStrip_spin.ResumeLayout(false);
            this.panel_box_lut_1.ResumeLayout(false);
            this.contextMenuStrip_lut.ResumeLayout(false);
            this.panel_fill_three_bottom.ResumeLayout(false);
            this.panel_fill_three_bottom.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip_pic.ResumeLayout(false);
            this.myTabControl_display.ResumeLayout(false);
            this.tabPage_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_display)).EndInit();
            this.tabPage_3d.ResumeLayout(false);
            this.panel_3d_fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sceneControl_3d)).EndInit();
            this.panel_temp_width.ResumeLayout(false);
            this.myPanel_lut_left.ResumeLayout(false);
            this.panel_max_actual_temp.ResumeLayout(false);
            this.panel_min_actual_temp.ResumeLayout(false);
            this.myPanel_lut_right.ResumeLayout(false);
            this.panel_temp_line.ResumeLayout(false);
            this.myPanel_fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lut)).EndInit();
            this.panel_lut_bottom.ResumeLayout(false);
            this.panel_lut_min.ResumeLayout(false);
            this.panel_lut_top.ResumeLayout(false);
            this.panel_lut_max.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_fill;
        private System.Windows.Forms.Panel panel_fill_two;
        private System.Windows.Forms.Panel panel_fill_three;
        private System.Windows.Forms.Panel panel_fill_four;
        private System.Windows.Forms.Panel panel_fill_five;
        private System.Windows.Forms.Panel panel_fill_five_right;
        private System.Windows.Forms.Panel panel_tool_right;
        private System.Windows.Forms.Panel panel_tool_fill;
        private System.Windows.Forms.Panel panel_ScrollBar;
        private MyControlLibrary.D_ScrollBar d_ScrollBar1;
        private System.Windows.Forms.Panel Panel_tool_view;
        private System.Windows.Forms.Panel panel_tool_3d;
        private System.Windows.Forms.Panel panel_but_color;
        private System.Windows.Forms.Panel help_3d__color;
        private System.Windows.Forms.Label label_color;
        private System.Windows.Forms.Panel panel_img_color;
        private System.Windows.Forms.Panel panel_but_altitude;
        private System.Windows.Forms.Panel help_3d_altitude;
        private System.Windows.Forms.Label label_altitude;
        private System.Windows.Forms.Panel panel_img_altitude;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel_tool_3d_but;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel_tool_img_lut;
        private System.Windows.Forms.Panel panel_tool_temp_w;
        private System.Windows.Forms.Panel help_temp_w;
        private System.Windows.Forms.Label label_tewp_w;
        private System.Windows.Forms.Panel panel_img_tewp_w;
        private System.Windows.Forms.Panel panel_but_box_censor;
        private System.Windows.Forms.Panel help_box_censor;
        private System.Windows.Forms.Label label_box_Inquire;
        private System.Windows.Forms.Panel panel_img_box_Inquire;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel panel_tool_img_lut_but;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel_tool_prompt;
        private System.Windows.Forms.Panel panel_but_Alert;
        private System.Windows.Forms.Label label_alert_unit;
        private System.Windows.Forms.TextBox num_alarm_val;
        private System.Windows.Forms.Label label_alert;
        private System.Windows.Forms.Panel panel_img_alert;
        private System.Windows.Forms.Panel panel_but_height_temp;
        private System.Windows.Forms.Label label_height_temp;
        private System.Windows.Forms.Panel panel_img_height_temp;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel_tool_prompt_but;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel_tool_analysis;
        private System.Windows.Forms.Panel panel_design_analysis;
        private System.Windows.Forms.Panel help_design;
        private System.Windows.Forms.Label label_design_analysis;
        private System.Windows.Forms.Panel panel_img_design_analysis;
        private System.Windows.Forms.Panel panel_but_add_polygon_fx;
        private System.Windows.Forms.Panel help_polygon_fx;
        private System.Windows.Forms.Label label_polygon_analysis;
        private System.Windows.Forms.Panel panel_img_polygon_analysis;
        private System.Windows.Forms.Panel panel_but_add_fx;
        private System.Windows.Forms.Panel help_rect_fx;
        private System.Windows.Forms.Label label_box_analysis;
        private System.Windows.Forms.Panel panel_img_box_analysis;
        private System.Windows.Forms.Panel panel_but_add_line_fx;
        private System.Windows.Forms.Panel help_line_fx;
        private System.Windows.Forms.Label label_line_analysis;
        private System.Windows.Forms.Panel panel_img_line_analysis;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel_tool_analysis_but;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_tool_measure;
        private System.Windows.Forms.Panel panel_but_add_polygon;
        private System.Windows.Forms.Label label_polygon;
        private System.Windows.Forms.Panel panel_img_polygon;
        private System.Windows.Forms.Panel panel_but_add_r;
        private System.Windows.Forms.Label label_box;
        private System.Windows.Forms.Panel panel_img_box;
        private System.Windows.Forms.Panel panel_but_add_line;
        private System.Windows.Forms.Label label_line;
        private System.Windows.Forms.Panel panel_img_line;
        private System.Windows.Forms.Panel panel_but_add_point;
        private System.Windows.Forms.Label label_point;
        private System.Windows.Forms.Panel panel_img_point;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel_tool_measure_but;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel_tool_mode;
        private System.Windows.Forms.Panel panel_mode_3d;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel_mode_2d;
        private System.Windows.Forms.Panel panel_max_dl;
        private System.Windows.Forms.Panel help__max_dl;
        private System.Windows.Forms.Panel panel_img_max;
        private System.Windows.Forms.Label label_max;
        private System.Windows.Forms.Panel panel_medium_dl;
        private System.Windows.Forms.Panel help_medium;
        private System.Windows.Forms.Panel panel_img_medium;
        private System.Windows.Forms.Label label_medium;
        private System.Windows.Forms.Panel panel_min_dl;
        private System.Windows.Forms.Panel help_min_dl;
        private System.Windows.Forms.Panel panel_img_min;
        private System.Windows.Forms.Label label_min;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_tool_mode_but;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_tool_view_fill;
        private System.Windows.Forms.Panel panel_tool_pic;
        private System.Windows.Forms.PictureBox pictureBox_video;
        private System.Windows.Forms.PictureBox pictureBox_image;
        private System.Windows.Forms.Label label_video_time;
        private System.Windows.Forms.Panel panel_but_video;
        private System.Windows.Forms.Panel panel_but_pic;
        private System.Windows.Forms.Panel panel_tool_left;
        private System.Windows.Forms.Panel panel_lut;
        private System.Windows.Forms.Panel panel_lut_fill;
        private System.Windows.Forms.Panel panel_lut_top1;
        private System.Windows.Forms.Label label_max_fixed;
        private System.Windows.Forms.Panel panel_lut_bottom1;
        private System.Windows.Forms.Label label_min_fixed;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel_tool_top;
        private System.Windows.Forms.Panel panel_fun_model;
        private System.Windows.Forms.Panel panel_mode_select;
        private System.Windows.Forms.Label label_expert;
        private System.Windows.Forms.Label label_3d;
        private System.Windows.Forms.Label label_compared;
        private System.Windows.Forms.Label label_pcb;
        private System.Windows.Forms.Panel panel_fill_four_left;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel_but_email;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel_but_tutorials;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel_tool_reset;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel_but_label;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_comment;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_label;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_arrow;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel_but_spin;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_spin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_spin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_roll_x;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_roll_y;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_but_status_switch;
        private System.Windows.Forms.Panel panel_box_lut_1;
        private System.Windows.Forms.Panel panel_lut_1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_lut;
        private System.Windows.Forms.ToolStripMenuItem lut_1;
        private System.Windows.Forms.ToolStripMenuItem lut_2;
        private System.Windows.Forms.ToolStripMenuItem lut_3;
        private System.Windows.Forms.ToolStripMenuItem lut_4;
        private System.Windows.Forms.ToolStripMenuItem lut_5;
        private System.Windows.Forms.Panel panel_fill_four_top;
        private System.Windows.Forms.Panel panel_fill_three_top;
        private System.Windows.Forms.Panel panel_fill_three_bottom;
        private System.Windows.Forms.Label label_dev_sum;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Label label_dev_color;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_fill_two_right;
        private System.Windows.Forms.Panel panel_fill_two_left;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label_hj_temp;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_but_sett;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel_but_min;
        private System.Windows.Forms.Panel panel_but_max;
        private System.Windows.Forms.Panel panel_but_close;
        private System.Windows.Forms.Panel panel_logo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_pic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_analysis;
        private MyTabControl myTabControl_display;
        private System.Windows.Forms.TabPage tabPage_pic;
        private PureLabelEdit pureLabelEdit1;
        private System.Windows.Forms.PictureBox pictureBox_display;
        private System.Windows.Forms.TabPage tabPage_3d;
        private System.Windows.Forms.Panel panel_3d_fill;
        private System.Windows.Forms.Panel panel_3d_top;
        private System.Windows.Forms.Panel panel_3d_bottom;
        private System.Windows.Forms.Panel panel_3d_left;
        private System.Windows.Forms.Panel panel_3d_right;
        private SharpGL.SceneControl sceneControl_3d;
        private MyPanel panel_temp_width;
        private MyPanel myPanel_lut_left;
        private System.Windows.Forms.Panel panel_max_actual_temp;
        private System.Windows.Forms.Label label_lut_fixed_max;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.Panel panel_min_actual_temp;
        private System.Windows.Forms.Label label_lut_fixed_min;
        private System.Windows.Forms.Panel panel48;
        private MyPanel myPanel_lut_right;
        private MyPanel panel_temp_line;
        private MyPanel myPanel_fill;
        private System.Windows.Forms.PictureBox pictureBox_lut;
        private MyPanel myPanel_lut_top;
        private MyPanel myPanel_lut_bottom;
        private MyPanel pla_myPanel_top;
        private MyPanel pla_myPanel_bottom;
        private MyPanel panel_lut_bottom;
        private MyPanel panel_lut_min;
        private System.Windows.Forms.Label label_lut_adjust_min;
        private MyPanel panel_lut_min_but;
        private MyPanel panel_lut_top;
        private MyPanel panel_lut_max;
        private System.Windows.Forms.Label label_lut_adjust_max;
        private MyPanel panel_lut_max_but;
    }
}
