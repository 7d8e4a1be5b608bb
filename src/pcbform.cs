namespace Thermalanalyzer
{
    using SharpGL.WinForms;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Resources;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;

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

        #region 字段
        // Designer container (disposed in Dispose, P6).
        private System.ComponentModel.IContainer components = null;

        // Device and frame buffers (sensor px unless noted)
        private List<string> devs_list;                     // devices found by UVCManage.GetDevList
        private bool is_open = false;                       // camera open
        private int WIDTH, HIGHT;                           // sensor size from OpenDev
        private int Datalength;                             // WIDTH * HIGHT, start of the raw trailer
        private int irRawDataWidth, irRawDataHeight;        // sensor frame size (un-rotated)
        private int irMatrixRawDataWidth, irMatrixRawDataHeight; // displayed (rotated) matrix size
        private int imgShowWidth, imgShowHeight;            // fitted image size inside pictureBox_display
        private float[] mLastThermImage_replace;            // temperatures of the last frame (°C)
        private short[] raws;                               // last raw frame plus its 16-value trailer
        private UVCManage.DisplayCallback MyDisplayCallback; // kept so the device callback stays reachable
        private float emiss, refltmp, airtmp, Humi, Distance, Fix; // device correction parameters
        private TEMP_POINT m_tempPoint;                     // frame max/min and their places

        // Palette, temperature window, fixed range
        private BGR_PIXEL[] bgr_pixels = new BGR_PIXEL[256]; // palette, [0] coldest .. [255] hottest
        private int raw_temp_max, raw_temp_min;             // colour window in raw units (fixed mode)
        private int datalen_par_adjust;                     // raw_temp_max - raw_temp_min
        private int fixedStartRaw, fixedEndRaw, fixedLen;   // raw values of Fixed_temp_min/max
        private float temp_width_min, temp_width_max;       // live mode: fractions cut off below/above
        private bool is_fixed_temp_w = false;               // fixed range on
        private bool short_temp_width = false;              // Space held: short temperature width
        private bool short_temp_width_key = false;
        private System.Windows.Forms.Timer keyTimer;        // detects the release of Space
        private string tempUnitStr = "°C";

        // Shapes, points, labels, arrows
        private const int arry_shape_total = 3;             // shape_flag bits 0-2
        private const int arry_lable_total = 10;
        private const int arry_arrow_total = 10;
        private SHAPE_COM[] arry_shape;                     // raw matrix px
        private SHAPE_COM[] arry_shape_video;               // same shapes in sensor px
        private int arry_shape_len = 0;
        private SHAPE_COM[] arry_point;                     // at most 5 points, sensor px
        private int arry_point_len = 0;
        private LABEL_COM[] arry_lable;                     // sensor px
        private int arry_lable_len = 0;
        private ARROW_COM[] arry_arrow;                     // sensor px
        private int arry_arrow_len = 0;
        private int shape_flag = 0;                         // bits 0-2 shapes, 3-7 points
        private int pt_flag = 0;                            // point slots, bits 0-4
        private int l_flag = 0, r_flag = 0, p_flag = 0;     // L/R/P tag numbering

        // Drawing and selection state
        private DRAW_CODE cursor_code = DRAW_CODE.None;
        private DOWN_CODE down_code = DOWN_CODE.None;
        private SHAPE_COM draw_shape;                       // shape being drawn/selected, image-relative px
        private UVCManage.M_POINT[] m_shapes_draw;
        private Point[] m_shapes_show;
        private int m_show_point_len = 0;
        private Point m_MouseDownPoint, m_MouseDownPoint_move;
        private int m_selected_num = 0, m_fancy_num = 0;
        private int m_fancy_num_label = 0, m_fancy_num_point = 0, m_fancy_num_arrow = 0;
        private int stretch_point_index = 0;
        private LABEL_COM select_label;
        private Point select_point;
        private ARROW_COM select_arrow;
        private bool is_draw = false, is_arrow_draw = false;
        private bool is_draw_select = false, is_select_lable = false, is_select_point = false, is_select_arrow = false;
        private bool is_move = false, is_move_down = false;
        private bool is_stretch = false, is_stretch_down = false;
        private bool is_move_point = false, is_move_point_down = false;
        private bool is_move_arrow = false, is_move_arrow_down = false;
        private bool is_edit_lable = false;
        private bool is_show_point_temp = false;
        private Point point_temp_location;                  // cursor readout place, image-relative px
        private Point point_raw_location;                   // cursor pixel, matrix px
        private int RotateAngle = 0;                        // 0/90/180/270
        private bool isXRoll = false, isYRoll = false;

        // Modes
        private FUN_MODEL m_fun_model = FUN_MODEL.none;      // set in Load
        private int circuit_status = 0;                     // Leakage sub-mode 1..3
        private int M_fun_code = 0;
        private bool is_exact_censor = false;
        private bool is_show_height_temp = false;
        private Cursor curLine;

        // Picture, video, thumbnails
        private int videoWidth = 640, videoHeight = 480;    // snapshot size (thumbnails accept 640x480 only)
        private byte[] displayBuffer_video;                 // un-rotated BGR24 frame for at()
        private float[] mLastThermImage_video;              // matching temperatures for at()
        private Graphics graphics;
        private SizeF text_size;
        private float atemp, tmax, tmin, ctemp;
        private Point pmax, pmin;
        private float atemp_video, tmax_video, tmin_video, ctemp_video;
        private Point pmax_video, pmin_video;
        private float atemp_2, tmax_2, ctemp_2;
        private Point pmax_2;
        private Bitmap bmpMaxTemp, bmpMinTemp;              // 20x20 marker icons
        private string saveFilePath = "", saveFilePathCSV = "", saveFilePath_ls = "", taskFolder = "";
        private bool is_pictures = false, is_pictures_csv = false;
        private bool is_saveCSV = false;
        private bool isPicMoving = false;
        private bool is_pic_lock = false;
        private Bitmap bmp_view;                            // 40x30 thumbnail
        private System.Windows.Forms.Timer animationTimer;
        private int animationIndex = 0;
        private bool is_record = false;

        // Temperature chart window
        private PlanChartForm planChartForm = null;
        private SettingObject settData;
        private bool is_planShow = false;
        private System.Windows.Forms.Timer planTimeTimer;
        private int alert_flag = 0;                         // alarm bits, bit 9 = whole image
        private float planTemp = 0;                         // ambient (probe) temperature
        private string SensorTempStr = "", tempProbeStr = "";

        // 3D view
        private SharpGLWinformsApplication1.GridElement grid;
        private SharpGL.SceneGraph.Effects.ArcBallEffect objectArcBallEffect, axisArcBallEffect;
        private bool mouseDownFlag = false;
        private bool is_show_3d = false;

        // Settings, language, alarms
        private SettingObject mainData;
        private string exe_path;
        private ResourceManager resourceManager;
        private Color select_text_color = Color.FromArgb(102, 204, 255); // selected label colour (label_max in the designer)
        private string m_SoundPath = "";
        private bool is_alarm = false;
        private int frame_index = 0;

        // Pens and fonts of the overlays
        private Pen penSolidWhite, penSolidBlack, penSolidBlack_delete, pen_Stretch;
        private Pen penSolidRed, penSolidRed4, penSolidLime4;
        private Font tempTextFont, tempProbeTextFont;
        #endregion

        #region 窗体
        // Temperature of every raw value (device table), filled once the device is open.
        private float[] tempTable;
        // Colour of the last frame, BGR24 in sensor order (copied for snapshots).
        private byte[] frameBgr;
        private byte[] matrixBgr;
        // Displayed matrix px -> sensor index and back, rebuilt when rotation or mirroring changes.
        private int[] viewMap, viewMapInv;
        private int viewMapW, viewMapH, viewMapKey = -1;
        // Hottest pixel of the left and right half (sensor index), for the compared view.
        private int maxLeftIndex, maxRightIndex;

        public PCBForm()
        {
            InitializeComponent();
            // A frame of an earlier window that was closed before it was shown leaves the static
            // flag set; a new window starts with no frame on its way.
            show_flag = false;
            // Space release: each key repeat re-arms the timer, so it must outlast the repeat delay.
            keyTimer = new System.Windows.Forms.Timer(components);
            keyTimer.Interval = 600;
            keyTimer.Tick += keyTimer_Tick;
            animationTimer = new System.Windows.Forms.Timer(components);
            animationTimer.Interval = 100;
            animationTimer.Tick += animationTimer_Tick;
            planTimeTimer = new System.Windows.Forms.Timer(components);
            planTimeTimer.Interval = 1000;
            planTimeTimer.Tick += planTimeTimer_Tick;
            sceneControl_3d.MouseWheel += sceneControl_3d_MouseWheel;
        }

        private void PCBForm_Load(object sender, EventArgs e)
        {
            // Paths and settings
            exe_path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            Directory.CreateDirectory(Path.Combine(exe_path, "Picture"));
            mainData = SettingObject.Load(Path.Combine(exe_path, "Setting.xml"));
            // The chart window keeps and edits this same instance.
            settData = mainData;
            m_configLogo = new INIhelp(Path.Combine(exe_path, "Config.ini"));
            SetLang(mainData.Language1);

            // Display helpers
            pictureBox_display.SizeMode = PictureBoxSizeMode.CenterImage;
            panel_but_min.BackgroundImage = Properties.Resources.from_min_e;
            panel_but_close.BackgroundImage = Properties.Resources.from_close_e;
            tempUnitStr = mainData.TempUnit == 1 ? "°C" : "°F";
            penSolidWhite = new Pen(Color.White, 3);
            penSolidBlack = new Pen(Color.Black, 1);
            penSolidBlack_delete = new Pen(Color.Black, 1);
            pen_Stretch = new Pen(select_text_color, 3);
            penSolidRed = new Pen(Color.Red, 3);
            penSolidRed4 = new Pen(Color.Red, 4);
            penSolidLime4 = new Pen(Color.Lime, 4);
            penSolidLime4.DashStyle = DashStyle.Dash;
            tempTextFont = new Font(FontFamily.GenericSansSerif, 10f);
            tempProbeTextFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            bmpMaxTemp = MarkerBitmap(Color.Red);
            bmpMinTemp = MarkerBitmap(Color.DeepSkyBlue);
            bmp_view = new Bitmap(40, 30);
            curLine = Cursors.Cross;
            label_version.Text = softwareVersion;
            SensorTempStr = resourceManager.GetString("SensorTemp");
            tempProbeStr = SensorTempStr + planTemp.ToString("0.0") + tempUnitStr;

            // Shapes, points, labels, arrows (AddShape, AddLable, AddArrow and the point tool
            // create the elements)
            arry_shape = new SHAPE_COM[arry_shape_total];
            arry_shape_video = new SHAPE_COM[arry_shape_total];
            arry_point = new SHAPE_COM[5];
            arry_lable = new LABEL_COM[arry_lable_total];
            arry_arrow = new ARROW_COM[arry_arrow_total];
            draw_shape = new SHAPE_COM();
            draw_shape.shape_points = new Point[10];
            m_shapes_draw = new UVCManage.M_POINT[10];
            select_label = new LABEL_COM();
            select_arrow = new ARROW_COM();
            SetPalette(1);

            // Camera
            devs_list = UVCManage.GetDevList();
            label_dev_sum.Text = devs_list.Count.ToString();
            if (devs_list.Count > 0 && MyOpenDev(0))
            {
                raws = new short[Datalength + 16];
                frameBgr = new byte[Datalength * 3];
                displayBuffer_video = new byte[Datalength * 3];
                mLastThermImage_video = new float[Datalength];
                tempTable = new float[65536];
                for (int r = 0; r < tempTable.Length; r++)
                {
                    UVCManage.DevGetTempTable(r, out tempTable[r]);
                }
                UVCManage.DevGetTempToRaw(mainData.Fixed_temp_min, out fixedStartRaw, out fixedEndRaw, mainData.Fixed_temp_max - mainData.Fixed_temp_min);
                fixedLen = fixedEndRaw - fixedStartRaw;
                // The ambient (chart column 0) is the air temperature the device reports.
                planTemp = airtmp;
                raw_temp_min = fixedStartRaw;
                raw_temp_max = fixedEndRaw;
                datalen_par_adjust = fixedLen;
                label_status.Text = devs_list[0];
                label_dev_color.ForeColor = Color.Lime;
                // Set last: the frame callback starts working from here on.
                is_open = true;
            }

            // Default mode: PCB leakage, short-circuit (the selected label in the designer)
            m_fun_model = FUN_MODEL.Leakage;
            circuit_status = 3;
            UpdateCircuitStatus(circuit_status);
        }

        /// <summary>
        /// Loads the localised strings and re-applies the form's resources, as PlanChartForm.SetLang
        /// does. "zh" (or an unknown code) is the neutral culture.
        /// </summary>
        private void SetLang(string lang)
        {
            if ("en".Equals(lang))
            {
                resourceManager = new ResourceManager("Thermalanalyzer.resources.ResourceEN", typeof(Thermalanalyzer.Resources.ResourceEN).Assembly);
            }
            else if ("zh-Hant".Equals(lang))
            {
                resourceManager = new ResourceManager("Thermalanalyzer.resources.ResourceZH-HANT", typeof(Thermalanalyzer.Resources.ResourceZH_HANT).Assembly);
            }
            else if ("es".Equals(lang))
            {
                resourceManager = new ResourceManager("Thermalanalyzer.resources.ResourceES", typeof(Thermalanalyzer.Resources.ResourceES).Assembly);
            }
            else
            {
                lang = "";
                resourceManager = new ResourceManager("Thermalanalyzer.resources.ResourceZH", typeof(Thermalanalyzer.Resources.ResourceZH).Assembly);
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PCBForm));
            resources.ApplyResources(this, "$this");
            AppLang(this, resources);
            // The picture menu is opened in code and belongs to no control.
            AppLang(contextMenuStrip_pic, resources);
        }

        /// <summary>
        /// Applies resources to every child control by name, and to the context menus they carry.
        /// </summary>
        public static void AppLang(Control control, ComponentResourceManager resources)
        {
            foreach (Control c in control.Controls)
            {
                resources.ApplyResources(c, c.Name);
                if (c.ContextMenuStrip != null)
                {
                    AppLang(c.ContextMenuStrip, resources);
                }
                AppLang(c, resources);
            }
        }

        public static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            resources.ApplyResources(item, item.Name);
            foreach (ToolStripItem sub in item.DropDownItems)
            {
                if (sub is ToolStripMenuItem)
                {
                    AppLang((ToolStripMenuItem)sub, resources);
                }
            }
        }

        /// <summary>
        /// Mode 1: °C to °F (display), mode 2: °F back to °C (storage). Callers convert only when
        /// TempUnit is not 1.
        /// </summary>
        public static float UnitConversion(int mode, float v)
        {
            if (mode == 1)
            {
                return v * 1.8f + 32f;
            }
            return (v - 32f) / 1.8f;
        }

        // Palettes as stops: index (0..255), r, g, b.
        private static readonly int[][] lutStops = new int[][]
        {
            new int[] { 0, 0, 0, 0, 40, 30, 0, 120, 100, 140, 0, 150, 160, 230, 60, 0, 210, 255, 170, 0, 240, 255, 240, 90, 255, 255, 255, 255 }, // iron
            new int[] { 0, 0, 0, 255, 64, 0, 255, 255, 128, 0, 220, 0, 192, 255, 230, 0, 255, 255, 0, 0 },  // rainbow
            new int[] { 0, 0, 0, 0, 255, 255, 255, 255 },                                                 // white hot
            new int[] { 0, 255, 255, 255, 255, 0, 0, 0 },                                                 // black hot
            new int[] { 0, 0, 0, 0, 96, 180, 0, 0, 176, 255, 160, 0, 224, 255, 240, 80, 255, 255, 255, 255 }, // hot metal
        };

        /// <summary>
        /// Fills bgr_pixels in place with palette n (1..5; the 3D grid holds the same array) and
        /// shows it in pictureBox_lut, hottest at the top.
        /// </summary>
        private void SetPalette(int n)
        {
            int[] s = lutStops[n - 1];
            for (int k = 0; k + 4 < s.Length; k += 4)
            {
                for (int i = s[k]; i <= s[k + 4]; i++)
                {
                    float f = (i - s[k]) / (float)(s[k + 4] - s[k]);
                    bgr_pixels[i].r = (byte)(s[k + 1] + (s[k + 5] - s[k + 1]) * f);
                    bgr_pixels[i].g = (byte)(s[k + 2] + (s[k + 6] - s[k + 2]) * f);
                    bgr_pixels[i].b = (byte)(s[k + 3] + (s[k + 7] - s[k + 3]) * f);
                }
            }
            Bitmap bmp = new Bitmap(10, 256);
            for (int y = 0; y < 256; y++)
            {
                Color c = Color.FromArgb(bgr_pixels[255 - y].r, bgr_pixels[255 - y].g, bgr_pixels[255 - y].b);
                for (int x = 0; x < 10; x++)
                {
                    bmp.SetPixel(x, y, c);
                }
            }
            pictureBox_lut.SizeMode = PictureBoxSizeMode.StretchImage;
            Image old = pictureBox_lut.Image;
            pictureBox_lut.Image = bmp;
            // The palette button shows the palette in use (its own picture is lost).
            panel_lut_1.BackgroundImageLayout = ImageLayout.Stretch;
            panel_lut_1.BackgroundImage = bmp;
            if (old != null)
            {
                old.Dispose();
            }
        }

        // 20x20 cross-hair marker, drawn centred on a point.
        private static Bitmap MarkerBitmap(Color color)
        {
            Bitmap bmp = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen outline = new Pen(Color.White, 4))
            using (Pen pen = new Pen(color, 2))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawEllipse(outline, 4, 4, 12, 12);
                g.DrawLine(outline, 10, 1, 10, 19);
                g.DrawLine(outline, 1, 10, 19, 10);
                g.DrawEllipse(pen, 4, 4, 12, 12);
                g.DrawLine(pen, 10, 1, 10, 19);
                g.DrawLine(pen, 1, 10, 19, 10);
            }
            return bmp;
        }
        #endregion

        #region 帧处理
        /// <summary>
        /// Per-frame callback of the device (not on the UI thread): raw frame, temperatures,
        /// extremes, colour, snapshot hand-off; the picture is drawn on the UI thread.
        /// </summary>
        private void displayCallback(IntPtr frame, int length)
        {
            lock (_lock)
            {
                // The previous frame is still being shown: this one is dropped.
                if (show_flag || !is_open)
                {
                    return;
                }
                Marshal.Copy(frame, raws, 0, Math.Min(length, raws.Length));
                int w = irRawDataWidth, h = irRawDataHeight, half = w >> 1;
                int maxI = 0, minI = 0, maxL = 0, maxR = half;
                for (int y = 0, i = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++, i++)
                    {
                        int r = (ushort)raws[i];
                        if (r > (ushort)raws[maxI]) maxI = i;
                        if (r < (ushort)raws[minI]) minI = i;
                        if (x < half)
                        {
                            if (r > (ushort)raws[maxL]) maxL = i;
                        }
                        else if (r > (ushort)raws[maxR]) maxR = i;
                    }
                }
                maxLeftIndex = maxL;
                maxRightIndex = maxR;
                // Shown temperatures carry the user's offset (see Update_fixed_temp).
                float regulate = mainData.DevRegulate;
                for (int i = 0; i < Datalength; i++)
                {
                    mLastThermImage_replace[i] = tempTable[(ushort)raws[i]] + regulate;
                }
                TEMP_POINT tp;
                tp.maxTemp = mLastThermImage_replace[maxI];
                tp.minTemp = mLastThermImage_replace[minI];
                tp.max_X = maxI % w;
                tp.max_Y = maxI / w;
                tp.min_X = minI % w;
                tp.min_Y = minI / w;
                m_tempPoint = tp;

                // Palette index of every raw value in the frame. Fixed window: raw_temp_min over
                // datalen_par_adjust; live window: [min, max] less the cut-off fractions. Holding
                // Space (short_temp_width) switches between the two for as long as it is held.
                int rmin = (ushort)raws[minI], rmax = (ushort)raws[maxI];
                byte[] index = new byte[rmax - rmin + 1];
                float range = tp.maxTemp - tp.minTemp;
                float lo = tp.minTemp + temp_width_min * range;
                float hi = tp.maxTemp - temp_width_max * range;
                bool fixedWindow = is_fixed_temp_w != short_temp_width;
                for (int r = rmin; r <= rmax; r++)
                {
                    float f = fixedWindow ? (r - raw_temp_min) / (float)datalen_par_adjust : (tempTable[r] + regulate - lo) / (hi - lo);
                    index[r - rmin] = (byte)(f > 0 ? (f < 1 ? f * 255 : 255) : 0);
                }
                for (int i = 0, j = 0; i < Datalength; i++, j += 3)
                {
                    BGR_PIXEL c = bgr_pixels[index[(ushort)raws[i] - rmin]];
                    frameBgr[j] = c.b;
                    frameBgr[j + 1] = c.g;
                    frameBgr[j + 2] = c.r;
                }

                // Snapshot: at() reads its own copies on a worker thread and clears the lock.
                if ((is_pictures || is_pictures_csv) && !is_pic_lock)
                {
                    is_pic_lock = true;
                    Buffer.BlockCopy(frameBgr, 0, displayBuffer_video, 0, frameBgr.Length);
                    Array.Copy(mLastThermImage_replace, mLastThermImage_video, Datalength);
                    Thread thread = new Thread(at);
                    thread.IsBackground = true;
                    thread.Start();
                }

                // Rotate and mirror into the displayed matrix.
                UpdateViewMap();
                int wm = viewMapW, hm = viewMapH;
                Bitmap bmp = new Bitmap(wm, hm, PixelFormat.Format24bppRgb);
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, wm, hm), ImageLockMode.WriteOnly, bmp.PixelFormat);
                if (matrixBgr == null || matrixBgr.Length != bd.Stride * hm)
                {
                    matrixBgr = new byte[bd.Stride * hm];
                }
                for (int y = 0, m = 0; y < hm; y++)
                {
                    for (int x = 0, d = y * bd.Stride; x < wm; x++, m++, d += 3)
                    {
                        int s = viewMap[m] * 3;
                        matrixBgr[d] = frameBgr[s];
                        matrixBgr[d + 1] = frameBgr[s + 1];
                        matrixBgr[d + 2] = frameBgr[s + 2];
                    }
                }
                Marshal.Copy(matrixBgr, 0, bd.Scan0, matrixBgr.Length);
                bmp.UnlockBits(bd);

                show_flag = true;
                BeginInvoke(new Action(() => ShowFrame(bmp)));
            }
        }

        /// <summary>
        /// Builds the displayed-matrix -> sensor map with ReductionPoint (the same mapping the
        /// mouse uses) whenever rotation, mirroring or the matrix size changes.
        /// </summary>
        private void UpdateViewMap()
        {
            int wm = irMatrixRawDataWidth, hm = irMatrixRawDataHeight;
            int w = irRawDataWidth, h = irRawDataHeight;
            int key = RotateAngle * 4 + (isXRoll ? 1 : 0) + (isYRoll ? 2 : 0) + wm * 10000;
            if (key == viewMapKey || wm * hm != w * h)
            {
                return;
            }
            int[] map = new int[wm * hm];
            int[] inv = new int[w * h];
            for (int y = 0, m = 0; y < hm; y++)
            {
                for (int x = 0; x < wm; x++, m++)
                {
                    Point p = ReductionPoint(new Point(x, y));
                    int s = Math.Min(Math.Max(p.Y, 0), h - 1) * w + Math.Min(Math.Max(p.X, 0), w - 1);
                    map[m] = s;
                    inv[s] = m;
                }
            }
            viewMap = map;
            viewMapInv = inv;
            viewMapW = wm;
            viewMapH = hm;
            // A rotation changed while building (UI thread) is rebuilt with the next frame.
            viewMapKey = key == RotateAngle * 4 + (isXRoll ? 1 : 0) + (isYRoll ? 2 : 0) + irMatrixRawDataWidth * 10000 ? key : -1;
        }

        // Sensor px -> image-relative display px.
        private Point SensorToShow(Point p)
        {
            int x = Math.Min(Math.Max(p.X, 0), irRawDataWidth - 1);
            int y = Math.Min(Math.Max(p.Y, 0), irRawDataHeight - 1);
            int m = viewMapInv[y * irRawDataWidth + x];
            return rawShapeToShow(new Point[] { new Point(m % viewMapW, m / viewMapW) })[0];
        }

        private string ShowTemp(float celsius)
        {
            return (mainData.TempUnit == 1 ? celsius : UnitConversion(1, celsius)).ToString("0.0");
        }

        /// <summary>
        /// UI thread: scales the frame to the fitted size, draws the overlays, feeds the recorder,
        /// updates the scale labels, the 3D view and the alarm check.
        /// </summary>
        private void ShowFrame(Bitmap frame)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (imgShowWidth > 0 && imgShowHeight > 0)
                {
                    Bitmap view = new Bitmap(imgShowWidth, imgShowHeight, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(view))
                    {
                        g.InterpolationMode = InterpolationMode.Bilinear;
                        g.PixelOffsetMode = PixelOffsetMode.Half;
                        g.DrawImage(frame, 0, 0, imgShowWidth, imgShowHeight);
                        g.PixelOffsetMode = PixelOffsetMode.Default;
                        DrawOverlay(g);
                    }
                    if (is_record)
                    {
                        using (Bitmap videoFrame = new Bitmap(videoWidth, videoHeight, PixelFormat.Format24bppRgb))
                        {
                            using (Graphics g = Graphics.FromImage(videoFrame))
                            {
                                g.DrawImage(view, 0, 0, videoWidth, videoHeight);
                            }
                            WriteVideoFrame(videoFrame);
                        }
                    }
                    Image old = pictureBox_display.Image;
                    pictureBox_display.Image = view;
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
                // Scale labels: live extremes beside the bar; in live mode also the window ends.
                label_lut_fixed_max.Text = ShowTemp(m_tempPoint.maxTemp);
                label_lut_fixed_min.Text = ShowTemp(m_tempPoint.minTemp);
                if (!is_fixed_temp_w)
                {
                    float range = m_tempPoint.maxTemp - m_tempPoint.minTemp;
                    label_lut_adjust_max.Text = ShowTemp(m_tempPoint.maxTemp - temp_width_max * range);
                    label_lut_adjust_min.Text = ShowTemp(m_tempPoint.minTemp + temp_width_min * range);
                    label_max_fixed.Text = ShowTemp(m_tempPoint.maxTemp) + tempUnitStr;
                    label_min_fixed.Text = ShowTemp(m_tempPoint.minTemp) + tempUnitStr;
                }
                // Alarm check and the 3D relief (P3).
                UpdateGL3D();
            }
            finally
            {
                frame.Dispose();
                show_flag = false;
            }
        }

        /// <summary>
        /// The 2D overlay at display scale, as at() draws the snapshot: shapes, the shape being
        /// drawn, points, arrows, labels, hottest markers and the cursor readout.
        /// </summary>
        private void DrawOverlay(Graphics g)
        {
            float[] temps = mLastThermImage_replace;
            int w = irRawDataWidth, h = irRawDataHeight;
            if (m_fun_model == FUN_MODEL.Compared)
            {
                Point a = SensorToShow(new Point(w >> 1, 0)), b = SensorToShow(new Point(w >> 1, h - 1));
                g.DrawLine(penSolidWhite, a, b);
                g.DrawLine(penSolidBlack, a, b);
            }
            if (MyTool.getIntegerSomeBit(alert_flag, 9) == 1)
            {
                g.DrawRectangle(penSolidRed4, 0, 0, imgShowWidth, imgShowHeight);
                g.DrawRectangle(penSolidLime4, 0, 0, imgShowWidth, imgShowHeight);
            }

            // Shapes; the selected one is drawn from draw_shape with its handles.
            for (int i = 0; i < arry_shape_len; i++)
            {
                if (arry_shape[i].shape_is_draw)
                {
                    DrawShapeAll(arry_shape[i], g, false, true);
                }
                SHAPE_COM sv = arry_shape_video[i];
                bool right = m_fun_model == FUN_MODEL.Compared && (sv.shape_type == (int)SHAPE_TYPE.M_RECT || sv.shape_type == (int)SHAPE_TYPE.M_POLYGON);
                if (right)
                {
                    // The compared copy on the right half of the frame.
                    Point[] pts = new Point[sv.points_len];
                    for (int j = 0; j < sv.points_len; j++)
                    {
                        pts[j] = SensorToShow(new Point(sv.shape_points[j].X + (w >> 1), sv.shape_points[j].Y));
                    }
                    if (sv.shape_type == (int)SHAPE_TYPE.M_RECT)
                    {
                        Rectangle rc = Rectangle.FromLTRB(Math.Min(pts[0].X, pts[1].X), Math.Min(pts[0].Y, pts[1].Y), Math.Max(pts[0].X, pts[1].X), Math.Max(pts[0].Y, pts[1].Y));
                        g.DrawRectangle(penSolidWhite, rc);
                        g.DrawRectangle(penSolidBlack, rc);
                    }
                    else
                    {
                        g.DrawPolygon(penSolidWhite, pts);
                        g.DrawPolygon(penSolidBlack, pts);
                    }
                }
                if (is_show_height_temp)
                {
                    DrawShapeMax(g, sv, temps, 0);
                    if (right)
                    {
                        DrawShapeMax(g, sv, temps, w >> 1);
                    }
                }
            }
            if (is_draw)
            {
                DrawShapeAll(draw_shape, g, false, false);
            }
            else if (is_draw_select && m_selected_num > 0)
            {
                DrawShapeAll(draw_shape, g, true, false);
            }

            // Points; the one being dragged is drawn at select_point.
            for (int i = 0; i < arry_point_len; i++)
            {
                Point sp = arry_point[i].shape_points[0];
                if (is_move_point && m_fancy_num_point - 1 == i)
                {
                    sp = select_point;
                }
                sp = new Point(Math.Min(Math.Max(sp.X, 0), w - 1), Math.Min(Math.Max(sp.Y, 0), h - 1));
                Point m_po = SensorToShow(sp);
                g.DrawImage(bmpMinTemp, m_po.X - 10, m_po.Y - 10);
                string str_temp = ShowTemp(temps[sp.Y * w + sp.X]) + tempUnitStr;
                Point m_point = M_DarwStringPoint(g.MeasureString(str_temp, tempTextFont), 10, m_po);
                Brush re_brush = MyTool.getIntegerSomeBit(alert_flag, arry_point[i].shape_flag - 1) == 1 ? Brushes.Red : Brushes.White;
                M_DarwString(g, tempTextFont, m_point, str_temp, Brushes.Black, re_brush);
                M_DarwString(g, tempTextFont, new Point(m_po.X - 35, m_po.Y - 20), "PT" + arry_point[i].type_group_index, Brushes.Black, Brushes.White);
            }

            // Arrows (sensor px); the delete box of the selected one as in at().
            for (int i = 0; i < arry_arrow_len; i++)
            {
                if (!arry_arrow[i].is_draw)
                {
                    continue;
                }
                Point p1 = SensorToShow(arry_arrow[i].start_point), p2 = SensorToShow(arry_arrow[i].end_point);
                using (Pen pen = new Pen(arry_arrow[i].arrow_color, 2))
                {
                    DrawUArrowF(g, pen, p1, p2);
                }
                if (is_select_arrow && m_fancy_num_arrow - 1 == i)
                {
                    g.DrawRectangle(penSolidWhite, p1.X + 5, p1.Y - 5, 15, 15);
                    g.DrawRectangle(penSolidBlack_delete, p1.X + 5, p1.Y - 5, 15, 15);
                    g.DrawLine(penSolidWhite, p1.X + 5, p1.Y - 5, p1.X + 5 + 15, p1.Y - 5 + 15);
                    g.DrawLine(penSolidBlack_delete, p1.X + 5, p1.Y - 5, p1.X + 5 + 15, p1.Y - 5 + 15);
                    g.DrawLine(penSolidWhite, p1.X + 5 + 15, p1.Y - 5, p1.X + 5, p1.Y - 5 + 15);
                    g.DrawLine(penSolidBlack_delete, p1.X + 5 + 15, p1.Y - 5, p1.X + 5, p1.Y - 5 + 15);
                }
            }
            // The arrow being drawn (image-relative px) or dragged (sensor px).
            if (select_arrow.is_draw)
            {
                if (cursor_code == DRAW_CODE.Arrow && is_arrow_draw)
                {
                    DrawUArrowF(g, penSolidWhite, select_arrow.start_point, select_arrow.end_point);
                }
                else if (m_fancy_num_arrow > 0)
                {
                    using (Pen pen = new Pen(arry_arrow[m_fancy_num_arrow - 1].arrow_color, 2))
                    {
                        DrawUArrowF(g, pen, SensorToShow(select_arrow.start_point), SensorToShow(select_arrow.end_point));
                    }
                }
            }

            // Labels; the selected one is drawn from select_label.
            for (int i = 0; i < arry_lable_len; i++)
            {
                if (arry_lable[i].is_draw)
                {
                    using (Brush brush = new SolidBrush(arry_lable[i].label_color))
                    {
                        g.DrawString(arry_lable[i].label_str, arry_lable[i].label_font, brush, SensorToShow(arry_lable[i].point_location));
                    }
                }
            }
            if (is_select_lable && select_label.label_num > 0)
            {
                Point lp = SensorToShow(select_label.point_location);
                using (Brush brush = new SolidBrush(select_label.label_color))
                {
                    g.DrawString(select_label.label_str, select_label.label_font, brush, lp);
                }
                g.DrawRectangle(pen_Stretch, lp.X - 2, lp.Y - 2, select_label.label_width + 4, select_label.label_hight + 4);
            }

            // Hottest place: of the frame, or of each half in the compared view.
            if (is_show_height_temp)
            {
                if (m_fun_model == FUN_MODEL.Compared)
                {
                    DrawMaxMark(g, new Point(maxLeftIndex % w, maxLeftIndex / w), temps[maxLeftIndex]);
                    DrawMaxMark(g, new Point(maxRightIndex % w, maxRightIndex / w), temps[maxRightIndex]);
                }
                else
                {
                    DrawMaxMark(g, new Point(m_tempPoint.max_X, m_tempPoint.max_Y), m_tempPoint.maxTemp);
                }
            }

            // Cursor readout (set by MouseMove with no tool active).
            if (mainData.IsPointTemp && is_show_point_temp && cursor_code == DRAW_CODE.None)
            {
                int m = Math.Min(Math.Max(point_raw_location.Y, 0), viewMapH - 1) * viewMapW + Math.Min(Math.Max(point_raw_location.X, 0), viewMapW - 1);
                M_DarwString(g, tempTextFont, point_temp_location, ShowTemp(temps[viewMap[m]]) + tempUnitStr, Brushes.Black, Brushes.White);
            }
        }

        // Hottest place of one shape (sensor px, shifted right by dx for the compared copy).
        private void DrawShapeMax(Graphics g, SHAPE_COM sv, float[] temps, int dx)
        {
            int w = irRawDataWidth, h = irRawDataHeight;
            float avg = 0, maxT = 0, minT = 0, cT = 0;
            Point maxP = new Point(), minP = new Point();
            Point[] pts = new Point[sv.points_len];
            for (int j = 0; j < sv.points_len; j++)
            {
                pts[j] = new Point(sv.shape_points[j].X + dx, sv.shape_points[j].Y);
            }
            switch (sv.shape_type)
            {
                case (int)SHAPE_TYPE.M_RECT:
                    MyShapeCompute.getRectTemp(temps, w, h, pts[0], pts[1].X - pts[0].X, pts[1].Y - pts[0].Y, ref avg, ref maxP, ref maxT, ref minP, ref minT, ref cT);
                    break;
                case (int)SHAPE_TYPE.M_POLYGON:
                    MyShapeCompute.getPolygonTemp(temps, w, h, pts, new Point(sv.min_p.X + dx, sv.min_p.Y), new Point(sv.max_p.X + dx, sv.max_p.Y), ref avg, ref maxP, ref maxT, ref minP, ref minT);
                    break;
                case (int)SHAPE_TYPE.M_LINES:
                    if (sv.points_len < 2)
                    {
                        return;
                    }
                    MyShapeCompute.getLineTemp(temps, w, pts, sv.points_len, ref avg, ref maxP, ref maxT, ref minP, ref minT);
                    break;
                default:
                    return;
            }
            DrawMaxMark(g, maxP, maxT);
        }

        private void DrawMaxMark(Graphics g, Point sensorPt, float temp)
        {
            Point m_point = SensorToShow(sensorPt);
            g.DrawImage(bmpMaxTemp, m_point.X - 10, m_point.Y - 10);
            string str_temp = ShowTemp(temp) + tempUnitStr;
            Point pp = M_DarwStringPoint(g.MeasureString(str_temp, tempTextFont), 10, m_point);
            M_DarwString(g, tempTextFont, pp, str_temp, Brushes.Black, Brushes.White);
        }
        #endregion

        #region 窗口边框
        private void but_close_Click(object sender, EventArgs e)
        {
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

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                WinUtils.FormUtils.DragWindow(Handle);
            }
        }

        /// <summary>
        /// Keeps the maximise image in line with the window state and re-places the lut bands,
        /// whose heights are fractions of myPanel_fill.Height.
        /// </summary>
        private void PCBForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                panel_but_max.BackgroundImage = Properties.Resources.from_max_e;
            }
            else
            {
                panel_but_max.BackgroundImage = Properties.Resources.form_Max_e;
            }
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            int bottom, top;
            if (is_fixed_temp_w)
            {
                bottom = (int)(((raw_temp_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
                top = (int)(((fixedEndRaw - raw_temp_max) * 1.0f / fixedLen) * myPanel_fill.Height);
            }
            else
            {
                bottom = (int)(temp_width_min * myPanel_fill.Height);
                top = (int)(temp_width_max * myPanel_fill.Height);
            }
            bottom = Math.Min(Math.Max(bottom, 0), myPanel_fill.Height);
            top = Math.Min(Math.Max(top, 0), myPanel_fill.Height);
            myPanel_lut_bottom.Height = bottom;
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - bottom + panel_lut_top.Height);
            myPanel_lut_top.Height = top;
            panel_lut_top.Location = new Point(10, top);
        }

        private void PCBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            keyTimer.Stop();
            animationTimer.Stop();
            planTimeTimer.Stop();
            if (is_record)
            {
                StopRecord();
            }
            if (planChartForm != null)
            {
                planChartForm.Close();
            }
            if (is_open)
            {
                is_open = false;
                UVCManage.CloseDev();
            }
            mainData.Save(Path.Combine(exe_path, "Setting.xml"));
        }

        // Edge grips of the borderless window: the size follows the mouse while the button is held.
        private void panel_fill_two_right_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeByMouse(true, false);
        }

        private void panel_fill_two_right_MouseEnter(object sender, EventArgs e)
        {
            panel_fill_two_right.Cursor = Cursors.SizeWE;
        }

        private void panel_fill_two_right_MouseLeave(object sender, EventArgs e)
        {
            panel_fill_two_right.Cursor = Cursors.Default;
        }

        private void panel_fill_three_bottom_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeByMouse(false, true);
        }

        private void panel_fill_three_bottom_MouseEnter(object sender, EventArgs e)
        {
            panel_fill_three_bottom.Cursor = Cursors.SizeNS;
        }

        private void panel_fill_three_bottom_MouseLeave(object sender, EventArgs e)
        {
            panel_fill_three_bottom.Cursor = Cursors.Default;
        }

        private void ResizeByMouse(bool width, bool height)
        {
            if (WindowState != FormWindowState.Normal)
            {
                return;
            }
            Point start = Cursor.Position;
            Size size = Size;
            while (Control.MouseButtons == MouseButtons.Left)
            {
                Point now = Cursor.Position;
                Size = new Size(width ? size.Width + now.X - start.X : size.Width, height ? size.Height + now.Y - start.Y : size.Height);
                Application.DoEvents();
                Thread.Sleep(15);
            }
        }

        // Borders like panel8_Paint .. panel19_Paint (P6): a line on the edge facing the neighbour.
        private void DrawEdge(PaintEventArgs e, Control c, int left, int top, int right, int bottom)
        {
            Color color = Color.FromArgb(10, 33, 81);
            ControlPaint.DrawBorder(e.Graphics, c.ClientRectangle, color, left, ButtonBorderStyle.Solid, color, top, ButtonBorderStyle.Solid, color, right, ButtonBorderStyle.Solid, color, bottom, ButtonBorderStyle.Solid);
        }

        private void panel_top_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_top, 0, 0, 0, 1);
        }

        private void panel_tool_top_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_tool_top, 0, 0, 0, 2);
        }

        private void panel_tool_left_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_tool_left, 0, 0, 2, 0);
        }

        private void panel_tool_pic_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_tool_pic, 0, 0, 0, 2);
        }

        private void panel_fill_five_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_fill_five, 1, 1, 1, 1);
        }

        private void panel_fill_five_right_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_fill_five_right, 2, 0, 0, 0);
        }

        private void panel_fill_four_left_Paint(object sender, PaintEventArgs e)
        {
            DrawEdge(e, panel_fill_four_left, 0, 0, 2, 0);
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Section title "Mode": a click does nothing.
        }
        #endregion
    }
}
