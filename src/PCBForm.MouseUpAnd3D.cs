/*
 * Handles mouse release on the thermal image display and drives a 3D view of the same data. On
 * release, cursor_code picks the action. A new line, rectangle, ellipse or arrow is finished from
 * m_MouseDownPoint and the release position. Otherwise a move or stretch of the selected shape,
 * label, point or arrow is committed: the screen offset from m_MouseDownPoint to
 * m_MouseDownPoint_move is scaled into raw-data units through imgShowWidth and imgShowHeight,
 * which the SizeChanged handler keeps matched to the image's aspect ratio. The 3D part places a
 * SharpGL camera, builds a grid under two arc-ball effects that mouse drags rotate, and raises or
 * clears a temperature alarm before each 3D refresh.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        /// <summary>
        /// Does nothing while cursor_code is None. When is_draw or is_arrow_draw is set, the
        /// release ends a new drawing. Otherwise it is tested against the selection modes in turn,
        /// and each matching branch returns.
        /// </summary>
        private void pictureBox_display_MouseUp(object sender, MouseEventArgs e)
        {
            if (cursor_code != DRAW_CODE.None)
            {
                // For lines and arrows these hold the endpoints as dragged. For rectangles and
                // ellipses they are reordered so p is the top-left and p2 the bottom-right corner,
                // all in picture-box pixels.
                UVCManage.M_POINT p, p2;
                if (is_draw || is_arrow_draw)
                {
                    // The cursor is restored before any shape is added, including when the drag is
                    // thrown away below.
                    pictureBox_display.Cursor = Cursors.Default;
                    switch (cursor_code)
                    {

                        case DRAW_CODE.lines:
                            p.X = this.m_MouseDownPoint.X;
                            p.Y = this.m_MouseDownPoint.Y;

                            p2.X = e.X;
                            p2.Y = e.Y;

                            // Only horizontal span is tested. A drag under 10 pixels wide counts
                            // as a click and only resets the tool button: down at X=100 and up at
                            // X=105 gives 5 < 10 and no line, even after a long vertical drag. The
                            // break still reaches the reset of cursor_code and is_draw below the
                            // switch.
                            if (Math.Abs(p2.X - p.X) < 10)
                            {

                                // The button to reset here is chosen by M_fun_code alone: 1
                                // restores the analysis line button, and any other value restores
                                // the ordinary one.
                                if (M_fun_code == 1)
                                {
                                    panel_img_line_analysis.BackgroundImage = Properties.Resources.line_analysis;
                                    this.label_line_analysis.ForeColor = Color.White;
                                }
                                else
                                {
                                    panel_img_line.BackgroundImage = Properties.Resources.line_temp;
                                    this.label_line.ForeColor = Color.White;
                                }
                                break;
                            }
                            // Unlike rectangles, the two line endpoints keep the drag order and
                            // are not sorted.
                            draw_shape.points_len = 2;
                            m_shapes_draw[0] = p;
                            m_shapes_draw[1] = p2;
                            this.m_show_point_len = 2;

                            // M_fun_code 1 picks the button by m_fun_model, 0 always picks the
                            // ordinary line button, and any other value picks the analysis one.
                            if (M_fun_code == 1)
                            {
                                if (m_fun_model == FUN_MODEL.Ordinary)
                                {
                                    panel_img_line.BackgroundImage = Properties.Resources.line_temp;
                                    this.label_line.ForeColor = Color.White;
                                }
                                else
                                {
                                    panel_img_line_analysis.BackgroundImage = Properties.Resources.line_analysis;
                                    this.label_line_analysis.ForeColor = Color.White;
                                }
                            }
                            else if (M_fun_code == 0)
                            {
                                panel_img_line.BackgroundImage = Properties.Resources.line_temp;
                                this.label_line.ForeColor = Color.White;
                            }
                            else
                            {
                                panel_img_line_analysis.BackgroundImage = Properties.Resources.line_analysis;
                                this.label_line_analysis.ForeColor = Color.White;
                            }

                            // Only a line that passed the width check reaches AddShape, with both
                            // points in m_shapes_draw.
                            this.AddShape((int)SHAPE_TYPE.M_LINES, m_shapes_draw);
                            break;

                        case DRAW_CODE.Rect:

                            // Sorting the corners makes the rectangle independent of drag
                            // direction. For example, down at (150,80) and up at (100,120) gives
                            // p=(100,80) and p2=(150,120).
                            if (m_MouseDownPoint.X > e.X)
                            {
                                p.X = e.X;
                                p2.X = m_MouseDownPoint.X;
                            }
                            else
                            {
                                p.X = m_MouseDownPoint.X;
                                p2.X = e.X;
                            }

                            if (m_MouseDownPoint.Y > e.Y)
                            {
                                p.Y = e.Y;
                                p2.Y = m_MouseDownPoint.Y;
                            }
                            else
                            {
                                p.Y = m_MouseDownPoint.Y;
                                p2.Y = e.Y;
                            }

                            // Gives the rectangle a minimum size of 20 pixels each way, so a plain
                            // click at (50,50) still yields (50,50)-(70,70).
                            if (p2.X - 20 < p.X)
                            {
                                p2.X = p.X+20;
                            }

                            if (p2.Y - 20 < p.Y)
                            {
                                p2.Y = p.Y+20;
                            }
                            m_shapes_draw[0] = p;
                            m_shapes_draw[1] = p2;
                            this.m_show_point_len = 2;
                            this.AddShape((int)SHAPE_TYPE.M_RECT, m_shapes_draw);
                            // M_fun_code 1 chooses the box button by m_fun_model, and every other
                            // value restores the ordinary box button.
                            if (M_fun_code == 1)
                            {
                                if (m_fun_model == FUN_MODEL.Ordinary)
                                {
                                    panel_img_box.BackgroundImage = Properties.Resources.box_temp;
                                    this.label_box.ForeColor = Color.White;
                                }
                                else
                                {
                                    panel_img_box_analysis.BackgroundImage = Properties.Resources.box_analysis;
                                    this.label_box_analysis.ForeColor = Color.White;
                                }
                            }
                            else
                            {
                                panel_img_box.BackgroundImage = Properties.Resources.box_temp;
                                this.label_box.ForeColor = Color.White;
                            }
                            break;
                        case DRAW_CODE.Arrow:
                            // The image is centred in the picture box, so these are the empty
                            // margins on each side. For example, a box 800 wide showing an image
                            // 640 wide gives spaceX = 80, and a release at X=50 falls outside the
                            // image.
                            int spaceX = (int)((pictureBox_display.Width - imgShowWidth) / 2.0);
                            int spaceY = (int)((pictureBox_display.Height - imgShowHeight) / 2.0);
                            // A release outside the image cancels the arrow: the button and cursor
                            // are reset and no arrow is added.
                            if (e.X < spaceX || e.Y < spaceY || e.X > pictureBox_display.Width - spaceX || e.Y > pictureBox_display.Height - spaceY)
                            {
                                panel_but_label.BackgroundImage = Properties.Resources.arrow;
                                this.select_arrow.is_draw = false;
                                pictureBox_display.Cursor = Cursors.Default;
                                is_arrow_draw = false;
                                break;
                            }
                            // The arrow uses select_arrow's stored points, not e. An end point
                            // still at (0,0) counts as not set, so no arrow is added.
                            if (this.select_arrow.end_point.X != 0 || this.select_arrow.end_point.Y != 0)
                            {
                                this.AddArrow(this.select_arrow.start_point, this.select_arrow.end_point);
                            }
                            panel_but_label.BackgroundImage = Properties.Resources.arrow;
                            this.select_arrow.is_draw = false;
                            is_arrow_draw = false;
                            pictureBox_display.Cursor = Cursors.Default;
                            break;
                        // Ellipses get the same corner sorting as rectangles, but no minimum size
                        // and no button reset.
                        case DRAW_CODE.Elipse:
                            if (m_MouseDownPoint.X > e.X)
                            {
                                p.X = e.X;
                                p2.X = m_MouseDownPoint.X;
                            }
                            else
                            {
                                p.X = m_MouseDownPoint.X;
                                p2.X = e.X;
                            }

                            if (m_MouseDownPoint.Y > e.Y)
                            {
                                p.Y = e.Y;
                                p2.Y = m_MouseDownPoint.Y;
                            }
                            else
                            {
                                p.Y = m_MouseDownPoint.Y;
                                p2.Y = e.Y;
                            }

                            m_shapes_draw[0] = p;
                            m_shapes_draw[1] = p2;
                            this.m_show_point_len = 2;

                            this.AddShape((int)SHAPE_TYPE.M_ELIPSE, m_shapes_draw);
                            break;

                        // Returns without clearing cursor_code or is_draw, so polygon drawing
                        // stays active after this release.
                        case DRAW_CODE.Polygon:
                            return;
                        case DRAW_CODE.Point:
                            break;
                        default:
                            break;
                    }

                    // Reached by every drawing case except Polygon. is_arrow_draw is only cleared
                    // inside the Arrow case.
                    cursor_code = DRAW_CODE.None;
                    is_draw = false;

                    return;
                }
                SHAPE_COM select_shape;
                int shift_x, shift_y, width_limit;
                Point p3;
                // Commits a drag of the selected shape. The earlier branch left cursor_code at
                // SelsectShape.
                if (cursor_code == DRAW_CODE.SelsectShape)//selsect shape, move
                {
                    // A move is committed only if both the move and move-down flags are set.
                    // Otherwise the flags are cleared and the mode falls back to fancyShape with
                    // the shape unchanged.
                    if (!is_move || !is_move_down)
                    {
                        is_move = false;
                        is_move_down = false;
                        cursor_code = DRAW_CODE.fancyShape;
                        return;
                    }
                    is_move = false;
                    is_move_down = false;
                    // m_selected_num is 1-based, so entry 1 lives at index 0.
                    select_shape = arry_shape[m_selected_num - 1];
                    cursor_code = DRAW_CODE.fancyShape;
                    // The pixel delta is multiplied before the integer division to keep precision,
                    // and the result truncates toward zero. With 256 raw columns on a
                    // 640-pixel-wide display, a 50-pixel drag gives 50*256/640 = 20, while a
                    // 2-pixel drag gives 0.
                    shift_x = (m_MouseDownPoint_move.X - m_MouseDownPoint.X) * irMatrixRawDataWidth / imgShowWidth;
                    shift_y = (m_MouseDownPoint_move.Y - m_MouseDownPoint.Y) * irMatrixRawDataHeight / imgShowHeight;
                    if (shift_x == 0 && shift_y == 0)
                    {
                        return;
                    }
                    width_limit = irMatrixRawDataWidth;
                    // Trims the shift so the bounding box stays within columns 0 to width-1. For
                    // example, max_p.X 250 with shift 10 on width 256 gives 260 >= 256, so the
                    // shift becomes 10-(260-255) = 5. Likewise min_p.X 3 with shift -8 becomes -3.
                    if (shift_x > 0 && select_shape.max_p.X + shift_x >= width_limit)
                    {
                        shift_x = shift_x - (select_shape.max_p.X + shift_x - (width_limit - 1));
                    }
                    else if (select_shape.min_p.X + shift_x < 0)
                    {
                        shift_x = shift_x + (0 - (select_shape.min_p.X + shift_x));
                    }

                    // Same trimming for rows against irMatrixRawDataHeight.
                    if (shift_y > 0 && select_shape.max_p.Y + shift_y >= irMatrixRawDataHeight)
                    {
                        shift_y = shift_y - (select_shape.max_p.Y + shift_y - (irMatrixRawDataHeight - 1));
                    }
                    else if (select_shape.min_p.Y + shift_y < 0)
                    {
                        shift_y = shift_y + (0 - (select_shape.min_p.Y + shift_y));
                    }

                    // In Compared mode, irRawDataWidth / 2 is a boundary the shape must not cross.
                    // The allowed side depends on RotateAngle and the roll flags. For 90 and 270
                    // the boundary limits Y, and for 0 and 180 it limits X. For example, angle 0
                    // without isXRoll and irRawDataWidth 512 gives boundary 256, so max_p.X 250
                    // with shift 20 becomes shift 6.
                    if (this.m_fun_model == FUN_MODEL.Compared)
                    {
                            select_shape.shape_is_draw = true;
                        switch (RotateAngle)
                        {
                            case 90:
                                if (this.isYRoll)
                                {
                                    if (select_shape.min_p.Y + shift_y < irRawDataWidth / 2)
                                    {
                                        shift_y = irRawDataWidth / 2 - select_shape.min_p.Y;
                                    }
                                }
                                else
                                {
                                    if (select_shape.max_p.Y + shift_y > irRawDataWidth / 2)
                                    {
                                        shift_y = irRawDataWidth / 2 - select_shape.max_p.Y;
                                    }
                                }
                                break;
                            case 180:
                                if (this.isXRoll)
                                {
                                    if (select_shape.max_p.X + shift_x > irRawDataWidth / 2)
                                    {
                                        shift_x = irRawDataWidth / 2 - select_shape.max_p.X;
                                    }
                                }
                                else
                                {
                                    if (select_shape.min_p.X + shift_x < irRawDataWidth / 2)
                                    {
                                        shift_x = irRawDataWidth / 2 - select_shape.min_p.X;
                                    }
                                }
                                break;
                            case 270:
                                if (this.isYRoll)
                                {
                                    if (select_shape.max_p.Y + shift_y > irRawDataWidth / 2)
                                    {
                                        shift_y = irRawDataWidth / 2 - select_shape.max_p.Y;
                                    }
                                }
                                else
                                {
                                    if (select_shape.min_p.Y + shift_y < irRawDataWidth / 2)
                                    {
                                        shift_y = irRawDataWidth / 2 - select_shape.min_p.Y;
                                    }
                                }
                                break;
                        }
                        

                        // Angle 0 is handled outside the switch. Angles other than 0, 90, 180 and
                        // 270 get no half-boundary limit.
                        if (this.RotateAngle == 0)
                        {
                            if (this.isXRoll)
                            {
                                if (select_shape.min_p.X + shift_x < irRawDataWidth / 2)
                                {
                                    shift_x = irRawDataWidth / 2 - select_shape.min_p.X;
                                }
                            }
                            else
                            {
                                if (select_shape.max_p.X + shift_x > irRawDataWidth / 2)
                                {
                                    shift_x = irRawDataWidth / 2 - select_shape.max_p.X;
                                }
                            }
                        }
                    }
                    else
                    {
                        select_shape.shape_is_draw = false;
                    }

                    // Bounds and every vertex get the same shift, so the shape moves rigidly
                    // without changing size.
                    select_shape.shape_is_calculate = true;
                    select_shape.max_p.X += shift_x;
                    select_shape.max_p.Y += shift_y;

                    select_shape.min_p.X += shift_x;
                    select_shape.min_p.Y += shift_y;

                    for (int i = 0; i < select_shape.points_len; i++)
                    {
                        select_shape.shape_points[i].X += shift_x;
                        select_shape.shape_points[i].Y += shift_y;
                    }

                    // draw_shape mirrors the moved shape for display. Its points are converted
                    // back to display coordinates by rawShapeToShow, while the stored shape stays
                    // in raw units.
                    draw_shape.points_len = select_shape.points_len;
                    draw_shape.max_p = select_shape.max_p;
                    draw_shape.min_p = select_shape.min_p;
                    draw_shape.shape_type = select_shape.shape_type;
                    draw_shape.shape_is_exact = select_shape.shape_is_exact;
                    draw_shape.shape_points = rawShapeToShow(select_shape.shape_points);


                    // After the video shape list is updated, all four kinds of selection are
                    // cancelled, so nothing stays selected after a move.
                    VideoReductionShape(this.arry_shape_video, this.arry_shape, m_selected_num - 1);
                    shapeCancelSelect();
                    labelCancelSelect();
                    PointCancelSelect();
                    ArrowCancelSelect();
                    return;
                }
                // Stretches one handle of the selected shape. Setting cursor_code to fancyShape
                // below ensures no later branch in this method matches.
                if (cursor_code == DRAW_CODE.stretchShape)// selsect shape, strech move
                {
                    if (!is_stretch || !is_stretch_down)
                    {
                        is_stretch = false;
                        is_stretch_down = false;
                        cursor_code = DRAW_CODE.fancyShape;
                        return;

                    }

                    is_stretch = false;
                    is_stretch_down = false;
                    cursor_code = DRAW_CODE.fancyShape;
                    select_shape = arry_shape[m_selected_num - 1];

                    shift_x = (m_MouseDownPoint_move.X - m_MouseDownPoint.X) * irMatrixRawDataWidth / imgShowWidth;
                    shift_y = (m_MouseDownPoint_move.Y - m_MouseDownPoint.Y) * irMatrixRawDataHeight / imgShowHeight;
                    if (shift_x == 0 && shift_y == 0)
                    {
                        return;
                    }

                    // The stretch limit is halved in Compared mode. A whole-shape move instead
                    // keeps the full width and applies the half-boundary rules.
                    width_limit = irMatrixRawDataWidth;
                    if (m_fun_model == FUN_MODEL.Compared)
                    {
                        width_limit = irMatrixRawDataWidth / 2;
                    }
                    // For lines, polygons and any other non-box type, the dragged vertex at
                    // stretch_point_index is kept inside the data area. Rectangles and ellipses
                    // clamp per handle below.
                    if (select_shape.shape_type != (int)SHAPE_TYPE.M_ELIPSE && select_shape.shape_type != (int)SHAPE_TYPE.M_RECT)
                    {
                        p3 = select_shape.shape_points[stretch_point_index];
                        if (shift_x > 0 && p3.X + shift_x >= width_limit)
                        {
                            shift_x = shift_x - (p3.X + shift_x - (width_limit - 1));
                        }
                        else if (p3.X + shift_x < 0)
                        {
                            shift_x = shift_x + (0 - (p3.X + shift_x));
                        }

                        if (shift_y > 0 && p3.Y + shift_y >= irMatrixRawDataHeight)
                        {
                            shift_y = shift_y - (p3.Y + shift_y - (irMatrixRawDataHeight - 1));
                        }
                        else if (p3.Y + shift_y < 0)
                        {
                            shift_y = shift_y + (0 - (p3.Y + shift_y));
                        }
                    }

                    switch (select_shape.shape_type)
                    {
                        case (int)SHAPE_TYPE.M_LINES:
                        case (int)SHAPE_TYPE.M_POLYGON:

                            // Only the dragged vertex moves. The bounds here can only grow, so
                            // pulling a vertex inward leaves min_p and max_p at their old
                            // extremes.
                            select_shape.shape_points[stretch_point_index].X += shift_x;
                            select_shape.shape_points[stretch_point_index].Y += shift_y;

                            if (select_shape.shape_points[stretch_point_index].X > select_shape.max_p.X)
                            {
                                select_shape.max_p.X = select_shape.shape_points[stretch_point_index].X;
                            }
                            if (select_shape.shape_points[stretch_point_index].X < select_shape.min_p.X)
                            {
                                select_shape.min_p.X = select_shape.shape_points[stretch_point_index].X;
                            }
                            if (select_shape.shape_points[stretch_point_index].Y > select_shape.max_p.Y)
                            {
                                select_shape.max_p.Y = select_shape.shape_points[stretch_point_index].Y;
                            }
                            if (select_shape.shape_points[stretch_point_index].Y < select_shape.min_p.Y)
                            {
                                select_shape.min_p.Y = select_shape.shape_points[stretch_point_index].Y;
                            }

                            VideoReductionShape(this.arry_shape_video, this.arry_shape, m_selected_num - 1);
                            return;
                        // Rectangle handles run clockwise from the top-left: 0 top-left, 1 top
                        // edge, 2 top-right, 3 right edge, 4 bottom-right, 5 bottom edge, 6
                        // bottom-left, 7 left edge. shape_points[0] always moves with min_p and
                        // shape_points[1] with max_p.
                        case (int)SHAPE_TYPE.M_RECT:

                            switch (stretch_point_index)
                            {
                                case 0:
                                    p3 = select_shape.min_p;
                                    // Opposite edges are kept at least 5 units apart. For example,
                                    // min_p.X 10 and max_p.X 40 with shift 40 gives 50 >= 35, so
                                    // the shift becomes 25 and min_p.X ends at 35.
                                    if (p3.X + shift_x >= select_shape.max_p.X - 5)
                                    {
                                        shift_x = shift_x - (p3.X + shift_x - (select_shape.max_p.X - 5));
                                    }
                                    else if (p3.X + shift_x < 0)
                                    {
                                        shift_x = shift_x + (0 - (p3.X + shift_x));
                                    }
                                    if (p3.Y + shift_y >= select_shape.max_p.Y - 5)
                                    {
                                        shift_y = shift_y - (p3.Y + shift_y - (select_shape.max_p.Y - 5));
                                    }
                                    else if (p3.Y + shift_y < 0)
                                    {
                                        shift_y = shift_y + (0 - (p3.Y + shift_y));
                                    }

                                    select_shape.shape_points[0].X += shift_x;
                                    select_shape.shape_points[0].Y += shift_y;

                                    select_shape.min_p.X += shift_x;
                                    select_shape.min_p.Y += shift_y;

                                    break;
                                case 1:
                                    p3 = select_shape.min_p;
                                    if (p3.Y + shift_y >= select_shape.max_p.Y - 5)
                                    {
                                        shift_y = shift_y - (p3.Y + shift_y - (select_shape.max_p.Y - 5));
                                    }
                                    else if (p3.Y + shift_y < 0)
                                    {
                                        shift_y = shift_y + (0 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[0].Y += shift_y;
                                    select_shape.min_p.Y += shift_y;
                                    break;
                                case 2:
                                    // The top-right corner is built from max X and min Y, so this
                                    // handle changes max_p.X and min_p.Y together.
                                    p3 = new Point(select_shape.max_p.X, select_shape.min_p.Y);

                                    if (p3.X + shift_x >= width_limit)
                                    {

                                        shift_x = shift_x - (p3.X + shift_x - (width_limit - 1));
                                    }
                                    else if (p3.X + shift_x < select_shape.min_p.X + 5)
                                    {

                                        shift_x = shift_x + (select_shape.min_p.X + 5 - (p3.X + shift_x));
                                    }
                                    if (p3.Y + shift_y >= select_shape.max_p.Y - 5)
                                    {
                                        shift_y = shift_y - (p3.Y + shift_y - (select_shape.max_p.Y - 5));
                                    }
                                    else if (p3.Y + shift_y < 0)
                                    {
                                        shift_y = shift_y + (0 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[1].X += shift_x;
                                    select_shape.shape_points[0].Y += shift_y;

                                    select_shape.max_p.X += shift_x;
                                    select_shape.min_p.Y += shift_y;
                                    break;
                                case 3:
                                    p3 = select_shape.max_p;
                                    if (p3.X + shift_x >= width_limit)
                                    {

                                        shift_x = shift_x - (p3.X + shift_x - (width_limit - 1));
                                    }
                                    else if (p3.X + shift_x < select_shape.min_p.X + 5)
                                    {

                                        shift_x = shift_x + (select_shape.min_p.X + 5 - (p3.X + shift_x));
                                    }
                                    select_shape.shape_points[1].X += shift_x;
                                    select_shape.max_p.X += shift_x;
                                    break;
                                case 4:
                                    p3 = select_shape.max_p;
                                    if (p3.X + shift_x >= width_limit)
                                    {
                                        shift_x = shift_x - (p3.X + shift_x - (width_limit - 1));
                                    }
                                    else if (p3.X + shift_x < select_shape.min_p.X + 5)
                                    {
                                        shift_x = shift_x + (select_shape.min_p.X + 5 - (p3.X + shift_x));
                                    }
                                    // For handles on the bottom edge, the lower limit is HIGHT -
                                    // 1, and the right limit is width_limit - 1.
                                    if (p3.Y + shift_y >= HIGHT)
                                    {
                                        shift_y = shift_y - (p3.Y + shift_y - (HIGHT - 1));
                                    }
                                    else if (p3.Y + shift_y < select_shape.min_p.Y + 5)
                                    {
                                        shift_y = shift_y + (select_shape.min_p.Y + 5 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[1].X += shift_x;
                                    select_shape.shape_points[1].Y += shift_y;
                                    select_shape.max_p.X += shift_x;
                                    select_shape.max_p.Y += shift_y;
                                    break;
                                case 5:
                                    p3 = select_shape.max_p;
                                    if (shift_y > 0 && p3.Y + shift_y >= HIGHT)
                                    {

                                        shift_y = shift_y - (p3.Y + shift_y - (HIGHT - 1));
                                    }
                                    else if (p3.Y + shift_y < select_shape.min_p.Y + 5)
                                    {

                                        shift_y = shift_y + (select_shape.min_p.Y + 5 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[1].Y += shift_y;
                                    select_shape.max_p.Y += shift_y;
                                    break;
                                case 6:
                                    // The bottom-left corner combines min X and max Y, so
                                    // shape_points[0].X and shape_points[1].Y move.
                                    p3 = new Point(select_shape.min_p.X, select_shape.max_p.Y);
                                    if (shift_x > 0 && p3.X + shift_x >= select_shape.max_p.X - 5)
                                    {

                                        shift_x = shift_x - (p3.X + shift_x - (select_shape.max_p.X - 5));
                                    }
                                    else if (p3.X + shift_x < 0)
                                    {

                                        shift_x = shift_x + (0 - (p3.X + shift_x));
                                    }
                                    if (shift_y > 0 && p3.Y + shift_y >= HIGHT)
                                    {

                                        shift_y = shift_y - (p3.Y + shift_y - (HIGHT - 1));
                                    }
                                    else if (p3.Y + shift_y < select_shape.min_p.Y + 5)
                                    {

                                        shift_y = shift_y + (select_shape.min_p.Y + 5 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[0].X += shift_x;
                                    select_shape.shape_points[1].Y += shift_y;

                                    select_shape.min_p.X += shift_x;
                                    select_shape.max_p.Y += shift_y;
                                    break;
                                case 7:
                                    p3 = select_shape.min_p;
                                    if (shift_x > 0 && p3.X + shift_x >= select_shape.max_p.X - 5)
                                    {

                                        shift_x = shift_x - (p3.X + shift_x - (select_shape.max_p.X - 5));
                                    }
                                    else if (p3.X + shift_x < 0)
                                    {

                                        shift_x = shift_x + (0 - (p3.X + shift_x));
                                    }
                                    select_shape.shape_points[0].X += shift_x;
                                    select_shape.min_p.X += shift_x;
                                    break;
                                default:
                                    break;

                            }

                            VideoReductionShape(this.arry_shape_video, this.arry_shape, m_selected_num - 1);
                            return;
                        // The ellipse has four handles: 0 moves the top edge, 1 the right, 2 the
                        // bottom and 3 the left. Only the matching coordinate of min_p or max_p
                        // and its shape point changes.
                        case (int)SHAPE_TYPE.M_ELIPSE:

                            switch (stretch_point_index)
                            {
                                case 0:
                                    p3 = select_shape.min_p;
                                    if (p3.Y + shift_y >= select_shape.max_p.Y - 5)
                                    {
                                        shift_y = shift_y - (p3.Y + shift_y - (select_shape.max_p.Y - 5));
                                    }
                                    else if (p3.Y + shift_y < 0)
                                    {
                                        shift_y = shift_y + (0 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[0].Y += shift_y;
                                    select_shape.min_p.Y += shift_y;
                                    break;
                                case 1:
                                    p3 = select_shape.max_p;
                                    if (shift_x > 0 && p3.X + shift_x >= width_limit)
                                    {

                                        shift_x = shift_x - (p3.X + shift_x - (width_limit - 1));
                                    }
                                    else if (p3.X + shift_x < select_shape.min_p.X + 5)
                                    {

                                        shift_x = shift_x + (select_shape.min_p.X + 5 - (p3.X + shift_x));
                                    }
                                    select_shape.shape_points[1].X += shift_x;
                                    select_shape.max_p.X += shift_x;
                                    break;
                                case 2:
                                    p3 = select_shape.max_p;
                                    if (shift_y > 0 && p3.Y + shift_y >= HIGHT)
                                    {
                                        shift_y = shift_y - (p3.Y + shift_y - (HIGHT - 1));
                                    }
                                    else if (p3.Y + shift_y < select_shape.min_p.Y + 5)
                                    {
                                        shift_y = shift_y + (select_shape.min_p.Y + 5 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[1].Y += shift_y;
                                    select_shape.max_p.Y += shift_y;
                                    break;
                                case 3:
                                    // Handle 3 applies only the X shift to shape_points[0] and
                                    // min_p, and keeps the left edge 5 units from the right one.
                                    p3 = new Point(select_shape.min_p.X, select_shape.max_p.Y);
                                    if (shift_x > 0 && p3.X + shift_x >= select_shape.max_p.X - 5)
                                    {

                                        shift_x = shift_x - (p3.X + shift_x - (select_shape.max_p.X - 5));
                                    }
                                    else if (p3.X + shift_x < 0)
                                    {

                                        shift_x = shift_x + (0 - (p3.X + shift_x));
                                    }
                                    if (shift_y > 0 && p3.Y + shift_y >= select_shape.max_p.Y)
                                    {

                                        shift_y = shift_y - (p3.Y + shift_y - (select_shape.max_p.Y - 5));
                                    }
                                    else if (p3.Y + shift_y < 0)
                                    {

                                        shift_y = shift_y + (0 - (p3.Y + shift_y));
                                    }
                                    select_shape.shape_points[0].X += shift_x;
                                    select_shape.min_p.X += shift_x;
                                    break;
                                default:
                                    break;
                            }
                            // Stretched ellipses are passed on to the video shape list as well.
                            VideoReductionShape(this.arry_shape_video, this.arry_shape, m_selected_num - 1);
                            return;
                        // Other shape types are left untouched. Because cursor_code is already
                        // fancyShape, none of the later branches run.
                        default:
                            break;
                    }
                }

                // Commits a label drag with no flag check. The label position is clamped into the
                // raw image range 0..irRawDataWidth-1 and 0..irRawDataHeight-1, then copied into
                // the 1-based m_fancy_num_label entry.
                if (cursor_code == DRAW_CODE.SelsectLabel)//label move
                {
                    if (this.select_label.point_location.X < 0)
                    {
                        this.select_label.point_location.X = 0;
                    }
                    else if (this.select_label.point_location.X >= this.irRawDataWidth)
                    {
                        this.select_label.point_location.X = this.irRawDataWidth - 1;
                    }

                    if (this.select_label.point_location.Y < 0)
                    {
                        this.select_label.point_location.Y = 0;
                    }
                    else if (this.select_label.point_location.Y >= this.irRawDataHeight)
                    {
                        this.select_label.point_location.Y = this.irRawDataHeight - 1;
                    }

                    arry_lable[this.m_fancy_num_label - 1].point_location = this.select_label.point_location;
                    this.pictureBox_display.Cursor = Cursors.Default;
                    this.cursor_code = DRAW_CODE.None;

                    return;
                }

                if (cursor_code == DRAW_CODE.SelsectPoint)//Point move
                {


                    // Without both point-move flags, only the mode and cursor are reset, and the
                    // stored point keeps its old position.
                    if (!is_move_point || !is_move_point_down)
                    {
                        this.pictureBox_display.Cursor = Cursors.Default;
                        this.cursor_code = DRAW_CODE.None;
                        is_move_point = false;
                        is_move_point_down = false;
                        return;
                    }
                    is_move_point = false;
                    is_move_point_down = false;


                    // Clamps each axis into the raw image. For example, X = -3 becomes 0, and X =
                    // irRawDataWidth becomes irRawDataWidth - 1.
                    if (this.select_point.X < 0 || this.select_point.X > this.irRawDataWidth - 1)
                    {
                        if (this.select_point.X < 0)
                        {
                            this.select_point.X = 0;
                        }
                        else
                        {
                            this.select_point.X = this.irRawDataWidth - 1;
                        }
                    }
                    if (this.select_point.Y < 0 || this.select_point.Y > this.irRawDataHeight - 1)
                    {
                        if (this.select_point.Y < 0)
                        {
                            this.select_point.Y = 0;
                        }
                        else
                        {
                            this.select_point.Y = this.irRawDataHeight - 1;
                        }

                    }

                    // A point marker stores its position in the first element of shape_points of
                    // the 1-based m_fancy_num_point entry.
                    this.arry_point[this.m_fancy_num_point - 1].shape_points[0].X = this.select_point.X;
                    this.arry_point[this.m_fancy_num_point - 1].shape_points[0].Y = this.select_point.Y;

                    this.pictureBox_display.Cursor = Cursors.Default;
                    this.cursor_code = DRAW_CODE.None;
                    return;
                }

                // Commits an arrow drag. While the arrow is adjusted, select_arrow's is_draw is
                // off, and the stored copy is marked drawn again at the end.
                if (cursor_code == DRAW_CODE.SelsectArrow)
                {
                    if (!is_move_arrow || !is_move_arrow_down)
                    {
                        this.pictureBox_display.Cursor = Cursors.Default;
                        this.cursor_code = DRAW_CODE.None;
                        is_move_arrow = false;
                        is_move_arrow_down = false;
                        return;
                    }
                    is_move_arrow = false;
                    is_move_arrow_down = false;

                    this.select_arrow.is_draw = false;
                    // The endpoints' min and max let the whole arrow slide back inside the image
                    // without changing its length or direction.
                    int maxX, minX, maxY, minY;
                    if (this.select_arrow.start_point.X < this.select_arrow.end_point.X)
                    {
                        minX = this.select_arrow.start_point.X;
                        maxX = this.select_arrow.end_point.X;
                    }
                    else
                    {
                        maxX = this.select_arrow.start_point.X;
                        minX = this.select_arrow.end_point.X;
                    }
                    if (this.select_arrow.start_point.Y < this.select_arrow.end_point.Y)
                    {
                        minY = this.select_arrow.start_point.Y;
                        maxY = this.select_arrow.end_point.Y;
                    }
                    else
                    {
                        maxY = this.select_arrow.start_point.Y;
                        minY = this.select_arrow.end_point.Y;
                    }

                    // Both endpoints are translated together. For example, start X -4 and end X 30
                    // gives minX -4, so both gain 4 and become 0 and 34. The upper check allows a
                    // coordinate equal to irRawDataWidth.
                    if (minX < 0)
                    {
                        this.select_arrow.start_point.X -= minX;
                        this.select_arrow.end_point.X -= minX;
                    }
                    else if (maxX > this.irRawDataWidth)
                    {
                        this.select_arrow.start_point.X -= maxX - this.irRawDataWidth;
                        this.select_arrow.end_point.X -= maxX - this.irRawDataWidth;

                    }

                    if (minY < 0)
                    {
                        this.select_arrow.start_point.Y -= minY;
                        this.select_arrow.end_point.Y -= minY;
                    }
                    else if (maxY > this.irRawDataHeight)
                    {
                        this.select_arrow.start_point.Y -= maxY - this.irRawDataHeight;
                        this.select_arrow.end_point.Y -= maxY - this.irRawDataHeight;

                    }


                    // The corrected endpoints are copied into the 1-based m_fancy_num_arrow entry,
                    // which the display uses afterwards.
                    this.arry_arrow[this.m_fancy_num_arrow - 1].start_point = this.select_arrow.start_point;
                    this.arry_arrow[this.m_fancy_num_arrow - 1].end_point = this.select_arrow.end_point;

                    this.arry_arrow[this.m_fancy_num_arrow - 1].is_draw = true;


                    this.pictureBox_display.Cursor = Cursors.Default;
                    this.cursor_code = DRAW_CODE.None;
                    return;
                }

            }


        }

        /// <summary>
        /// Fits the image into the picture box at the raw data's aspect ratio, filling one
        /// dimension fully. A zero-size box returns early and keeps the previous sizes.
        /// </summary>
        private void pictureBox_display_SizeChanged(object sender, EventArgs e)
        {
            if (pictureBox_display.Height == 0 || pictureBox_display.Width == 0)
            {
                return;
            }
            // rate is height over width of the raw matrix. For example, 256x192 gives 0.75.
            float rate = irMatrixRawDataHeight * 1f / irMatrixRawDataWidth;

            // A box taller than the image ratio takes the full width. For example, 800x700 gives
            // 0.875 >= 0.75, so the image is 800x600. A box of 800x500 gives 0.625, so the image
            // is 666x500 after truncation.
            if (pictureBox_display.Height * 1f / pictureBox_display.Width >= rate)
            {
                this.imgShowWidth = pictureBox_display.Width;
                this.imgShowHeight = (int)(pictureBox_display.Width * rate);
            }
            else
            {
                this.imgShowWidth = (int)(pictureBox_display.Height / rate);
                this.imgShowHeight = pictureBox_display.Height;
            }
        }

        /// <summary>
        /// Adds the Location of c and each ancestor, but not the top-level control, since the loop
        /// stops where Parent is null. The form's own Location is then added. For example, c at
        /// (10,20) inside a panel at (5,5) gives (15,25) plus the form position.
        /// </summary>
        private Point LocationOnClient(Control c)
        {
            Point location = new Point(0, 0);
            for (; c.Parent != null; c = c.Parent)
            {
                location.Offset(c.Location);
            }
            Point point = this.Location;
            return new Point(location.X + point.X, location.Y + point.Y);
        }

        /// <summary>
        /// Unlike the overload above, the do-while also adds the top-level control's Location and
        /// no form position is added separately. Each offset is scaled and rounded up: with scaleX
        /// 1.5, X 11 contributes 17.
        /// </summary>
        private Point LocationOnClient(Control c, float scaleX, float scaleY)
        {
            Point location = new Point(0, 0);
            do
            {
                location.Offset(new Point((int)Math.Ceiling(c.Location.X * scaleX), (int)Math.Ceiling(c.Location.Y * scaleY)));
                c = c.Parent;
            } while (c != null);

            return location;
        }

        #region 3d
        /// <summary>
        /// Rebuilds the 3D scene whenever the OpenGL context is ready. The camera must be set
        /// before InitElements, because the arc-ball effects copy its position, target and up
        /// vector at creation.
        /// </summary>
        private void sceneControl_3d_OpenGLInitialized(object sender, EventArgs e)
        {
            var scene = sceneControl_3d.Scene;
            scene.SceneContainer.Children.Clear();
            scene.RenderBoundingVolumes = false;


            // GetCamera uses an as cast, so it yields null if the scene's current camera is not a
            // LookAtCamera, and the property sets below would then throw.
            var camera = GetCamera(); // define camera    
            camera.Near = 0.01f;
            camera.Far = 10000;
            camera.Position = new SharpGL.SceneGraph.Vertex(0, 200, -200);
            camera.Target = new SharpGL.SceneGraph.Vertex(0, 0, 0);
            camera.UpVector = new SharpGL.SceneGraph.Vertex(0, 0, -10);


            InitElements(scene);
        }

        private void sceneControl_3d_MouseWheel(object sender, MouseEventArgs e)
        {
            // One standard wheel notch (Delta 120) changes the scale by 0.12. Scrolling forward
            // shrinks the scale and scrolling back enlarges it. A notch that would take the scale
            // to zero or below is ignored.
            if (objectArcBallEffect.ArcBall.Scale - e.Delta * 0.001f > 0)
            {
                objectArcBallEffect.ArcBall.Scale -= e.Delta * 0.001f;
            }

        }


        /// <summary>
        /// Both arc balls receive identical bounds and start points, so the grid and the axis
        /// folder rotate together. Mouse coordinates are integer-divided by 5 first, so X 523 is
        /// passed as 104.
        /// </summary>
        private void sceneControl_3d_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownFlag = true;

            objectArcBallEffect.ArcBall.SetBounds(sceneControl_3d.Width, sceneControl_3d.Height);
            objectArcBallEffect.ArcBall.MouseDown(e.X / 5, e.Y / 5);

            axisArcBallEffect.ArcBall.SetBounds(sceneControl_3d.Width, sceneControl_3d.Height);
            axisArcBallEffect.ArcBall.MouseDown(e.X / 5, e.Y / 5);

        }


        /// <summary>
        /// Rotation follows the mouse only between a button press and its release in this control.
        /// </summary>
        private void sceneControl_3d_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDownFlag)
            {
                objectArcBallEffect.ArcBall.MouseMove(e.X / 5, e.Y / 5);
                axisArcBallEffect.ArcBall.MouseMove(e.X / 5, e.Y / 5);
            }
        }

        private void sceneControl_3d_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownFlag = false;
        }


        private void sceneControl_3d_KeyDown(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// Creates two folders under the scene container, each with its own arc-ball effect built
        /// from the current camera. Only the "Root" folder receives the grid. Both effect fields
        /// are replaced each time the scene is initialized.
        /// </summary>
        private void InitElements(SharpGL.SceneGraph.Scene scene)
        {
            var rootElement = new SharpGL.SceneGraph.Primitives.Folder()
            {
                Name = "Root"
            };
            var camera = GetCamera();

            scene.SceneContainer.AddChild(rootElement);

            objectArcBallEffect = new SharpGL.SceneGraph.Effects.ArcBallEffect(camera.Position.X, camera.Position.Y, camera.Position.Z, camera.Target.X, camera.Target.Y, camera.Target.Z, camera.UpVector.X, camera.UpVector.Y, camera.UpVector.Z);

            rootElement.AddEffect(objectArcBallEffect);

            var axisRootElement = new SharpGL.SceneGraph.Primitives.Folder()
            {
                Name = "axis root"
            };

            scene.SceneContainer.AddChild(axisRootElement);
            axisArcBallEffect = new SharpGL.SceneGraph.Effects.ArcBallEffect(camera.Position.X, camera.Position.Y, camera.Position.Z, camera.Target.X, camera.Target.Y, camera.Target.Z, camera.UpVector.X, camera.UpVector.Y, camera.UpVector.Z);

            axisRootElement.AddEffect(axisArcBallEffect);

            InitGridElement(1.5f, 3f, 0f, 3f, 4f, rootElement);


        }

        private SharpGL.SceneGraph.Cameras.LookAtCamera GetCamera()
        {
            return sceneControl_3d.Scene.CurrentCamera as SharpGL.SceneGraph.Cameras.LookAtCamera;
        }

        /// <summary>
        /// Adds a "Grid" folder under parent holding a new GridElement built from fixed dimensions
        /// and the shared raws and bgr_pixels buffers. The element is stored in grid for later
        /// updates.
        /// </summary>
        private void InitGridElement(float x, float y, float z, float width, float length, SharpGL.SceneGraph.Core.SceneElement parent)
        {

            var folder = new SharpGL.SceneGraph.Primitives.Folder() { Name = "Grid" };
            parent.AddChild(folder);

            grid = new SharpGLWinformsApplication1.GridElement(256, 192, raws, bgr_pixels);
            grid.UpdateGLPar(0, 0, 0, 3);
            folder.AddChild(grid);

        }


        /// <summary>
        /// The alarm needs high-temperature warning enabled and a frame maximum strictly above the
        /// threshold. With a threshold of 60, a maximum of exactly 60 does not alarm.
        /// </summary>
        private void UpdateGL3D()
        {
            if (mainData.GbHighWarn && m_tempPoint.maxTemp > mainData.GfHighWarnTemp)
            {

                is_alarm = true;
            }
            else
            {
                is_alarm = false;

            }

            // frame_index counts consecutive alarm frames and returns to 0 as soon as a frame is
            // not in alarm.
            if (is_alarm)
            {
                MakeWarnings();
                frame_index++;
            }
            else
            {

                TryCancelWarning();
                frame_index = 0;
            }

            // The alarm state is settled before the overload redraws the grid from raws and this
            // frame's maximum and minimum temperatures.
            UpdateGL3D(this.raws, m_tempPoint.maxTemp, m_tempPoint.minTemp);

        }


        #endregion
    }
}
