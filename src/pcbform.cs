namespace Thermalanalyzer
{
    using SharpGL.WinForms;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;

    public partial class PCBForm : Form
    {
        private void pictureBox_display_MouseDown(object sender, MouseEventArgs e)
        {
            Point point;
            int num;
            int num1;
            Point point2;
            Point point4;
            ColorDialog dialog;
            Color color;
            // Only the right button takes this branch. Left, middle and any other button all go to
            // the tool switch below.
            if (e.Button == MouseButtons.Right)
            {
                if (this.cursor_code == DRAW_CODE.fancyLabel)
                {
                    // m_fancy_num_label is a 1-based index, with 0 meaning no label; this branch
                    // needs it to be at least 1.
                    point2 = this.arry_lable[this.m_fancy_num_label - 1].point_location;
                    // Flip is applied before rotation, with code 5 for the Y flip and 4 for the X
                    // flip. Y takes precedence when both flags are set, and reordering these steps
                    // changes where the editor lands.
                    if (this.isYRoll)
                    {
                        point2 = MyMatrixVary.RotatePoint(point2, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 5);
                    }
                    else if (this.isXRoll)
                    {
                        point2 = MyMatrixVary.RotatePoint(point2, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 4);
                    }
                    switch (this.RotateAngle)
                    {
                        case 90:
                            point2 = MyMatrixVary.RotatePoint(point2, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 1);
                            break;

                        case 180:
                            point2 = MyMatrixVary.RotatePoint(point2, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 2);
                            break;

                        case 270:
                            point2 = MyMatrixVary.RotatePoint(point2, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 3);
                            break;
                    }
                    // rawMPointToPic runs last, on the flipped and rotated raw point, to get
                    // picture box coordinates for the editor.
                    point2 = this.rawMPointToPic(point2);
                    // Clamps only the right and bottom edges, so the editor stays inside the
                    // picture box. If the editor is wider or taller than the box, the coordinate
                    // becomes negative.
                    if ((point2.X + this.pureLabelEdit1.Width) > this.pictureBox_display.Width)
                    {
                        point2.X = this.pictureBox_display.Width - this.pureLabelEdit1.Width;
                    }
                    if ((point2.Y + this.pureLabelEdit1.Height) > this.pictureBox_display.Height)
                    {
                        point2.Y = this.pictureBox_display.Height - this.pureLabelEdit1.Height;
                    }
                    this.pureLabelEdit1.Location = point2;
                    this.pureLabelEdit1.setText(this.arry_lable[this.m_fancy_num_label - 1].label_str);
                    this.pureLabelEdit1.font = this.arry_lable[this.m_fancy_num_label - 1].label_font;
                    this.pureLabelEdit1.color = this.arry_lable[this.m_fancy_num_label - 1].label_color;
                    this.is_edit_lable = true;
                    this.pureLabelEdit1.Show();
                    this.pureLabelEdit1.SetFocus();
                    return;
                }
                if (this.cursor_code == DRAW_CODE.fancyArrow)
                {
                    // The dialog opens on select_arrow's colour. Cancelling leaves every arrow
                    // colour unchanged.
                    dialog = new ColorDialog();
                    dialog.Color = this.select_arrow.arrow_color;
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    color = dialog.Color;
                    this.arry_arrow[this.m_fancy_num_arrow - 1].arrow_color = color;
                    return;
                }
                // While a drawing tool is active, a right click cancels it and restores its
                // toolbar icon. Lines and polygons instead finish through DrawEnd, which keeps the
                // vertices placed so far.
                if ((this.cursor_code != DRAW_CODE.None) && (this.cursor_code != DRAW_CODE.fancyShape))
                {
                    if ((this.cursor_code != DRAW_CODE.lines) && (this.cursor_code != DRAW_CODE.Polygon))
                    {
                        if (this.cursor_code == DRAW_CODE.Point)
                        {
                            // Restores each tool's unselected toolbar image and label colour when
                            // the tool is cancelled.
                            this.panel_img_point.BackgroundImage = Properties.Resources.point_temp;
                            this.label_point.ForeColor = Color.White;
                        }
                        else if (this.cursor_code == DRAW_CODE.Label)
                        {
                            this.panel_but_label.BackgroundImage = Properties.Resources.text;
                        }
                        else if (this.cursor_code == DRAW_CODE.Rect)
                        {
                            this.panel_img_box.BackgroundImage = Properties.Resources.box_temp;
                            this.label_box.ForeColor = Color.White;
                        }
                        else if (this.cursor_code == DRAW_CODE.Arrow)
                        {
                            this.panel_but_label.BackgroundImage = Properties.Resources.arrow;
                        }
                        // Every cancelled single-click tool ends with no active tool and the
                        // default cursor.
                        this.cursor_code = DRAW_CODE.None;
                        this.pictureBox_display.Cursor = Cursors.Default;
                        return;
                    }
                    this.DrawEnd();
                    return;
                }
                // The analysis entry is enabled only in the Ordinary model.
                if (this.m_fun_model == FUN_MODEL.Ordinary)
                {
                    this.toolStripMenuItem_analysis.Enabled = true;
                }
                else
                {
                    this.toolStripMenuItem_analysis.Enabled = false;
                }
                // Cursor.Position is in screen coordinates, which is what
                // ContextMenuStrip.Show(Point) takes.
                this.contextMenuStrip_pic.Show(Cursor.Position);
            }
            else
            {
                switch (this.cursor_code)
                {
                    case DRAW_CODE.Point:
                        {
                            this.m_MouseDownPoint = e.Location;
                            point = this.ShowToBit(e.Location);
                            // A click outside the raw image cancels the point tool. The upper
                            // bounds are inclusive, so X equal to irMatrixRawDataWidth is
                            // accepted.
                            if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                            {
                                this.cursor_code = DRAW_CODE.None;
                                this.pictureBox_display.Cursor = Cursors.Default;
                            }
                            else
                            {
                                // At most 5 temperature points. At the limit the click does
                                // nothing and the point tool stays active.
                                if (this.arry_point_len < 5)
                                {
                                    // Takes the lowest clear bit of pt_flag among bits 0 to 4, so
                                    // slots freed by deletion are reused first. If no bit is
                                    // clear, bit stays 0, so pt_flag must keep a clear bit
                                    // whenever arry_point_len is below 5.
                                    int bit = 0;
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (MyTool.getIntegerSomeBit(this.pt_flag, i) == 0)
                                        {
                                            bit = i;
                                            break;
                                        }
                                    }
                                    this.pt_flag = MyTool.setIntegerSomeBit(bit, this.pt_flag, true);
                                    // The point's bit in shape_flag is offset by 3 from its
                                    // pt_flag bit. Slot 0 sets bit 3 and slot 4 sets bit 7.
                                    this.shape_flag = MyTool.setIntegerSomeBit(bit + 3, this.shape_flag, true);
                                    Point point3 = this.ReductionPoint(point);
                                    // The new point is appended at arry_point_len while its flags
                                    // come from the lowest free slot. After deletions the array
                                    // index and the group index can therefore differ.
                                    this.arry_point[this.arry_point_len] = new SHAPE_COM();
                                    this.arry_point[this.arry_point_len].shape_points = new Point[1];
                                    this.arry_point[this.arry_point_len].points_len = 1;
                                    this.arry_point[this.arry_point_len].shape_points[0] = new Point(point3.X, point3.Y);
                                    // Shape type codes set in this method: 1 line, 2 rectangle, 3
                                    // ellipse, 4 polygon, 5 point.
                                    this.arry_point[this.arry_point_len].shape_type = 5;
                                    // shape_flag is the slot plus 4 and type_group_index is the
                                    // slot plus 1. Slot 0 gives 4 and 1, and slot 4 gives 8 and 5.
                                    this.arry_point[this.arry_point_len].shape_flag = bit + 4;
                                    this.arry_point[this.arry_point_len].type_group_index = bit + 1;
                                    this.arry_point[this.arry_point_len].shape_fun_code = this.M_fun_code;
                                    // The point is registered with the chart only while a chart
                                    // form exists.
                                    if (this.planChartForm != null)
                                    {
                                        this.planChartForm.AddShape(this.arry_point[this.arry_point_len].shape_flag, this.arry_point[this.arry_point_len].shape_type, this.arry_point[this.arry_point_len].type_group_index);
                                    }
                                    this.panel_img_point.BackgroundImage = Properties.Resources.point_temp;
                                    this.label_point.ForeColor = Color.White;
                                    // Increment only after the entry and chart registration are
                                    // complete, because arry_point_len is still the new entry's
                                    // index above.
                                    this.arry_point_len++;
                                    this.cursor_code = DRAW_CODE.None;
                                    this.pictureBox_display.Cursor = Cursors.Default;
                                }
                            }
                            break;
                        }
                    case DRAW_CODE.lines:
                        this.m_MouseDownPoint = e.Location;
                        point = this.ShowToBit(e.Location);
                        if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                        {
                            this.cursor_code = DRAW_CODE.None;
                            this.pictureBox_display.Cursor = Cursors.Default;
                        }
                        else
                        {
                            this.is_draw = true;
                            if (this.m_show_point_len != 0)
                            {
                                // At most 9 vertices are collected. The next click only finishes
                                // the line through DrawEnd and resets the count; it does not add a
                                // vertex.
                                if (this.m_show_point_len >= 9)
                                {
                                    this.DrawEnd();
                                    this.m_show_point_len = 0;
                                    break;
                                }
                                num = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].X - e.X);
                                num1 = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].Y - e.Y);
                                // A click is ignored when it is within 5 pixels of the previous
                                // vertex on either axis, not just both. From (100,100), a click at
                                // (150,103) is dropped, so exactly horizontal or vertical segments
                                // cannot be added.
                                if ((num < 5) || (num1 < 5))
                                {
                                    break;
                                }
                            }
                            this.draw_shape.shape_type = 1;
                            // Stores the vertex relative to the image's top-left, since the image
                            // is centred in the box. With a box width of 800 and an image width of
                            // 640 the offset is 80, so click X 100 becomes 20.
                            this.draw_shape.shape_points[this.m_show_point_len].X = e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1);
                            this.draw_shape.shape_points[this.m_show_point_len].Y = e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1);
                            // points_len is set to the index of the vertex just written, before
                            // the count is incremented, so it always lags m_show_point_len by one.
                            this.draw_shape.points_len = this.m_show_point_len;
                            this.m_show_point_len++;
                        }
                        break;

                    case DRAW_CODE.Rect:
                        if (this.m_fun_model == FUN_MODEL.Compared)
                        {
                            point4 = this.ShowToBit(e.Location);
                            if (this.isYRoll)
                            {
                                point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 5);
                            }
                            else if (this.isXRoll)
                            {
                                point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 4);
                            }
                            // For 90 and 270 the rotation codes are the reverse of the label path
                            // (3 for 90, 1 for 270), and height is passed before width.
                            switch (this.RotateAngle)
                            {
                                case 90:
                                    point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 3);
                                    break;

                                case 180:
                                    point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 2);
                                    break;

                                case 270:
                                    point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 1);
                                    break;
                            }
                            // In Compared mode a rectangle may only start in the left half of the
                            // raw frame: the click is mapped back through flip and rotation, then
                            // rejected when X exceeds irRawDataWidth / 2. With a width of 640 the
                            // limit is 320, and X = 320 itself is still accepted.
                            if (point4.X > (this.irRawDataWidth >> 1))
                            {
                                return;
                            }
                        }
                        // The first press records the rectangle's corner. Later stages of the
                        // rectangle are handled outside this method.
                        this.m_MouseDownPoint = e.Location;
                        point = this.ShowToBit(e.Location);
                        if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                        {
                            this.cursor_code = DRAW_CODE.None;
                            this.pictureBox_display.Cursor = Cursors.Default;
                        }
                        else
                        {
                            this.is_draw = true;
                            this.draw_shape.shape_type = 2;
                            this.draw_shape.shape_points[this.m_show_point_len].X = e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1);
                            this.draw_shape.shape_points[this.m_show_point_len].Y = e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1);
                            this.draw_shape.points_len = this.m_show_point_len;
                            this.m_show_point_len++;
                        }
                        break;

                    case DRAW_CODE.Elipse:
                        this.m_MouseDownPoint = e.Location;
                        point = this.ShowToBit(e.Location);
                        if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                        {
                            this.cursor_code = DRAW_CODE.None;
                            this.pictureBox_display.Cursor = Cursors.Default;
                        }
                        else
                        {
                            this.is_draw = true;
                            this.draw_shape.shape_type = 3;
                            this.draw_shape.shape_points[this.m_show_point_len].X = e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1);
                            this.draw_shape.shape_points[this.m_show_point_len].Y = e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1);
                            this.draw_shape.points_len = this.m_show_point_len;
                            this.m_show_point_len++;
                        }
                        break;

                    case DRAW_CODE.Polygon:
                        if (this.m_fun_model == FUN_MODEL.Compared)
                        {
                            point4 = this.ShowToBit(e.Location);
                            // This out-of-bounds check returns without cancelling the tool, unlike
                            // the check further down.
                            if ((((point4.X < 0) || (point4.X > this.irMatrixRawDataWidth)) || (point4.Y < 0)) || (point4.Y > this.irMatrixRawDataHeight))
                            {
                                return;
                            }
                            if (this.isYRoll)
                            {
                                point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 5);
                            }
                            else if (this.isXRoll)
                            {
                                point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 4);
                            }
                            switch (this.RotateAngle)
                            {
                                case 90:
                                    point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 3);
                                    break;

                                case 180:
                                    point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 2);
                                    break;

                                case 270:
                                    point4 = MyMatrixVary.RotatePoint(point4, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 1);
                                    break;
                            }
                            // Same left-half rule as for rectangles, so polygon vertices in
                            // Compared mode stay on the left half of the raw frame.
                            if (point4.X > (this.irRawDataWidth >> 1))
                            {
                                return;
                            }
                        }
                        this.m_MouseDownPoint = e.Location;
                        point = this.ShowToBit(e.Location);
                        if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                        {
                            this.cursor_code = DRAW_CODE.None;
                            this.pictureBox_display.Cursor = Cursors.Default;
                        }
                        else
                        {
                            this.is_draw = true;
                            // A polygon also holds at most 9 vertices. The tenth click finishes it
                            // and is not stored.
                            if (this.m_show_point_len >= 9)
                            {
                                this.DrawEnd();
                                this.m_show_point_len = 0;
                                break;
                            }
                            if (this.m_show_point_len > 0)
                            {
                                num = Math.Abs(this.draw_shape.shape_points[this.m_show_point_len - 1].X - e.X);
                                num1 = Math.Abs(this.draw_shape.shape_points[this.m_show_point_len - 1].Y - e.Y);
                                if ((num < 5) || (num1 < 5))
                                {
                                    break;
                                }
                            }
                            else if (this.m_selected_num > 0)
                            {
                                num = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].X - e.X);
                                num1 = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].Y - e.Y);
                                if ((num < 5) || (num1 < 5))
                                {
                                    break;
                                }
                            }
                            this.draw_shape.shape_type = 4;
                            this.draw_shape.shape_points[this.m_show_point_len].X = e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1);
                            this.draw_shape.shape_points[this.m_show_point_len].Y = e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1);
                            this.draw_shape.points_len = this.m_show_point_len;
                            this.m_show_point_len++;
                        }
                        break;

                    case DRAW_CODE.Label:
                        {
                            // label_location is recorded from the raw click before the bounds
                            // check, so it is set even when the click is rejected.
                            this.pureLabelEdit1.label_location = e.Location;
                            point = this.ShowToBit(e.Location);
                            if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                            {
                                this.cursor_code = DRAW_CODE.None;
                                this.pictureBox_display.Cursor = Cursors.Default;
                                this.panel_but_label.BackgroundImage = Properties.Resources.text;
                            }
                            else
                            {
                                Point location = new Point(e.Location.X, e.Location.Y);
                                if ((e.Location.X + this.pureLabelEdit1.Width) > this.pictureBox_display.Width)
                                {
                                    location.X = this.pictureBox_display.Width - this.pureLabelEdit1.Width;
                                }
                                if ((e.Location.Y + this.pureLabelEdit1.Height) > this.pictureBox_display.Height)
                                {
                                    location.Y = this.pictureBox_display.Height - this.pureLabelEdit1.Height;
                                }
                                this.is_edit_lable = true;
                                this.pureLabelEdit1.Location = location;
                                this.pureLabelEdit1.Show();
                                this.pureLabelEdit1.SetFocus();
                                // The tool is cleared once the editor is shown, so each activation
                                // places one label.
                                this.cursor_code = DRAW_CODE.None;
                                this.pictureBox_display.Cursor = Cursors.Default;
                            }
                            break;
                        }
                    case DRAW_CODE.Arrow:
                        this.m_MouseDownPoint = e.Location;
                        point = this.ShowToBit(e.Location);
                        if ((((point.X < 0) || (point.X > this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y > this.irMatrixRawDataHeight))
                        {
                            this.cursor_code = DRAW_CODE.None;
                            this.pictureBox_display.Cursor = Cursors.Default;
                            this.panel_but_label.BackgroundImage = Properties.Resources.arrow;
                        }
                        else
                        {
                            this.is_arrow_draw = true;
                            this.select_arrow.is_draw = false;
                            // The arrow start point is stored relative to the image, using the
                            // same centring offset as the shape vertices.
                            this.select_arrow.start_point = new Point(e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1), e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1));
                            this.draw_shape.shape_points[this.m_show_point_len].Y = e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1);
                        }
                        break;

                    // Selecting a shape hides the stored shape (shape_is_draw false) and loads
                    // draw_shape with its points in show coordinates. Any previously selected
                    // shape is drawn normally again.
                    case DRAW_CODE.fancyShape:
                        this.is_draw_select = true;
                        this.is_move_down = true;
                        this.m_MouseDownPoint = e.Location;
                        // m_selected_num and m_fancy_num are 1-based, with 0 meaning none.
                        if ((this.m_selected_num != 0) && (this.m_selected_num != this.m_fancy_num))
                        {
                            this.arry_shape[this.m_selected_num - 1].shape_is_draw = true;
                        }
                        this.arry_shape[this.m_fancy_num - 1].shape_is_draw = false;
                        // Switches to SelsectShape so the next press is no longer treated as a new
                        // hover selection.
                        this.cursor_code = DRAW_CODE.SelsectShape;
                        this.m_selected_num = this.m_fancy_num;
                        SHAPE_COM shape_com2 = this.arry_shape[this.m_selected_num - 1];
                        this.draw_shape.points_len = shape_com2.points_len;
                        this.draw_shape.max_p = shape_com2.max_p;
                        this.draw_shape.min_p = shape_com2.min_p;
                        this.draw_shape.shape_type = shape_com2.shape_type;
                        this.draw_shape.shape_points = this.rawShapeToShow(shape_com2.shape_points);
                        // Selection is exclusive: selecting a shape clears any label, point or
                        // arrow selection and makes hidden labels visible again.
                        if (this.is_select_lable)
                        {
                            this.is_select_lable = false;
                            this.m_fancy_num_label = 0;
                            for (int i = 0; i < this.arry_lable_len; i++)
                            {
                                if (!this.arry_lable[i].is_draw)
                                {
                                    this.arry_lable[i].is_draw = true;
                                }
                            }
                        }
                        if (this.is_select_point)
                        {
                            this.is_select_point = false;
                            this.m_fancy_num_point = 0;
                        }
                        if (this.is_select_arrow)
                        {
                            this.is_select_arrow = false;
                            this.m_fancy_num_arrow = 0;
                        }
                        break;

                    // Only records the press. The stretch itself is driven from is_stretch_down
                    // and m_MouseDownPoint elsewhere.
                    case DRAW_CODE.stretchShape:
                        this.is_stretch_down = true;
                        this.m_MouseDownPoint = e.Location;
                        break;

                    case DRAW_CODE.deleteShape:
                        this.DeleteSelectShape();
                        break;

                    // A click with no tool active clears every kind of selection.
                    case DRAW_CODE.None:
                        this.shapeCancelSelect();
                        this.labelCancelSelect();
                        this.PointCancelSelect();
                        this.ArrowCancelSelect();
                        break;

                    case DRAW_CODE.fancyLabel:
                        {
                            // label_num 0 means no label was selected. Otherwise the previously
                            // selected label is drawn normally again.
                            if (this.select_label.label_num > 0)
                            {
                                this.arry_lable[this.select_label.label_num - 1].is_draw = true;
                            }
                            // Copies the hovered label into select_label and hides the stored one,
                            // so it is drawn from select_label while selected.
                            this.select_label.label_num = this.m_fancy_num_label;
                            this.select_label.label_color = this.arry_lable[this.m_fancy_num_label - 1].label_color;
                            this.select_label.label_font = this.arry_lable[this.m_fancy_num_label - 1].label_font;
                            this.select_label.label_hight = this.arry_lable[this.m_fancy_num_label - 1].label_hight;
                            this.select_label.label_str = this.arry_lable[this.m_fancy_num_label - 1].label_str;
                            this.select_label.label_width = this.arry_lable[this.m_fancy_num_label - 1].label_width;
                            this.select_label.point_location = this.arry_lable[this.m_fancy_num_label - 1].point_location;
                            this.arry_lable[this.m_fancy_num_label - 1].is_draw = false;
                            this.is_select_lable = true;
                            this.m_MouseDownPoint = e.Location;
                            this.cursor_code = DRAW_CODE.SelsectLabel;
                            if (this.is_select_point)
                            {
                                this.is_select_point = false;
                                this.m_fancy_num_point = 0;
                            }
                            // Selecting a label drops any shape selection and restores the drawing
                            // of all shapes.
                            if (this.is_draw_select)
                            {
                                this.is_draw_select = false;
                                this.m_selected_num = 0;
                                for (int num23 = 0; num23 < this.arry_shape_len; num23++)
                                {
                                    if (!this.arry_shape[num23].shape_is_draw)
                                    {
                                        this.arry_shape[num23].shape_is_draw = true;
                                    }
                                }
                            }
                            if (this.is_select_arrow)
                            {
                                this.is_select_arrow = false;
                                this.m_fancy_num_arrow = 0;
                            }
                            break;
                        }
                    case DRAW_CODE.deleteLabel:
                        this.DeleteSelectLabel();
                        break;

                    case DRAW_CODE.fancyPoint:
                        {
                            this.is_select_point = true;
                            this.is_move_point_down = true;
                            this.m_MouseDownPoint = e.Location;
                            this.cursor_code = DRAW_CODE.SelsectPoint;
                            // m_fancy_num_point is 1-based. select_point starts from the stored
                            // point, not the click, so a drag moves it from its stored position.
                            int index = this.m_fancy_num_point - 1;
                            this.select_point.X = this.arry_point[index].shape_points[0].X;
                            this.select_point.Y = this.arry_point[index].shape_points[0].Y;
                            // Selecting a point clears any label, shape or arrow selection.
                            if (this.is_select_lable)
                            {
                                this.is_select_lable = false;
                                this.m_fancy_num_label = 0;
                                for (int num24 = 0; num24 < this.arry_lable_len; num24++)
                                {
                                    if (!this.arry_lable[num24].is_draw)
                                    {
                                        this.arry_lable[num24].is_draw = true;
                                    }
                                }
                            }
                            if (this.is_draw_select)
                            {
                                this.is_draw_select = false;
                                this.m_selected_num = 0;
                                for (int num25 = 0; num25 < this.arry_shape_len; num25++)
                                {
                                    if (!this.arry_shape[num25].shape_is_draw)
                                    {
                                        this.arry_shape[num25].shape_is_draw = true;
                                    }
                                }
                            }
                            if (this.is_select_arrow)
                            {
                                this.is_select_arrow = false;
                                this.m_fancy_num_arrow = 0;
                            }
                            break;
                        }
                    case DRAW_CODE.deletePoint:
                        this.DeleteSelectPoint();
                        break;

                    case DRAW_CODE.fancyArrow:
                        this.is_select_arrow = true;
                        this.is_move_arrow_down = true;
                        this.m_MouseDownPoint = e.Location;
                        this.cursor_code = DRAW_CODE.SelsectArrow;
                        // Selecting an arrow clears any label, shape or point selection.
                        if (this.is_select_lable)
                        {
                            this.is_select_lable = false;
                            this.m_fancy_num_label = 0;
                            for (int num26 = 0; num26 < this.arry_lable_len; num26++)
                            {
                                if (!this.arry_lable[num26].is_draw)
                                {
                                    this.arry_lable[num26].is_draw = true;
                                }
                            }
                        }
                        if (this.is_draw_select)
                        {
                            this.is_draw_select = false;
                            this.m_selected_num = 0;
                            for (int num27 = 0; num27 < this.arry_shape_len; num27++)
                            {
                                if (!this.arry_shape[num27].shape_is_draw)
                                {
                                    this.arry_shape[num27].shape_is_draw = true;
                                }
                            }
                        }
                        if (this.is_select_point)
                        {
                            this.is_select_point = false;
                            this.m_fancy_num_point = 0;
                        }
                        break;

                    case DRAW_CODE.deleteArrow:
                        this.DeleteSelectArrow();
                        break;
                }
            }
        }
    }
}
