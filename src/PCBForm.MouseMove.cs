/*
 * Handles mouse movement over the display picture box and branches on the current cursor mode.
 * Drawing modes write the cursor into the in-progress shape in image-relative coordinates, found
 * by subtracting half the margin around the centered image. Move and stretch modes take the
 * cursor's offset from m_MouseDownPoint and apply it to the shape as stored at mouse-down. Label,
 * point and arrow drags adjust that offset for flips and rotation, then convert back with
 * ShowToBit. Hover-only modes just call M_isContain with the raw control location.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        private void pictureBox_display_MouseMove(object sender, MouseEventArgs e)
        {
            switch (cursor_code)
            {
                case DRAW_CODE.Point:
                    break;
                case DRAW_CODE.Line:
                    break;
                case DRAW_CODE.lines:
                    // Skips the update while no drawing is in progress, or when the previous
                    // stored point equals the raw control location.
                    if (!is_draw || draw_shape.shape_points[(m_show_point_len - 1)].Equals(e.Location))
                        return;
                    // The live cursor goes into slot m_show_point_len, one past the committed
                    // points, shifted by half the horizontal margin: with a box width of 800 and
                    // imgShowWidth of 640 the shift is 80, so mouse X 100 becomes 20.
                    draw_shape.shape_points[m_show_point_len].X = e.X - ((pictureBox_display.Width - imgShowWidth) >> 1);
                    draw_shape.shape_points[m_show_point_len].Y = e.Y - ((pictureBox_display.Height - imgShowHeight) >> 1);
                    // Counting the live slot makes the preview include the segment that follows
                    // the cursor.
                    draw_shape.points_len = m_show_point_len + 1;
                    break;
                case DRAW_CODE.Rect:
                    if (!is_draw)
                        return;
                    // The cursor goes into slot m_show_point_len, and slot 0 is rebuilt from the
                    // mouse-down position on every move. The swaps below can therefore overwrite
                    // slot 0 without losing the anchor.
                    draw_shape.shape_points[m_show_point_len].X = e.X - ((pictureBox_display.Width - imgShowWidth) >> 1);
                    draw_shape.shape_points[m_show_point_len].Y = e.Y - ((pictureBox_display.Height - imgShowHeight) >> 1);
                    Point anchor = new Point(m_MouseDownPoint.X - ((pictureBox_display.Width - imgShowWidth) >> 1), m_MouseDownPoint.Y - ((pictureBox_display.Height - imgShowHeight) >> 1));

                    draw_shape.shape_points[0].X = anchor.X;
                    draw_shape.shape_points[0].Y = anchor.Y;
                    int change_pot = 0;
                    // Orders slots 0 and 1 so slot 0 holds the smaller X and Y. An anchor of
                    // (50,40) with (10,60) in slot 1 becomes (10,40) and (50,60).
                    if (draw_shape.shape_points[0].X > draw_shape.shape_points[1].X)
                    {
                        change_pot = draw_shape.shape_points[0].X;
                        draw_shape.shape_points[0].X = draw_shape.shape_points[1].X;
                        draw_shape.shape_points[1].X = change_pot;
                    }
                    if (draw_shape.shape_points[0].Y > draw_shape.shape_points[1].Y)
                    {
                        change_pot = draw_shape.shape_points[0].Y;
                        draw_shape.shape_points[0].Y = draw_shape.shape_points[1].Y;
                        draw_shape.shape_points[1].Y = change_pot;
                    }
    

                    draw_shape.points_len = m_show_point_len + 1;

                    break;
                case DRAW_CODE.Elipse:
                    if (!is_draw)
                        return;
                    // An ellipse only updates its live slot, and its corners are not reordered the
                    // way the rectangle's are.
                    draw_shape.shape_points[m_show_point_len].X = e.X - ((pictureBox_display.Width - imgShowWidth) >> 1);
                    draw_shape.shape_points[m_show_point_len].Y = e.Y - ((pictureBox_display.Height - imgShowHeight) >> 1);


                    draw_shape.points_len = m_show_point_len + 1;

                    break;
                case DRAW_CODE.Polygon:
                    
                    // The m_show_point_len == 0 check keeps the previous-point lookup from reading
                    // index -1 before the first vertex exists.
                    if (!is_draw || m_show_point_len == 0 || draw_shape.shape_points[(m_show_point_len - 1)].Equals(e.Location))
                        return;
                    draw_shape.shape_points[m_show_point_len].X = e.X - ((pictureBox_display.Width - imgShowWidth) >> 1);
                    draw_shape.shape_points[m_show_point_len].Y = e.Y - ((pictureBox_display.Height - imgShowHeight) >> 1);

                    draw_shape.points_len = m_show_point_len + 1;

                    break;
                case DRAW_CODE.Label:
                    break;
                case DRAW_CODE.Arrow:
                    // Only the end point follows the cursor. Setting is_draw shows the arrow
                    // preview as soon as the pointer moves.
                    if(!is_arrow_draw)
                        return;
                    select_arrow.end_point = new Point(e.X - ((pictureBox_display.Width - imgShowWidth) >> 1), e.Y - ((pictureBox_display.Height - imgShowHeight) >> 1));
                    select_arrow.is_draw=true;
                    break;
                case DRAW_CODE.None:
                    // A true result from M_isContain hides the temperature readout, so it does not
                    // cover whatever the pointer is over.
                    if (M_isContain(e.Location))
                        is_show_point_temp = false;
                    else
                        is_show_point_temp = true;
                    // Nothing more happens unless point temperature is enabled and the readout is
                    // visible.
                    if (!mainData.IsPointTemp  || !is_show_point_temp)
                        break;
                    
                    Point point_mouse = e.Location;
                    //更新坐标位置
                    if (irMatrixRawDataHeight > irMatrixRawDataWidth)
                    {
                        // The readout sits 10 pixels right of and below the cursor, in
                        // image-relative coordinates.
                        point_temp_location.X = point_mouse.X + 10 - (int)((pictureBox_display.Width - imgShowWidth) / 2.0);
                        point_temp_location.Y = point_mouse.Y + 10 - (int)((pictureBox_display.Height - imgShowHeight) / 2.0);
                            
                    }
                    else
                    {
                        point_temp_location.X = point_mouse.X + 10 - (int)((pictureBox_display.Width - imgShowWidth) / 2.0);
                        point_temp_location.Y = point_mouse.Y + 10 - (int)((pictureBox_display.Height - imgShowHeight) / 2.0);

                             
                    }

                    // ShowToBit's result is clamped into the raw matrix. With irMatrixRawDataWidth
                    // 160, an X of 170 becomes 159, and -3 becomes 0, so a cursor in the margin
                    // reads the nearest edge pixel.
                    point_raw_location = ShowToBit(point_mouse);
                    if (point_raw_location.X < 0)
                        point_raw_location.X = 0;
                    if (point_raw_location.X > irMatrixRawDataWidth - 1)
                        point_raw_location.X = irMatrixRawDataWidth - 1;
                    if (point_raw_location.Y < 0)
                        point_raw_location.Y = 0;
                    if (point_raw_location.Y > irMatrixRawDataHeight - 1)
                        point_raw_location.Y = irMatrixRawDataHeight - 1;


                    break;
                case DRAW_CODE.SelsectShape:
                    
                    // Dragging only happens while is_move_down is set. Without it, moving over the
                    // image does nothing in this mode.
                    if (!is_move_down)
                        break;
                    m_MouseDownPoint_move = e.Location;
                    is_move = true;

                    // Selection numbers are 1-based, hence the -1.
                    // The offset is applied to the stored shape as it was at mouse-down, not to
                    // the previous frame, so deltas never accumulate.
                    Point[] p_origin = rawShapeToShow(arry_shape[m_selected_num - 1].shape_points);
                    // Left and top of the centered image inside the picture box, used as the lower
                    // bounds when clamping the drag.
                    int start_showx = (pictureBox_display.Width - imgShowWidth) >> 1;
                    int start_showy = (pictureBox_display.Height - imgShowHeight) >> 1;

                    int move_x = e.X - m_MouseDownPoint.X;
                    int move_y = e.Y - m_MouseDownPoint.Y;
                    // The shape's extreme corners in display space bound the drag so no vertex
                    // leaves the image.
                    Point show_max = rawMPointToPic(draw_shape.max_p);
                    Point show_min = rawMPointToPic(draw_shape.min_p);


                    // With imgShowWidth 640, start_showx 80, show_max.X 700 and move_x 30, the sum
                    // 730 exceeds 720, so move_x becomes 19 and the right edge lands at 719.
                    // Because of the else-if, only one side per axis is corrected.
                    if ((show_max.X + move_x) > (imgShowWidth + start_showx))
                    {
                        move_x = imgShowWidth + start_showx - show_max.X - 1;
                    }
                    else if ((show_min.X + move_x) < start_showx)
                    {
                        // Moving left from show_min.X 100 by -30 would reach 70, past 80, so
                        // move_x becomes -19 and the left edge stops at 81.
                        move_x = start_showx - show_min.X + 1;
                    }
                    if ((show_max.Y + move_y) > (imgShowHeight + start_showy))
                    {
                        move_y = imgShowHeight + start_showy - show_max.Y - 1;
                    }
                    else if ((show_min.Y + move_y) < start_showy)
                    {
                        move_y = start_showy - show_min.Y + 1;
                    }


                    // The preview in draw_shape receives the mouse-down shape plus the clamped
                    // offset for each of its points_len points.
                    for (int i = 0; i < draw_shape.points_len; i++)
                    {
                        draw_shape.shape_points[i].X = p_origin[i].X + move_x;
                        draw_shape.shape_points[i].Y = p_origin[i].Y + move_y;
                    }
                    break;
                
                case DRAW_CODE.fancyShape:
                    is_show_point_temp = false;
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.deleteShape:
                    
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.stretchShape:
                    // Until the button is held on a handle, this mode only runs the hover test.
                    if (!is_stretch_down)
                    {
                        M_isContain(e.Location);
                        break;
                    }
                    m_MouseDownPoint_move = e.Location;
                    is_stretch = true;
                    int img_left = (pictureBox_display.Width - imgShowWidth) >> 1;
                    int img_top = (pictureBox_display.Height - imgShowHeight) >> 1;

                    // A cursor outside the image ends the update early, so the preview keeps its
                    // last in-bounds position rather than stretching past the edge.
                    if (e.X < img_left || e.X > imgShowWidth + img_left || e.Y < img_top || e.Y > imgShowHeight + img_top)
                        break;
                    int move_xx = e.X - m_MouseDownPoint.X;
                    int move_yy = e.Y - m_MouseDownPoint.Y;

                    
                    // Like the move case, the stretch starts each time from the stored shape, so
                    // the offset is measured from mouse-down and never compounds.
                    SHAPE_COM stretched_shape = arry_shape[m_selected_num - 1];
                    Point[] p_show = rawShapeToShow(stretched_shape.shape_points);
                    switch (stretched_shape.shape_type)
                    {
                        // Lines and polygons move only the grabbed vertex.
                        case (int)SHAPE_TYPE.M_LINES:
                            p_show[stretch_point_index].X += move_xx;
                            p_show[stretch_point_index].Y += move_yy;
                            break;
                        case (int)SHAPE_TYPE.M_RECT:
                            // The eight rectangle handles act on the two stored corners. Even
                            // indices change one X and one Y: 0 uses p_show[0], 4 uses p_show[1],
                            // and 2 and 6 mix the two. Odd indices change a single coordinate, so
                            // they move one edge.
                            switch (stretch_point_index)
                            {
                                case 0:
                                    p_show[0].X += move_xx;
                                    p_show[0].Y += move_yy;
                                    break;
                                case 1:
                                    p_show[0].Y += move_yy;
                                    break;
                                case 2:
                                    p_show[1].X += move_xx;
                                    p_show[0].Y += move_yy;
                                    break;
                                case 3:
                                    p_show[1].X += move_xx;
                                    break;
                                case 4:
                                    p_show[1].X += move_xx;
                                    p_show[1].Y += move_yy;
                                    break;
                                case 5:
                                    p_show[1].Y += move_yy;
                                    break;
                                case 6:
                                    p_show[0].X += move_xx;
                                    p_show[1].Y += move_yy;
                                    break;
                                case 7:
                                    p_show[0].X += move_xx;
                                    break;
                            }
                            break;
                        case (int)SHAPE_TYPE.M_ELIPSE:
                            // The four ellipse handles each move one side of the bounding box held
                            // in points 0 and 1.
                            switch (stretch_point_index)
                            {
                                case 0:
                                    p_show[0].Y += move_yy;
                                    break;
                                case 1:
                                    p_show[1].X += move_xx;
                                    break;
                                case 2:
                                    p_show[1].Y += move_yy;
                                    break;
                                case 3:
                                    p_show[0].X += move_xx;
                                    break;
                            }
                            break;

                        case (int)SHAPE_TYPE.M_POLYGON:
                            p_show[stretch_point_index].X += move_xx;
                            p_show[stretch_point_index].Y += move_yy;
                            break;
                    }

                    // Copies the edited display-space points into the preview. Only the first
                    // points_len are copied, so the stored shape and draw_shape must hold the same
                    // number of points.
                    for (int i = 0; i < draw_shape.points_len; i++)
                    {
                        draw_shape.shape_points[i] = p_show[i];
                    }


                    break;
                case DRAW_CODE.SelsectLabel:
                    // The screen offset is mapped back into the unrotated, unflipped image so the
                    // label follows the pointer whatever the view orientation.
                    int move_x3 = e.X - m_MouseDownPoint.X;
                    int move_y3 = e.Y - m_MouseDownPoint.Y;
                    // The flips are undone before the rotation swap. Reversing the order would
                    // give a different mapping when both a flip and a rotation are active.
                    if (isYRoll)
                    {
                        move_y3 = -move_y3;
                    }
                    if (isXRoll == true)
                    {
                        move_x3 = -move_x3;
                    }
                    switch (RotateAngle)
                    {
                        // At 90 degrees an offset of (5,2) becomes (2,-5). At 270 the same offset
                        // becomes (-2,5).
                        case 90:
                            int wait_replace3 = move_x3;
                            move_x3 = move_y3;
                            move_y3 = -wait_replace3;
                            break;
                        case 180:
                            move_x3 = -move_x3;
                            move_y3 = -move_y3;
                            break;
                        case 270:
                            int wait_replace33 = move_y3;
                            move_y3 = move_x3;
                            move_x3 = -wait_replace33;
                            break;
                    }
                    // The label's stored location, selected by its 1-based number, is moved into
                    // display space and shifted by the offset. ShowToBit then turns it back into
                    // raw coordinates for select_label.
                    Point origin3 = rawMPointToPic(arry_lable[m_fancy_num_label - 1].point_location);
                    origin3 = ShowToBit(new Point(origin3.X + move_x3, origin3.Y + move_y3));
                    select_label.point_location = origin3;
                    break;
                case DRAW_CODE.SelsectPoint:
                    // Hovering without the button down only tests which element is under the
                    // pointer.
                    if (!is_move_point_down)
                    {
                        M_isContain(e.Location);
                        break;
                    }
                    // is_move_point records that a drag actually happened, which is separate from
                    // the button merely being pressed.
                    is_move_point = true;
                    int move_x4 = e.X - m_MouseDownPoint.X;
                    int move_y4 = e.Y - m_MouseDownPoint.Y;
                    // Uses the same flip-then-rotate mapping as the label case, so the point moves
                    // with the pointer in any view orientation.
                    if (isYRoll)
                    {
                        move_y4 = -move_y4;
                    }
                    if (isXRoll == true)
                    {
                        move_x4 = -move_x4;
                    }
                    switch (RotateAngle)
                    {
                        case 90:
                            int wait_replace4 = move_x4;
                            move_x4 = move_y4;
                            move_y4 = -wait_replace4;
                            break;
                        case 180:
                            move_x4 = -move_x4;
                            move_y4 = -move_y4;
                            break;
                        case 270:
                            int wait_replace44 = move_y4;
                            move_y4 = move_x4;
                            move_x4 = -wait_replace44;
                            break;
                    }
                    // Starts from the first vertex of the stored point at mouse-down and writes
                    // the raw result into select_point.
                    Point origin4 = rawMPointToPic(arry_point[m_fancy_num_point - 1].shape_points[0]);

                    origin4 = ShowToBit(new Point(origin4.X + move_x4, origin4.Y + move_y4));
                   
                    select_point.X = (origin4.X);
                    select_point.Y = (origin4.Y);

                    break;
                case DRAW_CODE.SelsectArrow:
                    if (!is_move_arrow_down)
                    {
                        M_isContain(e.Location);
                        break;
                    }
                    // is_move_arrow marks that the arrow has actually been dragged, not just
                    // pressed.
                    is_move_arrow = true;
                    int move_x5 = e.X - m_MouseDownPoint.X;
                    int move_y5 = e.Y - m_MouseDownPoint.Y;
                    if (isYRoll)
                    {
                        move_y5 = -move_y5;
                    }
                    if (isXRoll == true)
                    {
                        move_x5 = -move_x5;
                    }
                    switch (RotateAngle)
                    {
                        case 90:
                            int wait_replace5 = move_x5;
                            move_x5 = move_y5;
                            move_y5 = -wait_replace5;
                            break;
                        case 180:
                            move_x5 = -move_x5;
                            move_y5 = -move_y5;
                            break;
                        case 270:
                            int wait_replace55 = move_y5;
                            move_y5 = move_x5;
                            move_x5 = -wait_replace55;
                            break;
                    }
                    // Both ends get the same corrected offset, so the arrow moves without changing
                    // its length or direction.
                    Point origin_start5 = rawMPointToPic(arry_arrow[m_fancy_num_arrow - 1].start_point);
                    origin_start5 = ShowToBit(new Point(origin_start5.X + move_x5, origin_start5.Y + move_y5));
                    Point origin_end5 = rawMPointToPic(arry_arrow[m_fancy_num_arrow - 1].end_point);
                    origin_end5 = ShowToBit(new Point(origin_end5.X + move_x5, origin_end5.Y + move_y5));
                    // The stored arrow is hidden during the drag, so only the select_arrow preview
                    // is drawn.
                    arry_arrow[m_fancy_num_arrow - 1].is_draw = false;
                    select_arrow.start_point = origin_start5;
                    select_arrow.end_point = origin_end5;
                    select_arrow.is_draw = true;

                    break;
                case DRAW_CODE.fancyLabel:
                    // In the highlight and delete modes for labels, points and arrows, moving only
                    // runs the hover test. Its result is not used here.
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.deleteLabel:
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.fancyPoint:
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.deletePoint:
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.fancyArrow:
                    M_isContain(e.Location);
                    break;
                case DRAW_CODE.deleteArrow:
                    M_isContain(e.Location);
                    break;
                default:
                    break;
            }
        }
    }
}
