/*
 * Draws the stored shapes on a GDI+ surface, adds arrows, shapes and text labels to the form's
 * fixed-size arrays, and places outlined text. Shapes are kept in raw-matrix coordinates (0 to
 * irMatrixRawDataWidth-1 by 0 to irMatrixRawDataHeight-1); AddShape scales screen or image points
 * into that range, and DrawShapeAll maps them back through rawShapeToShow when is_raw_point is
 * set. Each array pairs a *_len count with a *_total capacity, and new items go in at index *_len
 * before the count grows. Shape slots and per-kind group numbers come from the bit masks
 * shape_flag, l_flag, r_flag and p_flag. These methods share and change the form's selection state
 * and the m_shapes_show buffer.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        #region 图形相关
        /// <summary>
        /// Clears the arrow selection and resets m_fancy_num_arrow to 0, but only when an arrow is
        /// selected; otherwise both fields keep their values.
        /// </summary>
        private void ArrowCancelSelect()
        {
            if (is_select_arrow == true)
            {
                is_select_arrow = false;
                m_fancy_num_arrow = 0;
            }
        }
        #region 画图形函数
        /// <summary>
        /// Draws one stored shape by shape_type: 1 is a polyline, 2 a rectangle, 3 an ellipse and 4
        /// a polygon; other types draw nothing. is_select adds handles and a delete box, and
        /// is_raw_point sends the points through rawShapeToShow first; pen draws the outline under
        /// its black line. The result is left in m_shapes_show.
        /// </summary>
        private void DrawShapeAll(SHAPE_COM shape, Graphics graphics, bool is_select, bool is_raw_point, Pen pen)
        {
            // Smoothing affects the lines, rectangles, ellipses and polygons drawn below. The
            // later InterpolationMode assignment is the one left on the Graphics.
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

            // Each case first picks its points: raw-matrix points go through rawShapeToShow, and
            // display points are used as stored. m_shapes_show then holds the last shape drawn,
            // for code that reads it afterwards.
            switch (shape.shape_type)
            {
                case (int)SHAPE_TYPE.M_RECT:
                    // The points are picked before the points_len check, so m_shapes_show is
                    // updated even when the rectangle is too short to draw.
                    if (is_raw_point == true)
                    {
                        m_shapes_show = rawShapeToShow(shape.shape_points);
                    }
                    else
                    {
                        m_shapes_show = shape.shape_points;
                    }
                    // A rectangle uses only points 0 and 1 as opposite corners; fewer than two
                    // points draws nothing.
                    if (shape.points_len >= 2)
                    {
                        // The handles assume point 0 is the top-left corner and point 1 the
                        // bottom-right: the corner brackets at point 0 run right and down, those
                        // at point 1 run left and up.
                        if (is_select == true)
                        {
                            // These two lines form an L bracket at the top-left corner, each arm
                            // reaching 3 pixels outside the corner and 10 pixels along the edge.
                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X - 3,
                                   m_shapes_show[0].Y + 10, m_shapes_show[0].X - 3, m_shapes_show[0].Y - 4);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X - 3,
                                m_shapes_show[0].Y - 4, m_shapes_show[0].X + 10, m_shapes_show[0].Y - 4);

                            // The top-edge handle is a pair of 10-pixel strokes centred on the
                            // edge's midpoint. ">> 1" halves the width: for X from 100 to 160 the
                            // midpoint is 130 and the strokes run from 125 to 135.
                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[0].Y - 3, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[0].Y - 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[0].Y + 2, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[0].Y + 2);

                            // Upper-right bracket, then the right-edge midpoint pair, then the
                            // lower-right bracket. They use point 1's X with point 0's Y for the
                            // top and point 1's Y for the bottom.
                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X - 10, m_shapes_show[0].Y - 3,
                                m_shapes_show[1].X + 3, m_shapes_show[0].Y - 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X + 3, m_shapes_show[0].Y - 3,
                                m_shapes_show[1].X + 3, m_shapes_show[0].Y + 10);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X + 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[1].X + 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X - 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[1].X - 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X + 3, m_shapes_show[1].Y - 10,
                                m_shapes_show[1].X + 3, m_shapes_show[1].Y + 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X + 3, m_shapes_show[1].Y + 3,
                                m_shapes_show[1].X - 10, m_shapes_show[1].Y + 3);

                            // Bottom-edge midpoint pair, lower-left bracket and left-edge midpoint
                            // pair, built in the same way as the upper ones.
                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[1].Y - 2, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[1].Y - 2);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[1].Y + 3, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[1].Y + 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + 10, m_shapes_show[1].Y + 3,
                                m_shapes_show[0].X - 3, m_shapes_show[1].Y + 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X - 3, m_shapes_show[1].Y + 3,
                                m_shapes_show[0].X - 3, m_shapes_show[1].Y - 10);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[0].X + 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X - 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[0].X - 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            // Delete box: a 15-by-15 square just right of the top-right corner, at
                            // (point1.X+5, point0.Y-5). Each part is drawn with the white pen and
                            // then the delete pen over the same path.
                            graphics.DrawRectangle(penSolidWhite, m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5, 15, 15);
                            graphics.DrawRectangle(penSolidBlack_delete, m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5, 15, 15);

                            // The two diagonals of the delete box make an X, so the click area is
                            // the square from (X+5, Y-5) to (X+20, Y+10).
                            graphics.DrawLine(penSolidWhite, m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5, m_shapes_show[1].X + 5 + 15, m_shapes_show[0].Y - 5 + 15);
                            graphics.DrawLine(penSolidBlack_delete, m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5, m_shapes_show[1].X + 5 + 15, m_shapes_show[0].Y - 5 + 15);

                            graphics.DrawLine(penSolidWhite, m_shapes_show[1].X + 5 + 15, m_shapes_show[0].Y - 5, m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5 + 15);
                            graphics.DrawLine(penSolidBlack_delete, m_shapes_show[1].X + 5 + 15, m_shapes_show[0].Y - 5, m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5 + 15);
                        }
                        else if (shape.shape_fun_code == (int)SHAPE_FUN_CODE.LABEL && is_raw_point == true)
                        {
                            // An unselected label-type rectangle on raw points gets "R" plus its
                            // group number, 18 pixels below the place where the delete box would
                            // be.
                            M_DarwString(graphics, tempTextFont,
                                new Point(m_shapes_show[1].X + 5, m_shapes_show[0].Y - 5 + 18),
                                "R" + shape.type_group_index, Brushes.Black, Brushes.White);
                        }

                        // In Leakage mode with exact censoring on, only the shape equal to
                        // draw_shape keeps its outline; every other rectangle skips it. Handles
                        // and labels above are drawn either way.
                        if (!(is_exact_censor && m_fun_model == FUN_MODEL.Leakage && !draw_shape.Equals(shape)))
                        {
                            // Width and height are the corner differences, so point 1 must lie
                            // right of and below point 0 for a normal box. The colour pen goes
                            // down first and the black pen is drawn over the same path.
                            graphics.DrawRectangle(pen, m_shapes_show[0].X, m_shapes_show[0].Y, m_shapes_show[1].X - m_shapes_show[0].X, m_shapes_show[1].Y - m_shapes_show[0].Y);
                            graphics.DrawRectangle(penSolidBlack, m_shapes_show[0].X, m_shapes_show[0].Y, m_shapes_show[1].X - m_shapes_show[0].X, m_shapes_show[1].Y - m_shapes_show[0].Y);
                        }
                    }
                    break;

                case (int)SHAPE_TYPE.M_ELIPSE:
                    if (is_raw_point == true)
                    {
                        m_shapes_show = rawShapeToShow(shape.shape_points);
                    }
                    else
                    {
                        m_shapes_show = shape.shape_points;
                    }
                    // An ellipse is set by the same two corners as a rectangle. It has only the
                    // eight edge-midpoint strokes, no corner brackets and no delete box.
                    if (shape.points_len >= 2)
                    {
                        if (is_select == true)
                        {
                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[0].Y - 3, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[0].Y - 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[0].Y + 2, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[0].Y + 2);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X + 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[1].X + 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[1].X - 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[1].X - 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[1].Y - 2, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[1].Y - 2);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) - 5,
                                m_shapes_show[1].Y + 3, m_shapes_show[0].X + ((m_shapes_show[1].X - m_shapes_show[0].X) >> 1) + 5, m_shapes_show[1].Y + 3);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X + 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[0].X + 2, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);

                            graphics.DrawLine(pen_Stretch, m_shapes_show[0].X - 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) - 5,
                                m_shapes_show[0].X - 3, m_shapes_show[0].Y + ((m_shapes_show[1].Y - m_shapes_show[0].Y) >> 1) + 5);
                        }
                        // The ellipse fills the bounding box from point 0 to point 1, drawn first
                        // with the caller's pen and then with the black pen.
                        graphics.DrawEllipse(pen, m_shapes_show[0].X, m_shapes_show[0].Y, m_shapes_show[1].X - m_shapes_show[0].X, m_shapes_show[1].Y - m_shapes_show[0].Y);
                        graphics.DrawEllipse(penSolidBlack, m_shapes_show[0].X, m_shapes_show[0].Y, m_shapes_show[1].X - m_shapes_show[0].X, m_shapes_show[1].Y - m_shapes_show[0].Y);
                    }
                    break;

                case (int)SHAPE_TYPE.M_LINES:
                    // A polyline needs at least two points. Unlike the other cases, the points are
                    // picked only after this check passes.
                    if (shape.points_len >= 2)
                    {
                        if (is_raw_point == true)
                        {
                            m_shapes_show = rawShapeToShow(shape.shape_points);
                        }
                        else
                        {
                            m_shapes_show = shape.shape_points;
                        }
                        if (is_select == true)
                        {
                            // Every vertex gets a 10-by-10 handle square centred on it.
                            for (int i = 0; i < shape.points_len; i++)
                            {
                                graphics.DrawRectangle(pen_Stretch, m_shapes_show[i].X - 5,
                                    m_shapes_show[i].Y - 5, 10, 10);
                            }
                            // The delete box position comes from the last segment (the
                            // second-to-last and last points) through calculationPosition with
                            // arguments 5 and 8. It is then used as the centre of a 15-by-15 box.
                            Point del_pi = calculationPosition(m_shapes_show[shape.points_len - 2],
                                m_shapes_show[shape.points_len - 1], 5, 8);

                            graphics.DrawRectangle(penSolidWhite, del_pi.X - 7, del_pi.Y - 7, 15, 15);
                            graphics.DrawRectangle(penSolidBlack_delete, del_pi.X - 7, del_pi.Y - 7, 15, 15);

                            graphics.DrawLine(penSolidWhite, del_pi.X - 7, del_pi.Y - 7, del_pi.X + 7, del_pi.Y + 7);
                            graphics.DrawLine(penSolidBlack_delete, del_pi.X - 7, del_pi.Y - 7, del_pi.X + 7, del_pi.Y + 7);

                            graphics.DrawLine(penSolidWhite, del_pi.X + 7, del_pi.Y - 7, del_pi.X - 7, del_pi.Y + 7);
                            graphics.DrawLine(penSolidBlack_delete, del_pi.X + 7, del_pi.Y - 7, del_pi.X - 7, del_pi.Y + 7);
                        }
                        else if (shape.shape_fun_code == (int)SHAPE_FUN_CODE.LABEL && is_raw_point == true)
                        {
                            // Label-type polyline: "L" plus the group number, beside point 1, 5
                            // pixels right and 5 down.
                            M_DarwString(graphics, tempTextFont,
                                new Point(m_shapes_show[1].X + 5, m_shapes_show[1].Y - 5 + 10),
                                "L" + shape.type_group_index, Brushes.Black, Brushes.White);
                        }
                        else if (shape.shape_fun_code == 2 && is_raw_point == true)
                        {
                            // Function code 2 gets the same "L" tag, placed 18 pixels lower than
                            // the label-type tag, plus "A" and "E" end marks.
                            M_DarwString(graphics, tempTextFont,
                                new Point(m_shapes_show[1].X + 5, m_shapes_show[1].Y - 5 + 18),
                                "L" + shape.type_group_index, Brushes.Black, Brushes.White);

                            // Only points 0 and 1 are compared: the one further left gets "A" 5
                            // pixels to its left, and the other gets "E" 5 pixels to its right.
                            // With X 40 and 90, "A" is at X 35 beside point 0 and "E" at X 95
                            // beside point 1.
                            if (m_shapes_show[0].X < m_shapes_show[1].X)
                            {
                                M_DarwString(graphics, tempTextFont,
                                   new Point(m_shapes_show[0].X - 5, m_shapes_show[0].Y),
                                   "A", Brushes.Black, Brushes.White);

                                M_DarwString(graphics, tempTextFont,
                                   new Point(m_shapes_show[1].X + 5, m_shapes_show[1].Y),
                                   "E", Brushes.Black, Brushes.White);
                            }
                            else
                            {
                                M_DarwString(graphics, tempTextFont,
                                   new Point(m_shapes_show[1].X - 5, m_shapes_show[1].Y),
                                   "A", Brushes.Black, Brushes.White);

                                M_DarwString(graphics, tempTextFont,
                                   new Point(m_shapes_show[0].X + 5, m_shapes_show[0].Y),
                                   "E", Brushes.Black, Brushes.White);
                            }
                        }
                        // Only the first points_len entries are copied, because the point array
                        // can be longer than the count (see the first AddShape overload).
                        // DrawLines then gets exactly the used points.
                        Point[] new_point = new Point[shape.points_len];
                        for (int i = 0; i < shape.points_len; i++)
                        {
                            new_point[i].X = m_shapes_show[i].X; new_point[i].Y = m_shapes_show[i].Y;
                        }
                        // Open polyline: the last point is not joined back to the first.
                        graphics.DrawLines(pen, new_point);
                        graphics.DrawLines(penSolidBlack, new_point);
                    }
                    break;

                case (int)SHAPE_TYPE.M_POLYGON:
                    // A polygon still being built, with fewer than three points, is drawn as an
                    // open line if it has two points. It draws nothing with zero or one point, and
                    // gets no handles or label.
                    if (shape.points_len < 3)
                    {
                        if (shape.points_len > 1)
                        {
                            if (is_raw_point == true)
                            {
                                m_shapes_show = rawShapeToShow(shape.shape_points);
                            }
                            else
                            {
                                m_shapes_show = shape.shape_points;
                            }
                            Point[] new_point = new Point[shape.points_len];
                            for (int i = 0; i < shape.points_len; i++)
                            {
                                new_point[i].X = m_shapes_show[i].X; new_point[i].Y = m_shapes_show[i].Y;
                            }
                            graphics.DrawLines(pen, new_point);
                            graphics.DrawLines(penSolidBlack, new_point);
                        }
                    }
                    else
                    {
                        // Three or more points make a closed polygon.
                        if (is_raw_point == true)
                        {
                            m_shapes_show = rawShapeToShow(shape.shape_points);
                        }
                        else
                        {
                            m_shapes_show = shape.shape_points;
                        }
                        // The delete box position is computed whether or not the shape is
                        // selected, because the unselected label below is placed there too.
                        Point del_pi = calculationPosition(m_shapes_show[shape.points_len - 2],
                                m_shapes_show[shape.points_len - 1], 5, 8);
                        if (is_select == true)
                        {
                            for (int i = 0; i < shape.points_len; i++)
                            {
                                graphics.DrawRectangle(pen_Stretch, m_shapes_show[i].X - 5,
                                    m_shapes_show[i].Y - 5, 10, 10);
                            }
                            graphics.DrawRectangle(penSolidWhite, del_pi.X - 7, del_pi.Y - 7, 15, 15);
                            graphics.DrawRectangle(penSolidBlack_delete, del_pi.X - 7, del_pi.Y - 7, 15, 15);

                            graphics.DrawLine(penSolidWhite, del_pi.X - 7, del_pi.Y - 7, del_pi.X + 7, del_pi.Y + 7);
                            graphics.DrawLine(penSolidBlack_delete, del_pi.X - 7, del_pi.Y - 7, del_pi.X + 7, del_pi.Y + 7);

                            graphics.DrawLine(penSolidWhite, del_pi.X + 7, del_pi.Y - 7, del_pi.X - 7, del_pi.Y + 7);
                            graphics.DrawLine(penSolidBlack_delete, del_pi.X + 7, del_pi.Y - 7, del_pi.X - 7, del_pi.Y + 7);
                        }
                        else if (shape.shape_fun_code == (int)SHAPE_FUN_CODE.LABEL && is_raw_point == true)
                        {
                            // Label-type polygon: "P" plus the group number, drawn at the top-left
                            // corner of the delete box position.
                            M_DarwString(graphics, tempTextFont,
                                new Point(del_pi.X - 7, del_pi.Y - 7),
                                "P" + shape.type_group_index, Brushes.Black, Brushes.White);
                        }

                        // As for polylines, only the first points_len points are passed to GDI+.
                        Point[] new_point = new Point[shape.points_len];
                        for (int i = 0; i < shape.points_len; i++)
                        {
                            new_point[i].X = m_shapes_show[i].X; new_point[i].Y = m_shapes_show[i].Y;
                        }
                        // DrawPolygon closes the outline from the last point back to the first.
                        graphics.DrawPolygon(pen, new_point);
                        graphics.DrawPolygon(penSolidBlack, new_point);
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 添加删除函数
        /// <summary>
        /// Returns where a text block of the given size should start so it stays inside the
        /// imgShowWidth by imgShowHeight area. The block goes down-right of point by space; if it
        /// would overflow the right edge it moves to the left side, and if it would overflow the
        /// bottom it moves above. The overflow tests add a fixed 12, while the placement uses
        /// space.
        /// </summary>
        private Point M_DarwStringPoint(SizeF size, int space, Point point)
        {
            Point point_;
            point_ = new Point(0, 0);

            // Both edges overflow, so the block goes up and left of the point. For example, with
            // width 640, X 600 and text width 50: 600+12+50 = 662 > 640, so X becomes
            // 600-space-50.
            if (point.X + 12 + size.Width > imgShowWidth && point.Y + space + size.Height > imgShowHeight)
            {
                point_ = new Point(point.X - space - (int)(size.Width), point.Y - space - (int)(size.Height));
            }
            else if (point.X + 12 + size.Width > imgShowWidth)
            {
                // Only the right edge overflows: the block goes to the left, still below the
                // point.
                point_ = new Point(point.X - space - (int)(size.Width), point.Y + space);
            }
            else if (point.Y + 12 + size.Height > imgShowHeight)
            {
                // Only the bottom overflows: the block goes above, still to the right.
                point_ = new Point(point.X + space, point.Y - space - (int)(size.Height));
            }
            else
            {
                point_ = new Point(point.X + space, point.Y + space);
            }

            return point_;
        }

        /// <summary>
        /// Draws outlined text: the text is drawn four times in bru_outer, one pixel left, right,
        /// up and down of point, and then once in bru_fill at point itself. Point is a struct
        /// parameter, so the caller's value is not moved.
        /// </summary>
        private void M_DarwString(Graphics g, Font font, Point point, string text, Brush bru_outer, Brush bru_fill)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;  
            // Offsets trace from (x,y): (-1,0) gives x-1; (+2,0) gives x+1; (-1,-1) gives (x,
            // y-1); (0,+2) gives (x, y+1).
            point.Offset(-1, 0);
            g.DrawString(text, font, bru_outer, point);

            point.Offset(2, 0);
            g.DrawString(text, font, bru_outer, point);

            point.Offset(-1, -1);
            g.DrawString(text, font, bru_outer, point);

            point.Offset(0, 2);
            g.DrawString(text, font, bru_outer, point);

            point.Offset(0, -1);
            // The last offset returns to (x,y), so the fill sits centred inside the four-sided
            // halo.
            g.DrawString(text, font, bru_fill, point);
        }

        /// <summary>
        /// Appends a white, visible arrow. The endpoints go through rawToBit and then RevertPoints
        /// before they are stored.
        /// </summary>
        private void AddArrow(Point start_pi, Point end_pi)
        {
            // When the arrow array is full, the arrow is dropped with no error.
            if (arry_arrow_len >= arry_arrow_total)
            {
                return;
            }
            Point[] pis = new Point[2];
            start_pi = rawToBit(start_pi);
            end_pi = rawToBit(end_pi);
            pis[0] = start_pi;
            pis[1] = end_pi;
            // RevertPoints gets both points together, with count 2; its result, not the converted
            // input, is what gets stored.
            Point[] now_pis = RevertPoints(pis, 2);

            ARROW_COM tempArrow = new ARROW_COM();
            tempArrow.start_point = now_pis[0];
            tempArrow.end_point = now_pis[1];
            tempArrow.arrow_color = Color.White;
            tempArrow.is_draw = true;
            // The new arrow is written at the current count, and only then is the count raised.
            arry_arrow[arry_arrow_len] = tempArrow;
            arry_arrow_len++;
        }

        /// <summary>
        /// Builds a shape from screen points in two copies. The scaled copy goes into arry_shape;
        /// the copy in arry_shape_video has matching metadata and a blank point array. The method
        /// also takes a free slot flag and group number and may open the comparison form. Nothing
        /// is added when the shape array is already full.
        /// </summary>
        private void AddShape(int s_type, UVCManage.M_POINT[] screen_points)
        {
            if (arry_shape_len > arry_shape_total - 1)
            {
                return;
            }
            int x, y;
            SHAPE_COM tempShape = new SHAPE_COM(), videoShape = new SHAPE_COM();
            Point[] new_points = new Point[screen_points.Length], video_points = new Point[screen_points.Length];
            int maxX = 0, maxY = 0, minX = 0, minY = 0, index;
            Point max_p, min_p;
            int flag_index;
            // Only the first m_show_point_len entries are read, so that count must not exceed
            // screen_points.Length. Any slots of new_points past it stay at (0,0).
            for (int i = 0; i < m_show_point_len; i++)
            {
                // Screen to raw: subtract the centring margin around the shown image, then scale
                // by raw/shown size. With box width 800, imgShowWidth 640 and raw width 160,
                // screen X 480 becomes (480-80)*0.25 = 100.
                x = (int)((screen_points[i].X - (pictureBox_display.Width - imgShowWidth) / 2f) * (((float)irMatrixRawDataWidth) / imgShowWidth));
                y = (int)((screen_points[i].Y - (pictureBox_display.Height - imgShowHeight) / 2f) * (((float)irMatrixRawDataHeight) / imgShowHeight));
                // Clamp to 0 through size-1, so clicks in the margin or beyond the image land on
                // the border pixel instead of outside the matrix.
                if (x < 0)
                {
                    x = 0;
                }
                if (x > irMatrixRawDataWidth - 1)
                {
                    x = irMatrixRawDataWidth - 1;
                }
                if (y < 0)
                {
                    y = 0;
                }
                if (y > irMatrixRawDataHeight - 1)
                {
                    y = irMatrixRawDataHeight - 1;
                }
                // The first point seeds the bounding box, and later points widen it. max_p and
                // min_p are the box corners in raw coordinates.
                if (i == 0)
                {
                    maxX = x; minX = x; maxY = y; minY = y;
                }
                else
                {
                    if (x < minX)
                    {
                        minX = x;
                    }
                    if (x > maxX)
                    {
                        maxX = x;
                    }
                    if (y < minY)
                    {
                        minY = y;
                    }
                    if (y > maxY)
                    {
                        maxY = y;
                    }
                }
                new_points[i].X = x; new_points[i].Y = y;
            }
            max_p = new Point(maxX, maxY); min_p = new Point(minX, minY);
            // Slot flag: the lowest clear bit among bits 0 to arry_shape_len is set, and its
            // 1-based position becomes shape_flag. If all are set, flag_index stays 1 and no bit
            // changes.
            flag_index = 1;
            for (int i = 0; i < arry_shape_len + 1; i++)
            {
                if (MyTool.getIntegerSomeBit(shape_flag, i) == 0)
                {
                    flag_index = i + 1;
                    shape_flag = MyTool.setIntegerSomeBit(i, shape_flag, true);
                    break;
                }
            }
            tempShape.shape_flag = flag_index;
            videoShape.shape_flag = flag_index;

            //(参考比对)标志位
            int chart_flag = -1;

            //同种类型组索引
            index = 0;
            // The group number counts each kind on its own: rectangles use r_flag, polygons
            // p_flag, and single lines and polylines share l_flag. Any other type gets 0 and takes
            // no bit.
            switch (s_type)
            {
                case (int)SHAPE_TYPE.M_LINE:
                case (int)SHAPE_TYPE.M_LINES:
                    // The lowest clear bit of l_flag below arry_shape_total is set. For example,
                    // with bits 0 and 1 taken, bit 2 is set and the line becomes L3.
                    for (int i = 0; i < arry_shape_total; i++)
                    {
                        if (MyTool.getIntegerSomeBit(l_flag, i) == 0)
                        {
                            index = i + 1;
                            l_flag = MyTool.setIntegerSomeBit(i, l_flag, true);
                            break;
                        }
                    }
                    break;
                case (int)SHAPE_TYPE.M_RECT:
                    for (int i = 0; i < arry_shape_total; i++)
                    {
                        if (MyTool.getIntegerSomeBit(r_flag, i) == 0)
                        {
                            index = i + 1;
                            r_flag = MyTool.setIntegerSomeBit(i, r_flag, true);
                            break;
                        }
                    }
                    break;
                case (int)SHAPE_TYPE.M_POLYGON:
                    for (int i = 0; i < arry_shape_total; i++)
                    {
                        if (MyTool.getIntegerSomeBit(p_flag, i) == 0)
                        {
                            index = i + 1;
                            p_flag = MyTool.setIntegerSomeBit(i, p_flag, true);
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }

            
            // shape_index is the 1-based position in arry_shape. It is separate from shape_flag,
            // which is reused when bits are cleared.
            tempShape.shape_index = arry_shape_len + 1;
            tempShape.shape_type = s_type;
            tempShape.shape_points = new_points;
            tempShape.shape_is_draw = true;
            tempShape.shape_is_calculate = true;
            tempShape.points_len = m_show_point_len;
            tempShape.max_p = max_p;
            tempShape.min_p = min_p;
            // The exact-censor setting and the function code in effect now are stored with the
            // shape, so DrawShapeAll later picks its tags and outlines from these saved values.
            tempShape.shape_is_exact = is_exact_censor;
            tempShape.shape_fun_code = M_fun_code;
            tempShape.shape_chart_flag = chart_flag;
            tempShape.type_group_index = index;

            videoShape.shape_index = arry_shape_len + 1;
            videoShape.shape_type = s_type;
            // videoShape copies the metadata but gets its own blank array of the same length, not
            // a reference to new_points. Writing one point set therefore never changes the other.
            videoShape.shape_points = video_points;
            videoShape.shape_is_draw = true;
            videoShape.shape_is_calculate = true;
            videoShape.points_len = m_show_point_len;
            videoShape.shape_fun_code = M_fun_code;
            videoShape.max_p = max_p;
            videoShape.min_p = min_p;
            videoShape.shape_is_exact = is_exact_censor;
            videoShape.type_group_index = index;

            // The video copy is stored before the main shape. Both are at the same index,
            // arry_shape_len.
            arry_shape_video[arry_shape_len] = videoShape;

            // In Compared mode with function code 1, the form opens with argument 2. In Leakage or
            // Ordinary mode with any code of 1 or more, it opens with argument 1. The modes
            // exclude each other, so at most one call runs.
            if (m_fun_model == FUN_MODEL.Compared && M_fun_code == 1)
            {
                ShowComparedForm(tempShape.shape_flag, 2, tempShape.shape_type, tempShape.type_group_index, M_fun_code);
            }
            if (M_fun_code >= 1)
            {
                if (m_fun_model == FUN_MODEL.Leakage || m_fun_model == FUN_MODEL.Ordinary)
                {
                    ShowComparedForm(tempShape.shape_flag, 1, tempShape.shape_type, tempShape.type_group_index, M_fun_code);
                }
            }
            
            // The new shape is placed at arry_shape_len before VideoReductionShape runs, and the
            // count rises only afterwards. The call therefore gets the new entry's index, and the
            // count does not yet include it.
            arry_shape[arry_shape_len] = tempShape;
            VideoReductionShape(arry_shape_video, arry_shape, arry_shape_len);
            arry_shape_len++;
        }

        /// <summary>
        /// Same as the overload above, but takes an explicit count and image-relative points. Here
        /// video_points is exactly len long.
        /// </summary>
        private void AddShape(int s_type, Point[] pts, int len)
        {
            // Same capacity rule: with arry_shape_len at arry_shape_total, the shape is dropped.
            if (arry_shape_len > arry_shape_total - 1)
            {
                return;
            }
            int x, y;
            SHAPE_COM tempShape = new SHAPE_COM(), videoShape = new SHAPE_COM();
            Point[] new_points = new Point[len], video_points = new Point[len];
            int maxX = 0, maxY = 0, minX = 0, minY = 0, index;
            Point max_p, min_p;
            int flag_index;
            for (int i = 0; i < len; i++)
            {
                // These points are already relative to the shown image, so no margin is
                // subtracted: only the scaling applies. X 320 with imgShowWidth 640 and raw width
                // 160 gives 80.
                x = (int)(pts[i].X * (((float)irMatrixRawDataWidth) / imgShowWidth));
                y = (int)(pts[i].Y * (((float)irMatrixRawDataHeight) / imgShowHeight));
                if (x < 0)
                {
                    x = 0;
                }
                // Points outside the image are clamped to the raw border, as in the other
                // overload.
                if (x > irMatrixRawDataWidth - 1)
                {
                    x = irMatrixRawDataWidth - 1;
                }
                if (y < 0)
                {
                    y = 0;
                }
                if (y > irMatrixRawDataHeight - 1)
                {
                    y = irMatrixRawDataHeight - 1;
                }
                if (i == 0)
                {
                    maxX = x; minX = x; maxY = y; minY = y;
                }
                else
                {
                    if (x < minX)
                    {
                        minX = x;
                    }
                    if (x > maxX)
                    {
                        maxX = x;
                    }
                    if (y < minY)
                    {
                        minY = y;
                    }
                    if (y > maxY)
                    {
                        maxY = y;
                    }
                }
                new_points[i].X = x; new_points[i].Y = y;
            }
            max_p = new Point(maxX, maxY); min_p = new Point(minX, minY);

            // Slot flags and group numbers are taken the same way as in the screen-point overload.
            flag_index = 1;
            for (int i = 0; i < arry_shape_len + 1; i++)
            {
                if (MyTool.getIntegerSomeBit(shape_flag, i) == 0)
                {
                    flag_index = i + 1;
                    shape_flag = MyTool.setIntegerSomeBit(i, shape_flag, true);
                    break;
                }
            }
            tempShape.shape_flag = flag_index;
            videoShape.shape_flag = flag_index;

            int chart_flag = -1;

            //同种类型组索引
            index = 0;
            switch (s_type)
            {
                case (int)SHAPE_TYPE.M_LINE:
                case (int)SHAPE_TYPE.M_LINES:
                    for (int i = 0; i < arry_shape_total; i++)
                    {
                        if (MyTool.getIntegerSomeBit(l_flag, i) == 0)
                        {
                            index = i + 1;
                            l_flag = MyTool.setIntegerSomeBit(i, l_flag, true);
                            break;
                        }
                    }
                    break;
                case (int)SHAPE_TYPE.M_RECT:
                    for (int i = 0; i < arry_shape_total; i++)
                    {
                        if (MyTool.getIntegerSomeBit(r_flag, i) == 0)
                        {
                            index = i + 1;
                            r_flag = MyTool.setIntegerSomeBit(i, r_flag, true);
                            break;
                        }
                    }
                    break;
                case (int)SHAPE_TYPE.M_POLYGON:
                    for (int i = 0; i < arry_shape_total; i++)
                    {
                        if (MyTool.getIntegerSomeBit(p_flag, i) == 0)
                        {
                            index = i + 1;
                            p_flag = MyTool.setIntegerSomeBit(i, p_flag, true);
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }


            tempShape.shape_index = arry_shape_len + 1;
            tempShape.shape_type = s_type;
            tempShape.shape_points = new_points;
            tempShape.shape_is_draw = true;
            tempShape.shape_is_calculate = true;
            tempShape.points_len = len;
            tempShape.max_p = max_p;
            tempShape.min_p = min_p;
            tempShape.shape_is_exact = is_exact_censor;
            tempShape.shape_fun_code = M_fun_code;
            tempShape.shape_chart_flag = chart_flag;
            tempShape.type_group_index = index;

            videoShape.shape_index = arry_shape_len + 1;
            videoShape.shape_type = s_type;
            videoShape.shape_points = video_points;
            videoShape.shape_is_draw = true;
            videoShape.shape_is_calculate = true;
            videoShape.points_len = len;
            videoShape.max_p = max_p;
            videoShape.min_p = min_p;
            videoShape.shape_is_exact = is_exact_censor;
            videoShape.type_group_index = index;
            // The video copy is stored first, at the same index as the main shape.
            arry_shape_video[arry_shape_len] = videoShape;

            // The comparison form opens by the same mode and code rules, with s_type passed
            // directly.
            if (m_fun_model == FUN_MODEL.Compared && M_fun_code == 1)
            {
                ShowComparedForm(tempShape.shape_flag, 2, s_type, tempShape.type_group_index, M_fun_code);
            }
            if (M_fun_code >= 1)
            {
                if (m_fun_model == FUN_MODEL.Leakage || m_fun_model == FUN_MODEL.Ordinary)
                {
                    ShowComparedForm(tempShape.shape_flag, 1, s_type, tempShape.type_group_index, M_fun_code);
                }
            }

            // Store, then VideoReductionShape, then the count rises, in the same order and for the
            // same reason as above.
            arry_shape[arry_shape_len] = tempShape;
            VideoReductionShape(arry_shape_video, arry_shape, arry_shape_len);
            arry_shape_len++;
        }

        /// <summary>
        /// label_num &gt; 0 is the 1-based number of an existing label: empty editor text deletes
        /// it, and other text updates it. Zero or less adds a new label at the editor's location.
        /// </summary>
        private void AddLable(int label_num)
        {
            int i;
            if (label_num > 0)
            {
                // Empty text deletes the label. With a single label the count just drops to 0;
                // otherwise later entries shift down one place to fill the gap.
                if (pureLabelEdit1.text == "")
                {
                    if (arry_lable_len == 1)
                    {
                        arry_lable_len = 0;
                    }
                    else
                    {
                        // Entries label_num through len-1 move to one index lower. Deleting label
                        // 2 of 4 copies [2] to [1] and [3] to [2], and the count becomes 3.
                        for (i = label_num; i < arry_lable_len; i++)
                        {
                            arry_lable[i - 1] = arry_lable[i];
                        }
                        arry_lable_len--;
                        m_fancy_num_label = 0;
                    }
                    is_select_lable = false;
                    pictureBox_display.Cursor = Cursors.Default;
                }
                else
                {
                    // Font, text and colour are copied from the editor, and the size is measured
                    // again so the stored width and height match the new text.
                    arry_lable[label_num - 1].label_font = pureLabelEdit1.font;
                    arry_lable[label_num - 1].label_str = pureLabelEdit1.text;
                    arry_lable[label_num - 1].label_color = pureLabelEdit1.color;
                    Graphics g = this.CreateGraphics();
                    SizeF size = g.MeasureString(arry_lable[label_num - 1].label_str, arry_lable[label_num - 1].label_font);
                    // Adding 1 to the measured float size before truncating keeps the stored size
                    // from being smaller than the measured one.
                    arry_lable[label_num - 1].label_width = (int)(size.Width + 1);
                    arry_lable[label_num - 1].label_hight = (int)(size.Height + 1);
                    g.Dispose();
                }
                // After an edit or a delete, every selection is cleared: shapes, labels, points
                // and arrows.
                shapeCancelSelect();
                labelCancelSelect();
                PointCancelSelect();
                ArrowCancelSelect();
            }
            else
            {
                // The check uses arry_lable_total - 1, so the array takes one label less than its
                // length before new labels are dropped.
                if (arry_lable_len >= arry_lable_total - 1)
                {
                    return;
                }
                LABEL_COM tempLabel = new LABEL_COM();
                tempLabel.is_draw = true;
                // The editor location is in display coordinates; ShowToBit converts it to the
                // stored position.
                tempLabel.point_location = ShowToBit(pureLabelEdit1.label_location);
                tempLabel.label_font = pureLabelEdit1.font;
                tempLabel.label_str = pureLabelEdit1.text;
                tempLabel.label_color = pureLabelEdit1.color;
                // The text is measured on a temporary form Graphics, which is disposed right
                // after.
                Graphics g = this.CreateGraphics();
                SizeF size = g.MeasureString(tempLabel.label_str, tempLabel.label_font);
                g.Dispose();
                tempLabel.label_width = (int)(size.Width + 1);
                tempLabel.label_hight = (int)(size.Height + 1);
                arry_lable[arry_lable_len] = tempLabel;
                arry_lable_len++;

                // A Y flip (code 5) takes precedence over an X flip (code 4), and only one is
                // applied. Codes and sizes go to MyMatrixVary.RotatePoint as given.
                if (isYRoll == true)
                {
                    tempLabel.point_location = MyMatrixVary.RotatePoint(tempLabel.point_location, irMatrixRawDataWidth, irMatrixRawDataHeight, 5);
                }
                else if (isXRoll == true)
                {
                    tempLabel.point_location = MyMatrixVary.RotatePoint(tempLabel.point_location, irMatrixRawDataWidth, irMatrixRawDataHeight, 4);
                }

                // For 90 and 270 degrees the raw height and width are passed swapped, unlike for
                // 180. Any other angle leaves the location unchanged.
                switch (RotateAngle)
                {
                    case 90:
                        tempLabel.point_location = MyMatrixVary.RotatePoint(tempLabel.point_location, irMatrixRawDataHeight, irMatrixRawDataWidth, 3);
                        break;
                    case 180:
                        tempLabel.point_location = MyMatrixVary.RotatePoint(tempLabel.point_location, irMatrixRawDataWidth, irMatrixRawDataHeight, 2);
                        break;
                    case 270:
                        tempLabel.point_location = MyMatrixVary.RotatePoint(tempLabel.point_location, irMatrixRawDataHeight, irMatrixRawDataWidth, 1);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #endregion
    }
}
