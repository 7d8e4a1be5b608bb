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
    using System.Diagnostics;
    using System.Reflection;
    using Accord.Video.FFMPEG;

    public partial class PCBForm : Form
    {
        private void pictureBox_display_MouseDown(object sender, MouseEventArgs e)
        {
            Point point;
            int dx;
            int dy;
            Point editorLocation;
            Point rawClick;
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
                    editorLocation = this.arry_lable[this.m_fancy_num_label - 1].point_location;
                    // Flip is applied before rotation, with code 5 for the Y flip and 4 for the X
                    // flip. Y takes precedence when both flags are set, and reordering these steps
                    // changes where the editor lands.
                    if (this.isYRoll)
                    {
                        editorLocation = MyMatrixVary.RotatePoint(editorLocation, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 5);
                    }
                    else if (this.isXRoll)
                    {
                        editorLocation = MyMatrixVary.RotatePoint(editorLocation, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 4);
                    }
                    switch (this.RotateAngle)
                    {
                        case 90:
                            editorLocation = MyMatrixVary.RotatePoint(editorLocation, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 1);
                            break;

                        case 180:
                            editorLocation = MyMatrixVary.RotatePoint(editorLocation, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 2);
                            break;

                        case 270:
                            editorLocation = MyMatrixVary.RotatePoint(editorLocation, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 3);
                            break;
                    }
                    // rawMPointToPic runs last, on the flipped and rotated raw point, to get
                    // picture box coordinates for the editor.
                    editorLocation = this.rawMPointToPic(editorLocation);
                    // Clamps only the right and bottom edges, so the editor stays inside the
                    // picture box. If the editor is wider or taller than the box, the coordinate
                    // becomes negative.
                    if ((editorLocation.X + this.pureLabelEdit1.Width) > this.pictureBox_display.Width)
                    {
                        editorLocation.X = this.pictureBox_display.Width - this.pureLabelEdit1.Width;
                    }
                    if ((editorLocation.Y + this.pureLabelEdit1.Height) > this.pictureBox_display.Height)
                    {
                        editorLocation.Y = this.pictureBox_display.Height - this.pureLabelEdit1.Height;
                    }
                    this.pureLabelEdit1.Location = editorLocation;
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
                        dialog.Dispose();
                        return;
                    }
                    color = dialog.Color;
                    dialog.Dispose();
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
                            // A click outside the raw image cancels the point tool.
                            if ((((point.X < 0) || (point.X >= this.irMatrixRawDataWidth)) || (point.Y < 0)) || (point.Y >= this.irMatrixRawDataHeight))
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
                                    Point sensorPoint = this.ReductionPoint(point);
                                    // The new point is appended at arry_point_len while its flags
                                    // come from the lowest free slot. After deletions the array
                                    // index and the group index can therefore differ.
                                    this.arry_point[this.arry_point_len] = new SHAPE_COM();
                                    this.arry_point[this.arry_point_len].shape_points = new Point[1];
                                    this.arry_point[this.arry_point_len].points_len = 1;
                                    this.arry_point[this.arry_point_len].shape_points[0] = sensorPoint;
                                    this.arry_point[this.arry_point_len].shape_type = (int)SHAPE_TYPE.M_POINT;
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
                                dx = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].X - e.X);
                                dy = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].Y - e.Y);
                                // A click is ignored when it is within 5 pixels of the previous
                                // vertex on either axis, not just both. From (100,100), a click at
                                // (150,103) is dropped, so exactly horizontal or vertical segments
                                // cannot be added.
                                if ((dx < 5) || (dy < 5))
                                {
                                    break;
                                }
                            }
                            this.draw_shape.shape_type = (int)SHAPE_TYPE.M_LINES;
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
                            rawClick = this.ShowToBit(e.Location);
                            if (this.isYRoll)
                            {
                                rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 5);
                            }
                            else if (this.isXRoll)
                            {
                                rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 4);
                            }
                            // For 90 and 270 the rotation codes are the reverse of the label path
                            // (3 for 90, 1 for 270), and height is passed before width.
                            switch (this.RotateAngle)
                            {
                                case 90:
                                    rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 3);
                                    break;

                                case 180:
                                    rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 2);
                                    break;

                                case 270:
                                    rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 1);
                                    break;
                            }
                            // In Compared mode a rectangle may only start in the left half of the
                            // raw frame: the click is mapped back through flip and rotation, then
                            // rejected when X exceeds irRawDataWidth / 2. With a width of 640 the
                            // limit is 320, and X = 320 itself is still accepted.
                            if (rawClick.X > (this.irRawDataWidth >> 1))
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
                            this.draw_shape.shape_type = (int)SHAPE_TYPE.M_RECT;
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
                            this.draw_shape.shape_type = (int)SHAPE_TYPE.M_ELIPSE;
                            this.draw_shape.shape_points[this.m_show_point_len].X = e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1);
                            this.draw_shape.shape_points[this.m_show_point_len].Y = e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1);
                            this.draw_shape.points_len = this.m_show_point_len;
                            this.m_show_point_len++;
                        }
                        break;

                    case DRAW_CODE.Polygon:
                        if (this.m_fun_model == FUN_MODEL.Compared)
                        {
                            rawClick = this.ShowToBit(e.Location);
                            // This out-of-bounds check returns without cancelling the tool, unlike
                            // the check further down.
                            if ((((rawClick.X < 0) || (rawClick.X > this.irMatrixRawDataWidth)) || (rawClick.Y < 0)) || (rawClick.Y > this.irMatrixRawDataHeight))
                            {
                                return;
                            }
                            if (this.isYRoll)
                            {
                                rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 5);
                            }
                            else if (this.isXRoll)
                            {
                                rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 4);
                            }
                            switch (this.RotateAngle)
                            {
                                case 90:
                                    rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 3);
                                    break;

                                case 180:
                                    rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataWidth, this.irMatrixRawDataHeight, 2);
                                    break;

                                case 270:
                                    rawClick = MyMatrixVary.RotatePoint(rawClick, this.irMatrixRawDataHeight, this.irMatrixRawDataWidth, 1);
                                    break;
                            }
                            // Same left-half rule as for rectangles, so polygon vertices in
                            // Compared mode stay on the left half of the raw frame.
                            if (rawClick.X > (this.irRawDataWidth >> 1))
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
                                // The stored vertices are image-relative, so the click is too.
                                dx = Math.Abs(this.draw_shape.shape_points[this.m_show_point_len - 1].X - (e.X - ((this.pictureBox_display.Width - this.imgShowWidth) >> 1)));
                                dy = Math.Abs(this.draw_shape.shape_points[this.m_show_point_len - 1].Y - (e.Y - ((this.pictureBox_display.Height - this.imgShowHeight) >> 1)));
                                if ((dx < 5) || (dy < 5))
                                {
                                    break;
                                }
                            }
                            else if (this.m_selected_num > 0)
                            {
                                dx = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].X - e.X);
                                dy = Math.Abs(this.m_shapes_draw[this.m_show_point_len - 1].Y - e.Y);
                                if ((dx < 5) || (dy < 5))
                                {
                                    break;
                                }
                            }
                            this.draw_shape.shape_type = (int)SHAPE_TYPE.M_POLYGON;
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
                                Point location = e.Location;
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
                        SHAPE_COM selectedShape = this.arry_shape[this.m_selected_num - 1];
                        this.draw_shape.points_len = selectedShape.points_len;
                        this.draw_shape.max_p = selectedShape.max_p;
                        this.draw_shape.min_p = selectedShape.min_p;
                        this.draw_shape.shape_type = selectedShape.shape_type;
                        this.draw_shape.shape_points = this.rawShapeToShow(selectedShape.shape_points);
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
                                for (int i = 0; i < this.arry_shape_len; i++)
                                {
                                    if (!this.arry_shape[i].shape_is_draw)
                                    {
                                        this.arry_shape[i].shape_is_draw = true;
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
                                for (int i = 0; i < this.arry_lable_len; i++)
                                {
                                    if (!this.arry_lable[i].is_draw)
                                    {
                                        this.arry_lable[i].is_draw = true;
                                    }
                                }
                            }
                            if (this.is_draw_select)
                            {
                                this.is_draw_select = false;
                                this.m_selected_num = 0;
                                for (int i = 0; i < this.arry_shape_len; i++)
                                {
                                    if (!this.arry_shape[i].shape_is_draw)
                                    {
                                        this.arry_shape[i].shape_is_draw = true;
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
                            for (int i = 0; i < this.arry_lable_len; i++)
                            {
                                if (!this.arry_lable[i].is_draw)
                                {
                                    this.arry_lable[i].is_draw = true;
                                }
                            }
                        }
                        if (this.is_draw_select)
                        {
                            this.is_draw_select = false;
                            this.m_selected_num = 0;
                            for (int i = 0; i < this.arry_shape_len; i++)
                            {
                                if (!this.arry_shape[i].shape_is_draw)
                                {
                                    this.arry_shape[i].shape_is_draw = true;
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
        // Designer container (disposed in Dispose).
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
        private bool fixedAtFirstFrame = false;             // start: the first frame turns it on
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
        private byte[] displayBuffer_video;                 // un-rotated BGR24 frame for SaveSnapshot()
        private float[] mLastThermImage_video;              // matching temperatures for SaveSnapshot()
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
        private string SensorTempStr = "";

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
            ShowAlarm();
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

            // Default mode: PCB leakage, short-circuit (the selected label in the designer), as
            // panel_max_dl_Click sets it: with the fixed range, whose window the first frame's
            // maximum places (ShowFrame).
            m_fun_model = FUN_MODEL.Leakage;
            circuit_status = 3;
            UpdateCircuitStatus(circuit_status);
            fixedAtFirstFrame = true;
        }

        /// <summary>
        /// The alarm limit in the display unit, its unit and whether the alarm is on.
        /// </summary>
        private void ShowAlarm()
        {
            num_alarm_val.Text = ShowTemp(mainData.GfHighWarnTemp);
            label_alert_unit.Text = tempUnitStr;
            label_alert.ForeColor = mainData.GbHighWarn ? select_text_color : Color.White;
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

                // Snapshot: SaveSnapshot() reads its own copies on a worker thread and clears the lock.
                if ((is_pictures || is_pictures_csv) && !is_pic_lock)
                {
                    is_pic_lock = true;
                    Buffer.BlockCopy(frameBgr, 0, displayBuffer_video, 0, frameBgr.Length);
                    Array.Copy(mLastThermImage_replace, mLastThermImage_video, Datalength);
                    Thread thread = new Thread(SaveSnapshot);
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
                if (fixedAtFirstFrame)
                {
                    // The start's fixed range (PCBForm_Load) is placed from this frame's maximum;
                    // the frame itself, coloured without it, is not shown.
                    fixedAtFirstFrame = false;
                    Update_fixed_temp(false);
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
                // Alarm check and the 3D relief.
                UpdateGL3D();
            }
            finally
            {
                frame.Dispose();
                show_flag = false;
            }
        }

        /// <summary>
        /// The 2D overlay at display scale, as SaveSnapshot() draws the snapshot: shapes, the shape being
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
                    // An alarmed shape is outlined red, as SaveSnapshot() draws it.
                    DrawShapeAll(arry_shape[i], g, false, true, MyTool.getIntegerSomeBit(alert_flag, arry_shape[i].shape_flag - 1) == 1 ? penSolidRed : penSolidWhite);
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
                DrawShapeAll(draw_shape, g, false, false, penSolidWhite);
            }
            else if (is_draw_select && m_selected_num > 0)
            {
                DrawShapeAll(draw_shape, g, true, false, penSolidWhite);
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

            // Arrows (sensor px); the delete box of the selected one as in SaveSnapshot().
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

        // Borders like panel8_Paint .. panel19_Paint: a line on the edge facing the neighbour.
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
            // The "Mode" section title folds its group, as the fold button beside it does.
            FoldToolPanel(panel_tool_mode, panel_tool_mode_but);
        }
        #endregion


        #region 坐标转换
        // Matrix px -> image-relative px, rounded up so that ShowToBit gives the same pixel back.
        private Point MatrixToShow(Point p)
        {
            return new Point((p.X * imgShowWidth + irMatrixRawDataWidth - 1) / irMatrixRawDataWidth,
                (p.Y * imgShowHeight + irMatrixRawDataHeight - 1) / irMatrixRawDataHeight);
        }

        /// <summary>
        /// Picture-box px to raw matrix px. No clamping: callers test or clamp the result.
        /// </summary>
        private Point ShowToBit(Point pbPt)
        {
            return rawToBit(new Point(pbPt.X - ((pictureBox_display.Width - imgShowWidth) >> 1), pbPt.Y - ((pictureBox_display.Height - imgShowHeight) >> 1)));
        }

        /// <summary>
        /// Raw matrix px to picture-box px, centring margin included. No rotation.
        /// </summary>
        private Point rawMPointToPic(Point rawPt)
        {
            Point p = MatrixToShow(rawPt);
            return new Point(p.X + ((pictureBox_display.Width - imgShowWidth) >> 1), p.Y + ((pictureBox_display.Height - imgShowHeight) >> 1));
        }

        /// <summary>
        /// Raw matrix px to image-relative px (no margin), as a new array of the same length.
        /// </summary>
        private Point[] rawShapeToShow(Point[] rawPts)
        {
            Point[] pts = new Point[rawPts.Length];
            for (int i = 0; i < rawPts.Length; i++)
            {
                pts[i] = MatrixToShow(rawPts[i]);
            }
            return pts;
        }

        /// <summary>
        /// Image-relative px to raw matrix px.
        /// </summary>
        private Point rawToBit(Point imgRelPt)
        {
            return new Point(imgRelPt.X * irMatrixRawDataWidth / imgShowWidth, imgRelPt.Y * irMatrixRawDataHeight / imgShowHeight);
        }

        /// <summary>
        /// Matrix px to sensor px: the flip is undone first (Y before X), then the rotation.
        /// </summary>
        private Point ReductionPoint(Point matrixPt)
        {
            if (isYRoll)
            {
                matrixPt = MyMatrixVary.RotatePoint(matrixPt, irMatrixRawDataWidth, irMatrixRawDataHeight, 5);
            }
            else if (isXRoll)
            {
                matrixPt = MyMatrixVary.RotatePoint(matrixPt, irMatrixRawDataWidth, irMatrixRawDataHeight, 4);
            }
            switch (RotateAngle)
            {
                case 90:
                    matrixPt = MyMatrixVary.RotatePoint(matrixPt, irMatrixRawDataHeight, irMatrixRawDataWidth, 3);
                    break;
                case 180:
                    matrixPt = MyMatrixVary.RotatePoint(matrixPt, irMatrixRawDataWidth, irMatrixRawDataHeight, 2);
                    break;
                case 270:
                    matrixPt = MyMatrixVary.RotatePoint(matrixPt, irMatrixRawDataHeight, irMatrixRawDataWidth, 1);
                    break;
            }
            return matrixPt;
        }

        // Sensor px to matrix px, the inverse of ReductionPoint: rotation first, then the flip.
        private Point SensorToMatrix(Point p)
        {
            switch (RotateAngle)
            {
                case 90:
                    p = MyMatrixVary.RotatePoint(p, irMatrixRawDataWidth, irMatrixRawDataHeight, 1);
                    break;
                case 180:
                    p = MyMatrixVary.RotatePoint(p, irMatrixRawDataWidth, irMatrixRawDataHeight, 2);
                    break;
                case 270:
                    p = MyMatrixVary.RotatePoint(p, irMatrixRawDataWidth, irMatrixRawDataHeight, 3);
                    break;
            }
            if (isYRoll)
            {
                p = MyMatrixVary.RotatePoint(p, irMatrixRawDataWidth, irMatrixRawDataHeight, 5);
            }
            else if (isXRoll)
            {
                p = MyMatrixVary.RotatePoint(p, irMatrixRawDataWidth, irMatrixRawDataHeight, 4);
            }
            return p;
        }

        /// <summary>
        /// ReductionPoint applied to the first len points (arrows).
        /// </summary>
        private Point[] RevertPoints(Point[] pts, int len)
        {
            Point[] now = new Point[len];
            for (int i = 0; i < len; i++)
            {
                now[i] = ReductionPoint(pts[i]);
            }
            return now;
        }

        /// <summary>
        /// Writes shapes[index] in sensor px into video[index] (its own array) and sets its box.
        /// </summary>
        private void VideoReductionShape(SHAPE_COM[] video, SHAPE_COM[] shapes, int index)
        {
            for (int i = 0; i < shapes[index].points_len; i++)
            {
                video[index].shape_points[i] = ReductionPoint(shapes[index].shape_points[i]);
            }
            video[index].points_len = shapes[index].points_len;
            SetShapeBox(video[index]);
        }

        // Recomputes min_p/max_p; rectangles and ellipses keep point 0 top-left and point 1 bottom-right.
        private void SetShapeBox(SHAPE_COM shape)
        {
            Point min = shape.shape_points[0], max = shape.shape_points[0];
            for (int i = 1; i < shape.points_len; i++)
            {
                min = new Point(Math.Min(min.X, shape.shape_points[i].X), Math.Min(min.Y, shape.shape_points[i].Y));
                max = new Point(Math.Max(max.X, shape.shape_points[i].X), Math.Max(max.Y, shape.shape_points[i].Y));
            }
            shape.min_p = min;
            shape.max_p = max;
            if (shape.shape_type == (int)SHAPE_TYPE.M_RECT || shape.shape_type == (int)SHAPE_TYPE.M_ELIPSE)
            {
                shape.shape_points[0] = min;
                shape.shape_points[1] = max;
            }
        }

        /// <summary>
        /// Sensor px to video px. No rotation: snapshots are built from the un-rotated frame.
        /// </summary>
        private Point rawShapeToVideo(Point p)
        {
            return new Point(p.X * videoWidth / irRawDataWidth, p.Y * videoHeight / irRawDataHeight);
        }

        private Point[] rawShapeToVideo(Point[] pts)
        {
            Point[] now = new Point[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                now[i] = rawShapeToVideo(pts[i]);
            }
            return now;
        }

        /// <summary>
        /// Delete box or "P" tag centre: p + q px past b, continuing a->b (on its longer axis),
        /// so a box of half-size q clears the vertex handle of half-size p.
        /// </summary>
        private Point calculationPosition(Point a, Point b, int p, int q)
        {
            int dx = b.X - a.X, dy = b.Y - a.Y;
            int m = Math.Max(Math.Abs(dx), Math.Abs(dy));
            if (m == 0)
            {
                return new Point(b.X + p + q, b.Y - p - q);
            }
            return new Point(b.X + dx * (p + q) / m, b.Y + dy * (p + q) / m);
        }

        /// <summary>
        /// Arrow from "from" with its filled head at "to".
        /// </summary>
        private void DrawUArrowF(Graphics g, Pen p, Point from, Point to)
        {
            g.DrawLine(p, from, to);
            double a = Math.Atan2(to.Y - from.Y, to.X - from.X);
            Point[] head = new Point[3];
            head[0] = to;
            head[1] = new Point(to.X - (int)(12 * Math.Cos(a - 0.4)), to.Y - (int)(12 * Math.Sin(a - 0.4)));
            head[2] = new Point(to.X - (int)(12 * Math.Cos(a + 0.4)), to.Y - (int)(12 * Math.Sin(a + 0.4)));
            using (Brush brush = new SolidBrush(p.Color))
            {
                g.FillPolygon(brush, head);
            }
        }
        #endregion

        #region 悬停检测
        /// <summary>
        /// Hover hit test on what the overlay draws. Sets cursor_code (fancy*, stretchShape,
        /// delete* or None), the m_fancy_num* of the hit object, stretch_point_index and the cursor.
        /// Returns true when the point is over some object.
        /// </summary>
        private bool M_isContain(Point pbPt)
        {
            Point q = new Point(pbPt.X - ((pictureBox_display.Width - imgShowWidth) >> 1), pbPt.Y - ((pictureBox_display.Height - imgShowHeight) >> 1));
            // The selected shape: its delete box, then its handles.
            if (is_draw_select && m_selected_num > 0)
            {
                SHAPE_COM shape = arry_shape[m_selected_num - 1];
                Point[] pts = rawShapeToShow(shape.shape_points);
                Rectangle del = Rectangle.Empty;
                if (shape.shape_type == (int)SHAPE_TYPE.M_RECT)
                {
                    del = new Rectangle(pts[1].X + 5, pts[0].Y - 5, 16, 16);
                }
                else if ((shape.shape_type == (int)SHAPE_TYPE.M_LINES && shape.points_len >= 2) || (shape.shape_type == (int)SHAPE_TYPE.M_POLYGON && shape.points_len >= 3))
                {
                    Point c = calculationPosition(pts[shape.points_len - 2], pts[shape.points_len - 1], 5, 8);
                    del = new Rectangle(c.X - 7, c.Y - 7, 16, 16);
                }
                if (del.Contains(q))
                {
                    return SetHover(DRAW_CODE.deleteShape, Cursors.Hand);
                }
                Point[] handles;
                int xm = (pts[0].X + pts[1].X) >> 1, ym = (pts[0].Y + pts[1].Y) >> 1;
                if (shape.shape_type == (int)SHAPE_TYPE.M_RECT)
                {
                    handles = new Point[] { pts[0], new Point(xm, pts[0].Y), new Point(pts[1].X, pts[0].Y), new Point(pts[1].X, ym),
                        pts[1], new Point(xm, pts[1].Y), new Point(pts[0].X, pts[1].Y), new Point(pts[0].X, ym) };
                }
                else if (shape.shape_type == (int)SHAPE_TYPE.M_ELIPSE)
                {
                    handles = new Point[] { new Point(xm, pts[0].Y), new Point(pts[1].X, ym), new Point(xm, pts[1].Y), new Point(pts[0].X, ym) };
                }
                else
                {
                    handles = new Point[shape.points_len];
                    Array.Copy(pts, handles, shape.points_len);
                }
                for (int i = 0; i < handles.Length; i++)
                {
                    if (Math.Abs(handles[i].X - q.X) <= 6 && Math.Abs(handles[i].Y - q.Y) <= 6)
                    {
                        stretch_point_index = i;
                        return SetHover(DRAW_CODE.stretchShape, Cursors.SizeAll);
                    }
                }
            }
            // The selected arrow's delete box, 15 x 15 at (start.X + 5, start.Y - 5).
            if (is_select_arrow && m_fancy_num_arrow > 0)
            {
                Point s = SensorToShow(arry_arrow[m_fancy_num_arrow - 1].start_point);
                if (new Rectangle(s.X + 5, s.Y - 5, 16, 16).Contains(q))
                {
                    return SetHover(DRAW_CODE.deleteArrow, Cursors.Hand);
                }
            }
            for (int i = arry_lable_len - 1; i >= 0; i--)
            {
                Point l = SensorToShow(arry_lable[i].point_location);
                if (new Rectangle(l.X, l.Y, arry_lable[i].label_width, arry_lable[i].label_hight).Contains(q))
                {
                    m_fancy_num_label = i + 1;
                    return SetHover(DRAW_CODE.fancyLabel, Cursors.Hand);
                }
            }
            for (int i = 0; i < arry_point_len; i++)
            {
                Point p = SensorToShow(arry_point[i].shape_points[0]);
                if (Math.Abs(p.X - q.X) <= 10 && Math.Abs(p.Y - q.Y) <= 10)
                {
                    m_fancy_num_point = i + 1;
                    return SetHover(DRAW_CODE.fancyPoint, Cursors.Hand);
                }
            }
            for (int i = 0; i < arry_arrow_len; i++)
            {
                if (DistanceToSegment(q, SensorToShow(arry_arrow[i].start_point), SensorToShow(arry_arrow[i].end_point)) <= 5)
                {
                    m_fancy_num_arrow = i + 1;
                    return SetHover(DRAW_CODE.fancyArrow, Cursors.Hand);
                }
            }
            for (int i = 0; i < arry_shape_len; i++)
            {
                if (ShapeContains(arry_shape[i], q))
                {
                    m_fancy_num = i + 1;
                    return SetHover(DRAW_CODE.fancyShape, Cursors.SizeAll);
                }
            }
            // Over nothing. The number of a selected label, point or arrow is kept for Delete.
            m_fancy_num = 0;
            if (!is_select_lable)
            {
                m_fancy_num_label = 0;
            }
            if (!is_select_point)
            {
                m_fancy_num_point = 0;
            }
            if (!is_select_arrow)
            {
                m_fancy_num_arrow = 0;
            }
            SetHover(DRAW_CODE.None, Cursors.Default);
            return false;
        }

        private bool SetHover(DRAW_CODE code, Cursor cursor)
        {
            cursor_code = code;
            pictureBox_display.Cursor = cursor;
            return true;
        }

        // Image-relative point q on a stored shape: inside a box, ellipse or polygon, or within 5 px of a line.
        private bool ShapeContains(SHAPE_COM shape, Point q)
        {
            Point[] pts = rawShapeToShow(shape.shape_points);
            switch (shape.shape_type)
            {
                case (int)SHAPE_TYPE.M_LINES:
                    for (int i = 1; i < shape.points_len; i++)
                    {
                        if (DistanceToSegment(q, pts[i - 1], pts[i]) <= 5)
                        {
                            return true;
                        }
                    }
                    return false;
                case (int)SHAPE_TYPE.M_RECT:
                    return Rectangle.FromLTRB(pts[0].X - 3, pts[0].Y - 3, pts[1].X + 4, pts[1].Y + 4).Contains(q);
                case (int)SHAPE_TYPE.M_ELIPSE:
                case (int)SHAPE_TYPE.M_POLYGON:
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        if (shape.shape_type == (int)SHAPE_TYPE.M_ELIPSE)
                        {
                            path.AddEllipse(Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y));
                        }
                        else
                        {
                            Point[] poly = new Point[shape.points_len];
                            Array.Copy(pts, poly, shape.points_len);
                            path.AddPolygon(poly);
                        }
                        return path.IsVisible(q);
                    }
            }
            return false;
        }

        private static double DistanceToSegment(Point q, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double t = (dx == 0 && dy == 0) ? 0 : ((q.X - a.X) * dx + (q.Y - a.Y) * dy) / (dx * dx + dy * dy);
            t = Math.Max(0, Math.Min(1, t));
            return Math.Sqrt(Math.Pow(a.X + t * dx - q.X, 2) + Math.Pow(a.Y + t * dy - q.Y, 2));
        }
        #endregion

        #region 结束 删除 取消选择
        /// <summary>
        /// Finishes a line or polygon: with at least 2 (line) or 3 (polygon) vertices it is stored,
        /// then the tool ends. With another tool active, only a drawing in progress is dropped.
        /// </summary>
        private void DrawEnd()
        {
            // A selection may have left a shorter array in draw_shape; drawing needs 10 slots.
            if (draw_shape.shape_points.Length < 10)
            {
                draw_shape.shape_points = new Point[10];
            }
            if (cursor_code != DRAW_CODE.lines && cursor_code != DRAW_CODE.Polygon)
            {
                is_draw = false;
                return;
            }
            if (is_draw && cursor_code == DRAW_CODE.lines && m_show_point_len >= 2)
            {
                AddShape((int)SHAPE_TYPE.M_LINES, draw_shape.shape_points, m_show_point_len);
            }
            else if (is_draw && cursor_code == DRAW_CODE.Polygon && m_show_point_len >= 3)
            {
                AddShape((int)SHAPE_TYPE.M_POLYGON, draw_shape.shape_points, m_show_point_len);
            }
            is_draw = false;
            draw_shape.points_len = 0;
            cursor_code = DRAW_CODE.None;
            pictureBox_display.Cursor = Cursors.Default;
            UpdateButImg(down_code, DOWN_CODE.None);
        }

        /// <summary>
        /// Removes the selected shape (m_selected_num) with its sensor copy, its flag bits and its
        /// chart entry.
        /// </summary>
        private void DeleteSelectShape()
        {
            int index = m_selected_num - 1;
            SHAPE_COM shape = arry_shape[index];
            shape_flag = MyTool.setIntegerSomeBit(shape.shape_flag - 1, shape_flag, false);
            if (shape.shape_type == (int)SHAPE_TYPE.M_LINE || shape.shape_type == (int)SHAPE_TYPE.M_LINES)
            {
                l_flag = MyTool.setIntegerSomeBit(shape.type_group_index - 1, l_flag, false);
            }
            else if (shape.shape_type == (int)SHAPE_TYPE.M_RECT)
            {
                r_flag = MyTool.setIntegerSomeBit(shape.type_group_index - 1, r_flag, false);
            }
            else if (shape.shape_type == (int)SHAPE_TYPE.M_POLYGON)
            {
                p_flag = MyTool.setIntegerSomeBit(shape.type_group_index - 1, p_flag, false);
            }
            for (int i = index + 1; i < arry_shape_len; i++)
            {
                arry_shape[i - 1] = arry_shape[i];
                arry_shape_video[i - 1] = arry_shape_video[i];
            }
            arry_shape_len--;
            if (planChartForm != null)
            {
                planChartForm.RemoveShape(shape.shape_flag);
            }
            shapeCancelSelect();
            cursor_code = DRAW_CODE.None;
            pictureBox_display.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Removes the point m_fancy_num_point with its flag bits and its chart entry.
        /// </summary>
        private void DeleteSelectPoint()
        {
            int index = m_fancy_num_point - 1;
            SHAPE_COM point = arry_point[index];
            pt_flag = MyTool.setIntegerSomeBit(point.type_group_index - 1, pt_flag, false);
            shape_flag = MyTool.setIntegerSomeBit(point.shape_flag - 1, shape_flag, false);
            if (planChartForm != null)
            {
                planChartForm.RemoveShape(point.shape_flag);
            }
            for (int i = index + 1; i < arry_point_len; i++)
            {
                arry_point[i - 1] = arry_point[i];
            }
            arry_point_len--;
            is_select_point = false;
            m_fancy_num_point = 0;
            cursor_code = DRAW_CODE.None;
            pictureBox_display.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Removes the label m_fancy_num_label, as the delete branch of AddLable.
        /// </summary>
        private void DeleteSelectLabel()
        {
            for (int i = m_fancy_num_label; i < arry_lable_len; i++)
            {
                arry_lable[i - 1] = arry_lable[i];
            }
            arry_lable_len--;
            m_fancy_num_label = 0;
            is_select_lable = false;
            select_label.label_num = 0;
            cursor_code = DRAW_CODE.None;
            pictureBox_display.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Removes the arrow m_fancy_num_arrow.
        /// </summary>
        private void DeleteSelectArrow()
        {
            for (int i = m_fancy_num_arrow; i < arry_arrow_len; i++)
            {
                arry_arrow[i - 1] = arry_arrow[i];
            }
            arry_arrow_len--;
            ArrowCancelSelect();
            cursor_code = DRAW_CODE.None;
            pictureBox_display.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the shape selection and draws every shape normally again, only when one is selected.
        /// </summary>
        private void shapeCancelSelect()
        {
            if (is_draw_select)
            {
                is_draw_select = false;
                m_selected_num = 0;
                for (int i = 0; i < arry_shape_len; i++)
                {
                    arry_shape[i].shape_is_draw = true;
                }
            }
        }

        /// <summary>
        /// Clears the label selection and draws every label again, only when one is selected.
        /// </summary>
        private void labelCancelSelect()
        {
            if (is_select_lable)
            {
                is_select_lable = false;
                m_fancy_num_label = 0;
                for (int i = 0; i < arry_lable_len; i++)
                {
                    arry_lable[i].is_draw = true;
                }
            }
        }

        // Every tool start ends the selections and a line or polygon being drawn.
        private void EndSelectAndDraw()
        {
            shapeCancelSelect();
            labelCancelSelect();
            PointCancelSelect();
            ArrowCancelSelect();
            DrawEnd();
            m_show_point_len = 0;
        }

        private void PointCancelSelect()
        {
            if (is_select_point)
            {
                is_select_point = false;
                m_fancy_num_point = 0;
            }
        }
        #endregion

        #region 工具按钮
        /// <summary>
        /// Restores the old tool button (normal image, white label) and marks the new one.
        /// </summary>
        private void UpdateButImg(DOWN_CODE old, DOWN_CODE now)
        {
            SetButImg(old, false);
            SetButImg(now, true);
            down_code = now;
        }

        private void SetButImg(DOWN_CODE code, bool selected)
        {
            Color color = selected ? select_text_color : Color.White;
            switch (code)
            {
                case DOWN_CODE.Point:
                    panel_img_point.BackgroundImage = Properties.Resources.point_temp;
                    label_point.ForeColor = color;
                    break;
                case DOWN_CODE.Line:
                    panel_img_line.BackgroundImage = Properties.Resources.line_temp;
                    label_line.ForeColor = color;
                    break;
                case DOWN_CODE.Rect:
                    panel_img_box.BackgroundImage = Properties.Resources.box_temp;
                    label_box.ForeColor = color;
                    break;
                case DOWN_CODE.Polygon:
                    panel_img_polygon.BackgroundImage = Properties.Resources.polygon_temp;
                    label_polygon.ForeColor = color;
                    break;
                case DOWN_CODE.LineAnalysis:
                    panel_img_line_analysis.BackgroundImage = Properties.Resources.line_analysis;
                    label_line_analysis.ForeColor = color;
                    break;
                case DOWN_CODE.RectAnalysis:
                    panel_img_box_analysis.BackgroundImage = Properties.Resources.box_analysis;
                    label_box_analysis.ForeColor = color;
                    break;
                case DOWN_CODE.PolygonAnalysis:
                    panel_img_polygon_analysis.BackgroundImage = Properties.Resources.polygon_analysis;
                    label_polygon_analysis.ForeColor = color;
                    break;
                case DOWN_CODE.Label:
                    // The selected images text_but/arrow_but are set by the callers.
                    if (!selected)
                    {
                        panel_but_label.BackgroundImage = Properties.Resources.text;
                    }
                    break;
                case DOWN_CODE.Arrow:
                    if (!selected)
                    {
                        panel_but_label.BackgroundImage = Properties.Resources.arrow;
                    }
                    break;
            }
        }

        /// <summary>
        /// Registers a new shape (not yet stored) in the chart window, which is opened first when
        /// closed, as the analysis item does.
        /// </summary>
        private void ShowComparedForm(int shapeFlag, int mode, int shapeType, int typeGroupIndex, int funCode)
        {
            if (planChartForm == null)
            {
                // The new shape is not stored yet: the chart opens without its bit (as if it
                // were not drawn) and learns it from AddShape, which also names and checks it.
                shape_flag = MyTool.setIntegerSomeBit(shapeFlag - 1, shape_flag, false);
                toolStripMenuItem_analysis_Click(this, EventArgs.Empty);
                shape_flag = MyTool.setIntegerSomeBit(shapeFlag - 1, shape_flag, true);
            }
            planChartForm.AddShape(shapeFlag, shapeType, typeGroupIndex);
        }

        private void but_add_point_Click(object sender, EventArgs e)
        {
            EndSelectAndDraw();
            UpdateButImg(down_code, DOWN_CODE.Point);
            cursor_code = DRAW_CODE.Point;
            pictureBox_display.Cursor = Cursors.Cross;
        }

        private void but_add_rect_Click(object sender, EventArgs e)
        {
            StartShapeTool(DOWN_CODE.Rect, DRAW_CODE.Rect, m_fun_model == FUN_MODEL.Ordinary ? 1 : 0);
        }

        private void but_add_polygon_Click(object sender, EventArgs e)
        {
            StartShapeTool(DOWN_CODE.Polygon, DRAW_CODE.Polygon, m_fun_model == FUN_MODEL.Ordinary ? 1 : 0);
        }

        // The analysis line gets the A/E end marks (code 2) in Ordinary; Compared takes code 1.
        private void panel_but_add_line_fx_Click(object sender, EventArgs e)
        {
            StartShapeTool(DOWN_CODE.LineAnalysis, DRAW_CODE.lines, m_fun_model == FUN_MODEL.Ordinary ? 2 : 1);
        }

        private void but_add_rect_a_Click(object sender, EventArgs e)
        {
            StartShapeTool(DOWN_CODE.RectAnalysis, DRAW_CODE.Rect, 1);
        }

        private void but_add_polygon_a_Click(object sender, EventArgs e)
        {
            StartShapeTool(DOWN_CODE.PolygonAnalysis, DRAW_CODE.Polygon, 1);
        }

        /// <summary>
        /// The steps of panel_but_add_line_Click for the other shape tools.
        /// </summary>
        private void StartShapeTool(DOWN_CODE button, DRAW_CODE tool, int fun_code)
        {
            if (!is_open || is_show_3d || arry_shape_len > arry_shape_total - 1)
            {
                return;
            }
            if (is_planShow && is_saveCSV)
            {
                if (planChartForm.myTopMost)
                {
                    planChartForm.TopMost = false;
                }
                if (MessageBoxEx.Show(this, resourceManager.GetString("TaskMsg"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK && planChartForm != null && planChartForm.myTopMost)
                {
                    planChartForm.TopMost = true;
                }
                pictureBox_display.Cursor = Cursors.Default;
                return;
            }
            EndSelectAndDraw();
            // DrawEnd may have stored a polygon and filled the table.
            if (arry_shape_len > arry_shape_total - 1)
            {
                return;
            }
            UpdateButImg(down_code, button);
            M_fun_code = fun_code;
            cursor_code = tool;
            pictureBox_display.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Label tool: the T key from the comment menu.
        /// </summary>
        private void label_but_remark_Click(object sender, EventArgs e)
        {
            if (!is_open || m_fun_model == FUN_MODEL.heat_3d || (m_fun_model == FUN_MODEL.Leakage && circuit_status == 1))
            {
                return;
            }
            EndSelectAndDraw();
            if (arry_lable_len >= arry_lable_total - 1)
            {
                return;
            }
            UpdateButImg(down_code, DOWN_CODE.Label);
            cursor_code = DRAW_CODE.Label;
            pictureBox_display.Cursor = Cursors.IBeam;
            m_fancy_num_label = 0;
            panel_but_label.BackgroundImage = Properties.Resources.text_but;
        }

        /// <summary>
        /// Removes every shape, point, label and arrow, with their flags, and the chart's shapes.
        /// </summary>
        private void label_but_reset_Click(object sender, EventArgs e)
        {
            EndSelectAndDraw();
            arry_shape_len = 0;
            arry_point_len = 0;
            arry_lable_len = 0;
            arry_arrow_len = 0;
            shape_flag = 0;
            pt_flag = 0;
            l_flag = 0;
            r_flag = 0;
            p_flag = 0;
            select_label.label_num = 0;
            UpdateButImg(down_code, DOWN_CODE.None);
            cursor_code = DRAW_CODE.None;
            pictureBox_display.Cursor = Cursors.Default;
            if (planChartForm != null)
            {
                planChartForm.RemoveAll();
            }
        }

        private void panel_but_spin_Click(object sender, EventArgs e)
        {
            ChangeOrientation(() =>
            {
                RotateAngle = (RotateAngle + 90) % 360;
                int width = irMatrixRawDataWidth;
                irMatrixRawDataWidth = irMatrixRawDataHeight;
                irMatrixRawDataHeight = width;
                pictureBox_display_SizeChanged(pictureBox_display, EventArgs.Empty);
            });
        }

        // One mirror at a time, as the drawing code reads them: choosing one turns the other off.
        private void panel_but_roll_Click(object sender, EventArgs e)
        {
            ChangeOrientation(() => { isXRoll = !isXRoll; isYRoll = false; });
        }

        private void panel_but_roll_Y_Click(object sender, EventArgs e)
        {
            ChangeOrientation(() => { isYRoll = !isYRoll; isXRoll = false; });
        }

        /// <summary>
        /// Ends selections and drawing, applies a rotation or mirror change, and rebuilds the
        /// matrix-px shapes from their sensor-px copies. Points, labels and arrows are in sensor px.
        /// </summary>
        private void ChangeOrientation(Action change)
        {
            if (!is_open)
            {
                return;
            }
            EndSelectAndDraw();
            // The frame callback builds its view map from these under the same lock.
            lock (_lock)
            {
                change();
            }
            for (int i = 0; i < arry_shape_len; i++)
            {
                for (int j = 0; j < arry_shape_video[i].points_len; j++)
                {
                    arry_shape[i].shape_points[j] = SensorToMatrix(arry_shape_video[i].shape_points[j]);
                }
                SetShapeBox(arry_shape[i]);
                arry_shape[i].shape_is_calculate = true;
            }
        }

        // Hover highlight of a tool button (the panel) and of its label and image (their parent).
        private void panel_but_add_point_MouseEnter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.FromArgb(10, 33, 81);
        }

        private void panel_but_add_point_MouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).ResetBackColor();
        }

        private void panel_but_point_MouseEnter(object sender, EventArgs e)
        {
            ((Control)sender).Parent.BackColor = Color.FromArgb(10, 33, 81);
        }

        private void panel_but_point_MouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).Parent.ResetBackColor();
        }
        #endregion

        // Palettes and the temperature window on the lut bar, fixed range, box inspection, hottest
        // point, the high-temperature alarm, the work modes with their tool groups, and the 3D view.

        #region 拖动状态
        private bool lut_drag = false;                  // a lut marker or the bar is being dragged
        private int lut_drag_grab;                      // press position inside the marker
        private int lut_drag_y;                         // press position on the bar, myPanel_fill px
        private int lut_drag_raw_max, lut_drag_raw_min; // fixed mode: raw window at the press
        private float lut_drag_w_max, lut_drag_w_min;   // live mode: fractions at the press
        #endregion

        #region 报警 / 折叠 / 3D 状态
        private bool is_warning = false;                // alarm sound and frame are on
        private System.Media.SoundPlayer warningPlayer;
        private Color warning_back_color;               // panel_fill_five before the red frame
        private Dictionary<Control, int> fold_heights = new Dictionary<Control, int>(); // unfolded height of a folded section
        private Image fold_image;                       // panel_Unfold turned for a folded section
        private bool is_3d_color = false;               // 3D grid shown flat by colour (else altitude)
        private GridHeightEffect grid_height_effect = new GridHeightEffect();

        /// <summary>
        /// Scales the heights of the element it is added to: 1 = relief (altitude), 0 = flat.
        /// </summary>
        private class GridHeightEffect : SharpGL.SceneGraph.Effects.Effect
        {
            public float ScaleY = 1;

            public override void Push(SharpGL.OpenGL gl, SharpGL.SceneGraph.Core.SceneElement parentElement)
            {
                gl.PushMatrix();
                gl.Scale(1, ScaleY, 1);
            }

            public override void Pop(SharpGL.OpenGL gl, SharpGL.SceneGraph.Core.SceneElement parentElement)
            {
                gl.PopMatrix();
            }
        }
        #endregion

        #region 调色板
        private void panel_lut_1_Click(object sender, EventArgs e)
        {
            SelectPalette(1);
        }

        private void panel_lut_2_Click(object sender, EventArgs e)
        {
            SelectPalette(2);
        }

        private void panel_lut_3_Click(object sender, EventArgs e)
        {
            SelectPalette(3);
        }

        private void panel_lut_4_Click(object sender, EventArgs e)
        {
            SelectPalette(4);
        }

        private void panel_lut_5_Click(object sender, EventArgs e)
        {
            SelectPalette(5);
        }

        /// <summary>
        /// Palette n into bgr_pixels and the bar (SetPalette); outside fixed mode the bands take the
        /// palette's end colours, as Update_fixed_temp gives them.
        /// </summary>
        private void SelectPalette(int n)
        {
            SetPalette(n);
            if (!is_fixed_temp_w)
            {
                myPanel_lut_bottom.BackColor = Color.FromArgb(bgr_pixels[0].r, bgr_pixels[0].g, bgr_pixels[0].b);
                myPanel_lut_top.BackColor = Color.FromArgb(bgr_pixels[255].r, bgr_pixels[255].g, bgr_pixels[255].b);
            }
            // The grid holds bgr_pixels itself; recomputing takes the new colours at once.
            UpdateGridPar();
        }

        /// <summary>In the 3D mode, re-applies the grid parameters as the Up/Down keys do.</summary>
        private void UpdateGridPar()
        {
            if (m_fun_model == FUN_MODEL.heat_3d && grid != null)
            {
                grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
            }
        }
        #endregion

        #region 温宽拖动
        private void panel_lut_min_but_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lut_drag = true;
                lut_drag_grab = e.Y;
            }
        }

        /// <summary>
        /// Mouse form of Up/Down: the lower marker's top edge is the window's lower edge, and the
        /// height of the bottom band below it sets the minimum.
        /// </summary>
        private void panel_lut_min_but_MouseMove(object sender, MouseEventArgs e)
        {
            if (!lut_drag)
            {
                return;
            }
            int y = panel_lut_bottom.Top + e.Y - lut_drag_grab;
            SetLutBottom(myPanel_fill.Height + panel_lut_top.Height - y);
        }

        private void panel_lut_min_but_MouseUp(object sender, MouseEventArgs e)
        {
            lut_drag = false;
        }

        private void panel_lut_max_but_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lut_drag = true;
                lut_drag_grab = e.Y;
            }
        }

        /// <summary>The upper marker's top is the height of the top band, which sets the maximum.</summary>
        private void panel_lut_max_but_MouseMove(object sender, MouseEventArgs e)
        {
            if (!lut_drag)
            {
                return;
            }
            SetLutTop(panel_lut_top.Top + e.Y - lut_drag_grab);
        }

        private void panel_lut_max_but_MouseUp(object sender, MouseEventArgs e)
        {
            lut_drag = false;
        }

        /// <summary>
        /// Sets the bottom band to h px. A minimum that would pass the maximum is refused and nothing
        /// changes, as with the Up key.
        /// </summary>
        private void SetLutBottom(int h)
        {
            if (h < 0)
            {
                h = 0;
            }
            if (h > myPanel_fill.Height)
            {
                h = myPanel_fill.Height;
            }
            if (is_fixed_temp_w)
            {
                // Height -> raw inside the fixed range, the inverse of the key handlers' formula.
                int raw = fixedStartRaw + (int)(h * 1.0f / myPanel_fill.Height * fixedLen);
                if (raw > raw_temp_max)
                {
                    return;
                }
                float t = 0;
                UVCManage.DevGetTempTable(raw, out t);
                if (h <= 0)
                {
                    raw = fixedStartRaw;
                    t = mainData.Fixed_temp_min;
                }
                raw_temp_min = raw;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                label_lut_adjust_min.Text = ShowTemp(t);
            }
            else
            {
                float w = h * 1.0f / myPanel_fill.Height;
                if (w + temp_width_max > 1)
                {
                    return;
                }
                temp_width_min = w;
                UpdateGridPar();
            }
            myPanel_lut_bottom.Height = h;
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - h + panel_lut_top.Height);
        }

        /// <summary>Sets the top band to h px; a maximum that would pass the minimum is refused.</summary>
        private void SetLutTop(int h)
        {
            if (h < 0)
            {
                h = 0;
            }
            if (h > myPanel_fill.Height)
            {
                h = myPanel_fill.Height;
            }
            if (is_fixed_temp_w)
            {
                int raw = fixedEndRaw - (int)(h * 1.0f / myPanel_fill.Height * fixedLen);
                if (raw < raw_temp_min)
                {
                    return;
                }
                float t = 0;
                UVCManage.DevGetTempTable(raw, out t);
                if (h <= 0)
                {
                    raw = fixedEndRaw;
                    t = mainData.Fixed_temp_max;
                }
                raw_temp_max = raw;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                label_lut_adjust_max.Text = ShowTemp(t);
            }
            else
            {
                float w = h * 1.0f / myPanel_fill.Height;
                if (temp_width_min + w > 1)
                {
                    return;
                }
                temp_width_max = w;
                UpdateGridPar();
            }
            myPanel_lut_top.Height = h;
            panel_lut_top.Location = new Point(10, h);
        }

        private void pictureBox_lut_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            lut_drag = true;
            lut_drag_y = pictureBox_lut.Top + e.Y;
            lut_drag_raw_max = raw_temp_max;
            lut_drag_raw_min = raw_temp_min;
            lut_drag_w_max = temp_width_max;
            lut_drag_w_min = temp_width_min;
        }

        /// <summary>
        /// Mouse form of Ctrl+Up / Ctrl+Down: the whole window follows the mouse at constant width and
        /// stops at either end of the bar.
        /// </summary>
        private void pictureBox_lut_MouseMove(object sender, MouseEventArgs e)
        {
            if (!lut_drag)
            {
                return;
            }
            // Downwards (positive) lowers the window.
            int d = pictureBox_lut.Top + e.Y - lut_drag_y;
            int top, bottom;
            if (is_fixed_temp_w)
            {
                int raw = (int)(d * 1.0f / myPanel_fill.Height * fixedLen);
                if (raw > lut_drag_raw_min - fixedStartRaw)
                {
                    raw = lut_drag_raw_min - fixedStartRaw;
                }
                if (raw < lut_drag_raw_max - fixedEndRaw)
                {
                    raw = lut_drag_raw_max - fixedEndRaw;
                }
                raw_temp_max = lut_drag_raw_max - raw;
                raw_temp_min = lut_drag_raw_min - raw;
                datalen_par_adjust = raw_temp_max - raw_temp_min;
                float t_max = 0, t_min = 0;
                UVCManage.DevGetTempTable(raw_temp_max, out t_max);
                UVCManage.DevGetTempTable(raw_temp_min, out t_min);
                label_lut_adjust_max.Text = ShowTemp(t_max);
                label_lut_adjust_min.Text = ShowTemp(t_min);
                top = (int)(((fixedEndRaw - raw_temp_max) * 1.0f / fixedLen) * myPanel_fill.Height);
                bottom = (int)(((raw_temp_min - fixedStartRaw) * 1.0f / fixedLen) * myPanel_fill.Height);
            }
            else
            {
                float x = d * 1.0f / myPanel_fill.Height;
                if (x > lut_drag_w_min)
                {
                    x = lut_drag_w_min;
                }
                if (x < -lut_drag_w_max)
                {
                    x = -lut_drag_w_max;
                }
                temp_width_max = lut_drag_w_max + x;
                temp_width_min = lut_drag_w_min - x;
                top = (int)(temp_width_max * myPanel_fill.Height);
                bottom = (int)(temp_width_min * myPanel_fill.Height);
                UpdateGridPar();
            }
            myPanel_lut_top.Height = top;
            panel_lut_top.Location = new Point(10, top);
            myPanel_lut_bottom.Height = bottom;
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height - bottom + panel_lut_top.Height);
        }

        private void pictureBox_lut_MouseUp(object sender, MouseEventArgs e)
        {
            lut_drag = false;
        }

        /// <summary>
        /// A click beside the bar resets the window to the whole range: the fixed range in fixed
        /// mode, the frame's range otherwise.
        /// </summary>
        private void panel_right_bottom_Click(object sender, EventArgs e)
        {
            if (is_fixed_temp_w)
            {
                raw_temp_max = fixedEndRaw;
                raw_temp_min = fixedStartRaw;
                datalen_par_adjust = fixedLen;
                label_lut_adjust_max.Text = ShowTemp(mainData.Fixed_temp_max);
                label_lut_adjust_min.Text = ShowTemp(mainData.Fixed_temp_min);
            }
            else
            {
                temp_width_min = 0;
                temp_width_max = 0;
                UpdateGridPar();
            }
            myPanel_lut_top.Height = 0;
            myPanel_lut_bottom.Height = 0;
            panel_lut_top.Location = new Point(10, 0);
            panel_lut_bottom.Location = new Point(10, myPanel_fill.Height + panel_lut_top.Height);
        }
        #endregion

        #region 短温宽
        /// <summary>Space was released: keyTimer was no longer re-armed by repeats.</summary>
        private void keyTimer_Tick(object sender, EventArgs e)
        {
            keyTimer.Stop();
            short_temp_width = false;
            short_temp_width_key = false;
            this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover;
        }

        /// <summary>Press-and-hold form of Space.</summary>
        private void panel_but_update_t_p_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover_but;
                short_temp_width = true;
            }
        }

        private void panel_but_update_t_p_MouseUp(object sender, MouseEventArgs e)
        {
            this.panel_but_status_switch.BackgroundImage = Properties.Resources.cutover;
            short_temp_width = false;
        }
        #endregion

        #region 图像工具
        /// <summary>Same as the H key.</summary>
        private void panel_but_fast_Click(object sender, EventArgs e)
        {
            if (panel_tool_temp_w.Visible)
            {
                Update_fixed_temp(is_fixed_temp_w);
            }
        }

        /// <summary>Same as the R key.</summary>
        private void panel_but_box_Click(object sender, EventArgs e)
        {
            if (panel_but_box_censor.Visible)
            {
                UpdateBoxInquiry(is_exact_censor);
            }
        }

        /// <summary>
        /// Like Update_fixed_temp, the argument is the current state and the method switches it.
        /// </summary>
        private void UpdateBoxInquiry(bool current)
        {
            is_exact_censor = !current;
            if (is_exact_censor)
            {
                label_box_Inquire.ForeColor = select_text_color;
            }
            else
            {
                label_box_Inquire.ForeColor = Color.White;
            }
        }

        /// <summary>Shows or hides the hottest-point marker and the per-shape maxima.</summary>
        private void label_but_height_temp_Click(object sender, EventArgs e)
        {
            is_show_height_temp = !is_show_height_temp;
            if (is_show_height_temp)
            {
                label_height_temp.ForeColor = select_text_color;
            }
            else
            {
                label_height_temp.ForeColor = Color.White;
            }
        }
        #endregion

        #region 高温报警
        /// <summary>
        /// Switches the high-temperature alarm. Switching on takes the limit from num_alarm_val (in
        /// the display unit); a value that does not read as a number keeps the last limit, which is
        /// written back into the box.
        /// </summary>
        private void label_but_Alert_Click(object sender, EventArgs e)
        {
            label_alert_unit.Text = tempUnitStr;
            if (mainData.GbHighWarn)
            {
                mainData.GbHighWarn = false;
                label_alert.ForeColor = Color.White;
                return;
            }
            ReadAlarmValue();
            mainData.GbHighWarn = true;
            label_alert.ForeColor = select_text_color;
        }

        /// <summary>Stores num_alarm_val as GfHighWarnTemp (°C), or shows the stored limit.</summary>
        private void ReadAlarmValue()
        {
            float v;
            if (float.TryParse(num_alarm_val.Text, out v))
            {
                if (mainData.TempUnit == 1)
                {
                    mainData.GfHighWarnTemp = v;
                }
                else
                {
                    mainData.GfHighWarnTemp = UnitConversion(2, v);
                }
            }
            else
            {
                num_alarm_val.Text = ShowTemp(mainData.GfHighWarnTemp);
            }
        }

        /// <summary>
        /// Only digits, one decimal point, a leading minus and editing keys reach the box; Enter
        /// takes the value while the alarm is on.
        /// </summary>
        private void num_alarm_val_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (mainData.GbHighWarn)
                {
                    ReadAlarmValue();
                }
                e.Handled = true;
            }
            else if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                e.Handled = num_alarm_val.Text.Contains(".");
            }
            else if (e.KeyChar == '-')
            {
                e.Handled = num_alarm_val.SelectionStart != 0 || num_alarm_val.Text.Contains("-");
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Called every shown frame in alarm (UI thread, through UpdateGL3D): starts the looping sound
        /// and the red frame around the display once, and keeps them running.
        /// </summary>
        private void MakeWarnings()
        {
            if (is_warning)
            {
                return;
            }
            is_warning = true;
            warningPlayer = loadWarningSound("03-Falling.wav");
            if (warningPlayer != null)
            {
                warningPlayer.PlayLooping();
            }
            ShowWarningFrame(true);
        }

        /// <summary>Called every frame out of alarm: stops the sound and the frame once.</summary>
        private void TryCancelWarning()
        {
            if (!is_warning)
            {
                return;
            }
            is_warning = false;
            if (warningPlayer != null)
            {
                warningPlayer.Stop();
                warningPlayer.Dispose();
                warningPlayer = null;
            }
            ShowWarningFrame(false);
        }

        /// <summary>A 4 px red frame around the display area (picture and 3D view alike).</summary>
        private void ShowWarningFrame(bool show)
        {
            if (show)
            {
                warning_back_color = panel_fill_five.BackColor;
                panel_fill_five.BackColor = Color.Red;
                panel_fill_five.Padding = new Padding(4);
            }
            else
            {
                panel_fill_five.Padding = new Padding(0);
                panel_fill_five.BackColor = warning_back_color;
            }
        }
        #endregion

        #region 模式
        private void label_expert_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.Ordinary, label_expert);
        }

        private void label_compared_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.Compared, label_compared);
        }

        private void label_pcb_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.Leakage, label_pcb);
        }

        private void label_3d_Click(object sender, EventArgs e)
        {
            SwitchFunModel(FUN_MODEL.heat_3d, label_3d);
        }

        /// <summary>
        /// Sets the work mode, moves the underline under its label and shows its tool groups. Leakage
        /// keeps its circuit state (UpdateCircuitStatus; circuit 1 is the 3D view). The 3D mode
        /// shows what circuit 1 shows plus the 3D tools; expert adds the analysis tools.
        /// </summary>
        private void SwitchFunModel(FUN_MODEL model, Label label)
        {
            if (m_fun_model == model)
            {
                return;
            }
            m_fun_model = model;
            panel_mode_select.Location = new Point(label.Left, panel_mode_select.Top);
            panel_mode_select.Width = label.Width;

            panel_tool_mode.Visible = model == FUN_MODEL.Leakage || model == FUN_MODEL.heat_3d;
            panel_mode_2d.Visible = model == FUN_MODEL.Leakage;
            panel_mode_3d.Visible = model == FUN_MODEL.heat_3d;
            // The box inspection acts only on Leakage rectangles (DrawShapeAll).
            panel_but_box_censor.Visible = model == FUN_MODEL.Leakage;
            if (model == FUN_MODEL.Leakage)
            {
                is_show_3d = circuit_status == 1;
                UpdateCircuitStatus(circuit_status);
            }
            else
            {
                is_show_3d = model == FUN_MODEL.heat_3d;
                panel_tool_measure.Visible = !is_show_3d;
                panel_tool_img_lut.Visible = !is_show_3d;
                panel_tool_temp_w.Visible = !is_show_3d;
                panel_but_height_temp.Visible = !is_show_3d;
                panel_tool_prompt.Visible = true;
                panel_tool_analysis.Visible = model == FUN_MODEL.Ordinary;
                panel_but_spin.Enabled = !is_show_3d;
                panel_but_label.Enabled = !is_show_3d;
            }
            SwitchVision(is_show_3d);
        }

        /// <summary>Shows the 3D view and its tools, or the picture.</summary>
        private void SwitchVision(bool show3d)
        {
            if (show3d)
            {
                myTabControl_display.SelectedTab = tabPage_3d;
            }
            else
            {
                myTabControl_display.SelectedTab = tabPage_pic;
            }
            panel_tool_3d.Visible = show3d;
        }
        #endregion

        #region 工具组折叠
        private void panel_3d_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_3d, panel_tool_3d_but);
        }

        private void panel_tool_img_lut_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_img_lut, panel_tool_img_lut_but);
        }

        private void panel_tool_prompt_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_prompt, panel_tool_prompt_but);
        }

        private void panel_tool_analysis_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_analysis, panel_tool_analysis_but);
        }

        private void panel_tool_measure_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_measure, panel_tool_measure_but);
        }

        private void panel_tool_mode_but_Click(object sender, EventArgs e)
        {
            FoldToolPanel(panel_tool_mode, panel_tool_mode_but);
        }

        /// <summary>
        /// Folds a tool group down to its header (the fold button's parent) or unfolds it to the
        /// height it had.
        /// </summary>
        private void FoldToolPanel(Panel section, Panel button)
        {
            int full;
            if (fold_heights.TryGetValue(section, out full))
            {
                fold_heights.Remove(section);
                section.Height = full;
                button.BackgroundImage = Properties.Resources.panel_Unfold;
            }
            else
            {
                fold_heights[section] = section.Height;
                section.Height = button.Parent.Height;
                if (fold_image == null)
                {
                    fold_image = Properties.Resources.panel_Unfold;
                    fold_image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                button.BackgroundImage = fold_image;
            }
        }

        /// <summary>Panel_tool_view changed height (a group shown, hidden or folded).</summary>
        private void myPanel_tool_view_Resize(object sender, EventArgs e)
        {
            d_ScrollBar1.UpdateBar();
        }
        #endregion

        #region 3D
        /// <summary>
        /// Hands a frame and its range to the grid while the 3D view is shown. The grid locks its own
        /// data against the control's render timer.
        /// </summary>
        private void UpdateGL3D(short[] raws, float maxTemp, float minTemp)
        {
            if (grid == null || !is_show_3d)
            {
                return;
            }
            grid.Update(raws, maxTemp, minTemp);
        }

        /// <summary>"Color Changes": the grid lies flat and shows the temperature by colour only.</summary>
        private void button_3d_color_Click(object sender, EventArgs e)
        {
            is_3d_color = true;
            Update3DShape();
        }

        /// <summary>"Morphological Change" (the default): the grid is a relief of the temperature.</summary>
        private void button_3d_shape_Click(object sender, EventArgs e)
        {
            is_3d_color = false;
            Update3DShape();
        }

        private void Update3DShape()
        {
            if (is_3d_color)
            {
                grid_height_effect.ScaleY = 0;
                label_color.ForeColor = select_text_color;
                label_altitude.ForeColor = Color.White;
            }
            else
            {
                grid_height_effect.ScaleY = 1;
                label_color.ForeColor = Color.White;
                label_altitude.ForeColor = select_text_color;
            }
            if (grid != null && !grid.Effects.Contains(grid_height_effect))
            {
                grid.AddEffect(grid_height_effect);
            }
        }
        #endregion


        #region 图片、录像、设置、教程
        private VideoFileWriter videoWriter;                // open while is_record
        private DateTime recordStartTime;
        private string videoFilePath = "";                  // last recorded video

        /// <summary>
        /// GDI+ and the desktop opener get the path as it is, so the backslashes the code joins
        /// paths with are turned into the platform's separator (a no-op on Windows).
        /// </summary>
        private static string NativePath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Opens a document or folder with the desktop's opener. Mono's shell execute refuses
        /// them ("Access denied"), so on Linux xdg-open is started directly.
        /// </summary>
        internal static void OpenFile(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                Process.Start(path);
                return;
            }
            Process.Start("xdg-open", "\"" + NativePath(path) + "\"");
        }

        private ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.MimeType == mimeType)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Requests a snapshot: the next frame starts SaveSnapshot(). Refused where the pressed image is
        /// refused (panel_but_pic_MouseDown).
        /// </summary>
        private void panel_but_pic_Click(object sender, EventArgs e)
        {
            if (m_fun_model != FUN_MODEL.heat_3d && (m_fun_model != FUN_MODEL.Leakage || circuit_status != 1))
            {
                is_pictures = true;
            }
        }

        // Hover in and out show the images of the button's MouseUp and MouseDown.
        private void panel_but_pic_MouseEnter(object sender, EventArgs e)
        {
            panel_but_pic_MouseUp(sender, null);
        }

        private void panel_but_pic_MouseLeave(object sender, EventArgs e)
        {
            panel_but_pic_MouseDown(sender, null);
        }

        /// <summary>
        /// The thumbnail blinks: SaveSnapshot() shows it and starts the countdown at step 3; odd steps hide it,
        /// so it ends shown at step 0.
        /// </summary>
        private void animationTimer_Tick(object sender, EventArgs e)
        {
            pictureBox_image.Image = (animationIndex % 2 == 1) ? null : bmp_view;
            if (animationIndex > 0)
            {
                animationIndex--;
                return;
            }
            animationTimer.Stop();
            // Example_GetThumb disposes its bitmap and returns null when it fails; the next
            // snapshot needs a bitmap to draw into.
            if (bmp_view == null)
            {
                bmp_view = new Bitmap(40, 30);
            }
        }

        private void pictureBox_image_Click(object sender, EventArgs e)
        {
            if (File.Exists(saveFilePath_ls))
            {
                OpenFile(saveFilePath_ls);
            }
        }

        private void pictureBox_video_Click(object sender, EventArgs e)
        {
            if (File.Exists(videoFilePath))
            {
                OpenFile(videoFilePath);
            }
        }

        /// <summary>
        /// A double click finishes a line or polygon being drawn, as a right click does; its two
        /// clicks reach MouseDown/MouseUp first, the second one within 5 px and so ignored.
        /// For the other tools DrawEnd only drops a drawing in progress.
        /// </summary>
        private void pictureBox_display_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DrawEnd();
        }

        #region 录像
        /// <summary>
        /// Starts or stops recording the live image into &lt;picture folder&gt;\&lt;timestamp&gt;.avi
        /// (same folder rule as SaveSnapshot()). The frames come through WriteVideoFrame.
        /// </summary>
        private void panel_but_video_Click(object sender, EventArgs e)
        {
            if (is_record)
            {
                StopRecord();
                return;
            }
            if (!is_open)
            {
                return;
            }
            string folder = Directory.Exists(mainData.PicPath) ? mainData.PicPath : exe_path + "\\Picture";
            videoFilePath = folder + "\\" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-ffff") + ".avi";
            videoWriter = new VideoFileWriter();
            videoWriter.Open(videoFilePath, videoWidth, videoHeight, 25);
            recordStartTime = DateTime.Now;
            is_record = true;
            label_video_time.Text = "00:00:00";
            panel_but_video.BackgroundImage = Properties.Resources.video_but;
        }

        /// <summary>
        /// Called with every shown frame (videoWidth x videoHeight, UI thread) while is_record. The
        /// frame is written at its time since the start, so dropped frames do not shorten the video.
        /// </summary>
        private void WriteVideoFrame(Bitmap frame)
        {
            TimeSpan elapsed = DateTime.Now - recordStartTime;
            videoWriter.WriteVideoFrame(frame, elapsed);
            label_video_time.Text = elapsed.ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// Ends the recording (button or FormClosing); the first frame of the file becomes the
        /// pictureBox_video thumbnail.
        /// </summary>
        private void StopRecord()
        {
            is_record = false;
            videoWriter.Close();
            videoWriter.Dispose();
            videoWriter = null;
            panel_but_video.BackgroundImage = Properties.Resources.video;
            Bitmap thumb = GetVideoImg(videoFilePath);
            if (thumb != null)
            {
                // Mono's PictureBox paints nothing (not even its border) for this 24-bit bitmap;
                // a 32-bit copy shows everywhere.
                pictureBox_video.Image = new Bitmap(thumb);
                thumb.Dispose();
            }
        }
        #endregion

        #region 设置
        private void panel_but_sett_MouseEnter(object sender, EventArgs e)
        {
            // No hover picture exists for this button; its background is lit instead.
            panel_but_sett.BackColor = select_text_color;
        }

        private void panel_but_sett_MouseLeave(object sender, EventArgs e)
        {
            panel_but_sett.BackColor = Color.Transparent;
            panel_but_sett.BackgroundImage = Properties.Resources.sett;
        }

        /// <summary>
        /// Settings dialog: a PropertyGrid on a copy of mainData plus the alarm sound folder. OK
        /// applies and saves; Cancel drops the copy.
        /// </summary>
        private void panel_but_sett_Click(object sender, EventArgs e)
        {
            SettingObject edited = new SettingObject();
            CopySetting(mainData, edited);
            using (Form form = new Form())
            {
                form.Text = "Settings";
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(420, 520);
                PropertyGrid propertyGrid = new PropertyGrid();
                propertyGrid.Dock = DockStyle.Fill;
                propertyGrid.SelectedObject = edited;
                Panel bottom = new Panel();
                bottom.Dock = DockStyle.Bottom;
                bottom.Height = 64;
                Label soundLabel = new Label();
                soundLabel.Text = "Sound path";
                soundLabel.SetBounds(8, 10, 80, 20);
                TextBox soundText = new TextBox();
                soundText.Text = m_SoundPath;
                soundText.SetBounds(92, 8, 320, 20);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(256, 34, 75, 24);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(337, 34, 75, 24);
                bottom.Controls.AddRange(new Control[] { soundLabel, soundText, ok, cancel });
                form.Controls.Add(propertyGrid);
                form.Controls.Add(bottom);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ApplySetting(edited, soundText.Text);
                }
            }
        }

        private static void CopySetting(SettingObject from, SettingObject to)
        {
            foreach (PropertyInfo p in typeof(SettingObject).GetProperties())
            {
                if (p.CanRead && p.CanWrite)
                {
                    p.SetValue(to, p.GetValue(from, null), null);
                }
            }
        }

        /// <summary>
        /// Copies the dialog's values into mainData (the same instance stays shared with the
        /// chart), applies what changed and saves the settings.
        /// </summary>
        private void ApplySetting(SettingObject edited, string soundPath)
        {
            SettingObject old = new SettingObject();
            CopySetting(mainData, old);
            CopySetting(edited, mainData);
            m_SoundPath = soundPath;

            // Unit: every temperature text is written with tempUnitStr.
            tempUnitStr = mainData.TempUnit == 1 ? "°C" : "°F";

            // Language
            if (!old.Language1.Equals(mainData.Language1))
            {
                // SetLang re-applies the whole resx; what Load, the modes and the recorder set
                // since then is put back.
                Rectangle modeSelect = panel_mode_select.Bounds;
                string videoTime = label_video_time.Text;
                SetLang(mainData.Language1);
                if (planChartForm != null)
                {
                    planChartForm.PlanSetLang(mainData.Language1);
                }
                panel_mode_select.Bounds = modeSelect;
                label_video_time.Text = videoTime;
                label_version.Text = softwareVersion;
                label_dev_sum.Text = devs_list.Count.ToString();
                if (is_open)
                {
                    label_status.Text = devs_list[0];
                }
                panel_tool_3d.Visible = is_show_3d;
                panel_tool_analysis.Visible = m_fun_model == FUN_MODEL.Ordinary;
                panel_mode_3d.Visible = m_fun_model == FUN_MODEL.heat_3d;
                panel_max_actual_temp.Visible = is_fixed_temp_w;
                panel_min_actual_temp.Visible = is_fixed_temp_w;
                PCBForm_Resize(this, EventArgs.Empty);
                SensorTempStr = resourceManager.GetString("SensorTemp");
            }

            // Fixed range, in raw units as the lut bands use it
            if (old.Fixed_temp_min != mainData.Fixed_temp_min || old.Fixed_temp_max != mainData.Fixed_temp_max)
            {
                UVCManage.DevGetTempToRaw(mainData.Fixed_temp_min, out fixedStartRaw, out fixedEndRaw, mainData.Fixed_temp_max - mainData.Fixed_temp_min);
                fixedLen = fixedEndRaw - fixedStartRaw;
            }
            // A fixed window on screen is rebuilt in the new range and unit.
            if (is_fixed_temp_w)
            {
                Update_fixed_temp(true);
                Update_fixed_temp(false);
            }

            ShowAlarm();

            // 3D display parameters
            if (grid != null)
            {
                grid.UpdateGLPar(mainData.TempWidthType, mainData.Temp_line_start, mainData.Temp_line_end, mainData.SmoothGrade3D);
            }

            mainData.Save(Path.Combine(exe_path, "Setting.xml"));
        }
        #endregion

        #region 教程
        private void panel_but_tutorials_MouseEnter(object sender, EventArgs e)
        {
            panel_but_tutorials.BackgroundImage = Properties.Resources.Tutorials_but;
        }

        private void panel_but_tutorials_MouseLeave(object sender, EventArgs e)
        {
            panel_but_tutorials.BackgroundImage = Properties.Resources.Tutorials;
        }

        /// <summary>
        /// Opens Help\&lt;language&gt;\Tutorial.pdf, like help_Click; a missing file opens nothing.
        /// </summary>
        private void panel_but_tutorials_Click(object sender, EventArgs e)
        {
            string lang = "".Equals(mainData.Language1) ? "zh" : mainData.Language1;
            string pdfPath = exe_path + "\\Help\\" + lang + "\\Tutorial.pdf";
            if (File.Exists(pdfPath))
            {
                OpenFile(pdfPath);
            }
        }
        #endregion
        #endregion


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
            // SaveSnapshot() keeps the full path of the last picture taken for the task. The chart wants
            // the bare name, and only once.
            string jpgName = "";
            if (!string.IsNullOrEmpty(saveFilePathCSV))
            {
                jpgName = Path.GetFileName(saveFilePathCSV);
                saveFilePathCSV = "";
            }
            planChartForm.UpdateTemp(temps, jpgName, mainData.TempUnit);
        }

        /// <summary>
        /// Reads the sample from the current frame. Shapes are measured as SaveSnapshot() does, in sensor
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
                        // Other kinds are not measured (SaveSnapshot() measures none of them either).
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
        /// With IsExceedTempPic, an alarm while recording asks SaveSnapshot() for a picture into the task
        /// folder.
        /// </summary>
        private void PlanAlarm(float[] temps)
        {
            if (planAlertTemps == null)
            {
                return;
            }
            // Task mode 1 compares the max values, any other mode the averages.
            int avgOffset = settData.TaskTempMode == 1 ? 0 : 1;
            bool over = false;
            for (int i = 0; i < 9; i++)
            {
                float value;
                int bit = i;
                if (i < 3)
                {
                    value = temps[3 + i * 2 + avgOffset];
                }
                else if (i < 8)
                {
                    value = temps[i + 6];
                }
                else
                {
                    value = temps[1 + avgOffset];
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
