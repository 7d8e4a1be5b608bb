using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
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
            if (shape.shape_type == 2 || shape.shape_type == 3)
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
                if (shape.shape_type == 2)
                {
                    del = new Rectangle(pts[1].X + 5, pts[0].Y - 5, 16, 16);
                }
                else if ((shape.shape_type == 1 && shape.points_len >= 2) || (shape.shape_type == 4 && shape.points_len >= 3))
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
                if (shape.shape_type == 2)
                {
                    handles = new Point[] { pts[0], new Point(xm, pts[0].Y), new Point(pts[1].X, pts[0].Y), new Point(pts[1].X, ym),
                        pts[1], new Point(xm, pts[1].Y), new Point(pts[0].X, pts[1].Y), new Point(pts[0].X, ym) };
                }
                else if (shape.shape_type == 3)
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
                case 1:
                    for (int i = 1; i < shape.points_len; i++)
                    {
                        if (DistanceToSegment(q, pts[i - 1], pts[i]) <= 5)
                        {
                            return true;
                        }
                    }
                    return false;
                case 2:
                    return Rectangle.FromLTRB(pts[0].X - 3, pts[0].Y - 3, pts[1].X + 4, pts[1].Y + 4).Contains(q);
                case 3:
                case 4:
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        if (shape.shape_type == 3)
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
        /// then the tool ends. Does nothing while no line or polygon tool is active.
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
                return;
            }
            if (is_draw && cursor_code == DRAW_CODE.lines && m_show_point_len >= 2)
            {
                AddShape(1, draw_shape.shape_points, m_show_point_len);
            }
            else if (is_draw && cursor_code == DRAW_CODE.Polygon && m_show_point_len >= 3)
            {
                AddShape(4, draw_shape.shape_points, m_show_point_len);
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
            if (shape.shape_type == 0 || shape.shape_type == 1)
            {
                l_flag = MyTool.setIntegerSomeBit(shape.type_group_index - 1, l_flag, false);
            }
            else if (shape.shape_type == 2)
            {
                r_flag = MyTool.setIntegerSomeBit(shape.type_group_index - 1, r_flag, false);
            }
            else if (shape.shape_type == 4)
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
            if (!is_open || is_show_3d || arry_point_len >= 5)
            {
                return;
            }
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

        private void panel_but_roll_Click(object sender, EventArgs e)
        {
            ChangeOrientation(() => isXRoll = !isXRoll);
        }

        private void panel_but_roll_Y_Click(object sender, EventArgs e)
        {
            ChangeOrientation(() => isYRoll = !isYRoll);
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
    }
}
