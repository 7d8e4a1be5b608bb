/*
 * Drives the form's measuring and annotation tools the way a user would: pick a tool through its
 * click handler or a key, then press, release, move or drag the pointer at picture points that Pic
 * derives from sensor coordinates. Each test then reads the form's private state back (stored
 * shapes, points, labels, arrows, their counts and flags, the cursor mode) and the chart sample
 * from GetPlanTemps, and compares them with the scene's known temperatures. The small helpers only
 * wrap those reads and the common select-then-drag gesture.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Thermalanalyzer.Tests.FormHarness;

namespace Thermalanalyzer.Tests
{
    /// <summary>
    /// The measuring and annotation tools on the camera stand-in's scene (sensor px): board 25 °C,
    /// A x40..59 y30..49 60 °C, B disk r8 at (180,120) 70 °C with 85 °C at its centre,
    /// C x100..129 y140..159 45 °C.
    /// </summary>
    [Collection("Form")]
    public class ToolsTests
    {
        /// <summary>
        /// cursor_code is the mode the form is in: a tool such as Point after its button, a hover
        /// mode such as fancyShape or deleteShape over a mark, and None after a refused or finished
        /// tool.
        /// </summary>
        private static PCBForm.DRAW_CODE Code(PCBForm f) => Get<PCBForm.DRAW_CODE>(f, "cursor_code");

        /// <summary>
        /// Reads arry_shape directly with no check against arry_shape_len, so callers only read a
        /// slot after asserting that a shape was stored.
        /// </summary>
        private static SHAPE_COM Shape(PCBForm f, int i) => Get<SHAPE_COM[]>(f, "arry_shape")[i];

        // The chart sample the form computes: [3 + 2 * slot] max of shape slot, [flag + 5] point.
        private static float[] Temps(PCBForm f) => (float[])Call(f, "GetPlanTemps");

        /// <summary>
        /// Shifts a picture point by raw picture pixels, not sensor pixels; the tests use it to
        /// reach the delete box 12 px right and 2 px down of a corner, and to draw a line too short
        /// to keep.
        /// </summary>
        private static Point Offset(Point p, int dx, int dy) => new Point(p.X + dx, p.Y + dy);

        /// <summary>
        /// Chooses a tool through the named handler, then drags between two sensor points converted
        /// to picture points; the same gesture draws rectangles and lines.
        /// </summary>
        private static void Box(PCBForm f, string tool, int x0, int y0, int x1, int y1)
        {
            Click(f, tool);
            Drag(f, Pic(f, x0, y0), Pic(f, x1, y1));
        }

        [Fact]
        public void Point_ShowsItsTemperatureAndJoinsTheOpenChart()
        {
            Run(f =>
            {
                // Opening analysis first creates the chart, so the point placed below must also be
                // registered there.
                Click(f, "toolStripMenuItem_analysis_Click");
                Click(f, "but_add_point_Click");
                Assert.Equal(PCBForm.DRAW_CODE.Point, Code(f));
                Down(f, Pic(f, 180, 120));
                Up(f, Pic(f, 180, 120));
                Assert.Equal(1, Get<int>(f, "arry_point_len"));
                Assert.Equal(new Point(180, 120), Get<SHAPE_COM[]>(f, "arry_point")[0].shape_points[0]);
                // By the sample layout, index 9 is flag 4 plus 5, so the first point takes flag 4
                // and reads B's 85 °C centre.
                Assert.Equal(85.0f, Temps(f)[9], 1);
                // The chart records the point in bit 3 of its m_shapeFlag.
                Assert.Equal(1, MyTool.getIntegerSomeBit(Get<int>(Get<PlanChartForm>(f, "planChartForm"), "m_shapeFlag"), 3));
            });
        }

        [Fact]
        public void Point_OnePastTheLastColumnOrRow_IsRefused()
        {
            Run(f =>
            {
                Click(f, "toolStripMenuItem_analysis_Click");
                // The scene is 256 columns by 192 rows, so column 256 and row 192 lie one past the
                // last valid pixel.
                foreach (Point p in new[] { Pic(f, 256, 100), Pic(f, 100, 192) })
                {
                    Click(f, "but_add_point_Click");
                    Down(f, p);
                    Up(f, p);
                    // A refused click also drops the tool, so the button is clicked again for each
                    // point tried.
                    Assert.Equal(PCBForm.DRAW_CODE.None, Code(f));
                    Assert.Equal(0, Get<int>(f, "arry_point_len"));
                }
                // With no points stored, the chart sample must still be computed without throwing.
                Temps(f);
            });
        }

        [Fact]
        public void SixthPoint_IsRefused()
        {
            Run(f =>
            {
                // Five points at x 10, 30, 50, 70 and 90 on row 100 fill the point table.
                for (int i = 0; i < 5; i++)
                {
                    Click(f, "but_add_point_Click");
                    Down(f, Pic(f, 10 + 20 * i, 100));
                    Up(f, Pic(f, 10 + 20 * i, 100));
                }
                Assert.Equal(5, Get<int>(f, "arry_point_len"));
                Click(f, "but_add_point_Click");
                Down(f, Pic(f, 150, 100));
                Up(f, Pic(f, 150, 100));
                // The sixth click is ignored and the count stays at five.
                Assert.Equal(5, Get<int>(f, "arry_point_len"));
            });
        }

        [Fact]
        public void Line_AcrossComponentA_ReportsItsMax_ShortLineDropped()
        {
            Run(f =>
            {
                Click(f, "panel_but_add_line_Click");
                Point a = Pic(f, 100, 100);
                // A drag of 6 by 3 picture pixels is discarded rather than stored as a line.
                Drag(f, a, Offset(a, 6, 3));
                Assert.Equal(0, Get<int>(f, "arry_shape_len"));
                // From (30,40) to (70,45) the line crosses component A (x 40..59, y 30..49), so
                // slot 0's maximum, index 3 + 2 * 0, is A's 60 °C.
                Box(f, "panel_but_add_line_Click", 30, 40, 70, 45);
                Assert.Equal(1, Get<int>(f, "arry_shape_len"));
                // Type codes seen in these tests: 1 line, 2 rectangle, 4 polygon.
                Assert.Equal(1, Shape(f, 0).shape_type);
                Assert.Equal(2, Shape(f, 0).points_len);
                Assert.Equal(60.0f, Temps(f)[3], 1);
            });
        }

        [Fact]
        public void Box_AroundComponentA_ReportsMax60()
        {
            Run(f =>
            {
                Box(f, "but_add_rect_Click", 35, 25, 65, 55);
                SHAPE_COM box = Shape(f, 0);
                Assert.Equal(2, box.shape_type);
                // One pixel of slack on each side allows for rounding between picture and sensor
                // coordinates.
                Assert.InRange(box.min_p.X, 34, 36);
                Assert.InRange(box.max_p.Y, 54, 56);
                Assert.Equal(60.0f, Temps(f)[3], 1);
                // Index 4 must lie strictly between board and A, so it holds some value other than
                // the maximum.
                Assert.InRange(Temps(f)[4], 26f, 59f);
            });
        }

        [Fact]
        public void Polygon_AroundComponentC_FinishedByRightClick()
        {
            Run(f =>
            {
                Click(f, "but_add_polygon_Click");
                // These four vertices enclose component C (x 100..129, y 140..159).
                foreach (Point p in new[] { new Point(90, 130), new Point(135, 137), new Point(140, 170), new Point(95, 165) })
                {
                    Down(f, Pic(f, p.X, p.Y));
                    Up(f, Pic(f, p.X, p.Y));
                }
                // Left clicks only add vertices; nothing is stored until the polygon is finished.
                Assert.Equal(0, Get<int>(f, "arry_shape_len"));
                // A right click ends the polygon, keeping all four vertices, and leaves the tool.
                Down(f, Pic(f, 95, 165), MouseButtons.Right);
                Assert.Equal(PCBForm.DRAW_CODE.None, Code(f));
                Assert.Equal(4, Shape(f, 0).shape_type);
                Assert.Equal(4, Shape(f, 0).points_len);
                Assert.Equal(45.0f, Temps(f)[3], 1);
            });
        }

        [Fact]
        public void Polygon_FinishedByDoubleClick()
        {
            Run(f =>
            {
                Click(f, "but_add_polygon_Click");
                // The last vertex is clicked twice at the same place before the double click.
                foreach (Point p in new[] { new Point(90, 130), new Point(135, 137), new Point(140, 170), new Point(140, 170) })
                {
                    Down(f, Pic(f, p.X, p.Y));
                    Up(f, Pic(f, p.X, p.Y));
                }
                Point last = Pic(f, 140, 170);
                Call(f, "pictureBox_display_MouseDoubleClick", f, new MouseEventArgs(MouseButtons.Left, 2, last.X, last.Y, 0));
                Assert.Equal(PCBForm.DRAW_CODE.None, Code(f));
                // Only three vertices remain, so the repeated last click is not counted as a
                // fourth corner.
                Assert.Equal(3, Shape(f, 0).points_len);
            });
        }

        [Fact]
        public void UnfinishedPolygon_GoesWithTheLabelToolAndReset()
        {
            Run(f =>
            {
                Click(f, "but_add_polygon_Click");
                Down(f, Pic(f, 90, 130));
                Up(f, Pic(f, 90, 130));
                Down(f, Pic(f, 135, 137));
                Up(f, Pic(f, 135, 137));
                // Two vertices leave the polygon open and is_draw set.
                Assert.True(Get<bool>(f, "is_draw"));
                // Switching to the label tool mid-polygon, then reset, must end drawing without
                // storing a partial shape.
                Key(f, Keys.T);
                Click(f, "label_but_reset_Click");
                Assert.False(Get<bool>(f, "is_draw"));
                Assert.Equal(0, Get<int>(f, "arry_shape_len"));
            });
        }

        [Fact]
        public void AnalysisTools_OpenTheChartAndRegisterTheirShapes()
        {
            Run(f =>
            {
                // The chart does not exist until an analysis tool is used.
                Assert.Null(Get<PlanChartForm>(f, "planChartForm"));
                Box(f, "but_add_rect_a_Click", 35, 25, 65, 55);
                Box(f, "panel_but_add_line_fx_Click", 170, 120, 190, 120);
                Click(f, "but_add_polygon_a_Click");
                foreach (Point p in new[] { new Point(90, 130), new Point(135, 137), new Point(140, 170) })
                {
                    Down(f, Pic(f, p.X, p.Y));
                    Up(f, Pic(f, p.X, p.Y));
                }
                // Escape finishes the three-vertex analysis polygon.
                Key(f, Keys.Escape);
                Assert.Equal(3, Get<int>(f, "arry_shape_len"));
                // shape_fun_code 1 marks a shape drawn with an analysis tool.
                Assert.Equal(1, Shape(f, 0).shape_fun_code);
                float[] t = Temps(f);
                Assert.Equal(60.0f, t[3], 1);
                // Index 5 is slot 1, the horizontal line through B's 85 °C centre at (180,120).
                Assert.Equal(85.0f, t[5], 1);
                PlanChartForm chart = Get<PlanChartForm>(f, "planChartForm");
                Assert.NotNull(chart);
                List<CheckBox> boxes = Get<List<CheckBox>>(chart, "checkBoxes");
                // Each analysis shape gets a chart check box tagged with its kind letter and a
                // number.
                Assert.Equal(new[] { "R1", "L1", "P1" }, new[] { boxes[0].Tag, boxes[1].Tag, boxes[2].Tag });
                // The table holds 3 shapes: a fourth tool start is refused.
                Click(f, "but_add_rect_Click");
                Assert.Equal(PCBForm.DRAW_CODE.None, Code(f));
            });
        }

        [Fact]
        public void Shape_HoverSelectMoveStretchDelete()
        {
            Run(f =>
            {
                Box(f, "but_add_rect_Click", 35, 25, 65, 55);
                Move(f, Pic(f, 50, 40));
                // Hovering inside the rectangle's body switches to the move mode.
                Assert.Equal(PCBForm.DRAW_CODE.fancyShape, Code(f));
                // Drag the body 60 px to the right: off component A.
                Drag(f, Pic(f, 50, 40), Pic(f, 110, 40));
                // Moving by 60 sensor pixels takes min_p.X from 35 to about 95, so the box covers
                // only board at 25 °C.
                Assert.InRange(Shape(f, 0).min_p.X, 93, 97);
                Assert.Equal(25.0f, Temps(f)[3], 1);
                // Select it, then pull the bottom-right handle down onto component C.
                Move(f, Pic(f, 110, 40));
                Down(f, Pic(f, 110, 40));
                Up(f, Pic(f, 110, 40));
                Assert.True(Get<bool>(f, "is_draw_select"));
                // rawMPointToPic turns the stored sensor corner back into a picture point, so the
                // handle is hit exactly.
                Point br = (Point)Call(f, "rawMPointToPic", Shape(f, 0).max_p);
                Move(f, br);
                Assert.Equal(PCBForm.DRAW_CODE.stretchShape, Code(f));
                // Handle index 4 is the bottom-right corner.
                Assert.Equal(4, Get<int>(f, "stretch_point_index"));
                Drag(f, br, Pic(f, 120, 150));
                // Stretching to (120,150) gives x 95..120, y 25..150, which reaches into C (y
                // 140..159) and reads 45 °C.
                Assert.InRange(Shape(f, 0).max_p.Y, 148, 152);
                Assert.Equal(45.0f, Temps(f)[3], 1);
                // The delete box right of the top-right corner.
                Point tr = (Point)Call(f, "rawMPointToPic", new Point(Shape(f, 0).max_p.X, Shape(f, 0).min_p.Y));
                Move(f, Offset(tr, 12, 2));
                Assert.Equal(PCBForm.DRAW_CODE.deleteShape, Code(f));
                Down(f, Offset(tr, 12, 2));
                Assert.Equal(0, Get<int>(f, "arry_shape_len"));
                // Deleting the only shape also clears its bit in shape_flag.
                Assert.Equal(0, Get<int>(f, "shape_flag"));
            });
        }

        [Fact]
        public void Point_MoveAndDeleteKey_DeleteWithNothingSelected()
        {
            Run(f =>
            {
                Click(f, "but_add_point_Click");
                Down(f, Pic(f, 180, 120));
                Up(f, Pic(f, 180, 120));
                // With nothing selected, Delete is not handled and the point stays.
                Assert.False(Key(f, Keys.Delete));
                Assert.Equal(1, Get<int>(f, "arry_point_len"));
                Move(f, Pic(f, 180, 120));
                Assert.Equal(PCBForm.DRAW_CODE.fancyPoint, Code(f));
                Drag(f, Pic(f, 180, 120), Pic(f, 50, 40));
                // Dragging the point from B's centre to A's centre (50,40) changes its reading
                // from 85 to 60 °C.
                Assert.Equal(60.0f, Temps(f)[9], 1);
                Move(f, Pic(f, 50, 40));
                Down(f, Pic(f, 50, 40));
                Up(f, Pic(f, 50, 40));
                Assert.True(Get<bool>(f, "is_select_point"));
                Key(f, Keys.Delete);
                Assert.Equal(0, Get<int>(f, "arry_point_len"));
                // Deleting the selected point clears its count and its bit in pt_flag.
                Assert.Equal(0, Get<int>(f, "pt_flag"));
            });
        }

        [Fact]
        public void Label_PlaceMoveDelete()
        {
            Run(f =>
            {
                // The T key selects the label tool and reports the key as handled.
                Assert.True(Key(f, Keys.T));
                Assert.Equal(PCBForm.DRAW_CODE.Label, Code(f));
                Key(f, Keys.Escape);
                // After Escape, the remark button is the other way into label placement; a press
                // opens the editor.
                Click(f, "label_but_remark_Click");
                Down(f, Pic(f, 60, 100));
                Assert.True(Get<bool>(f, "is_edit_lable"));
                PureLabelEdit edit = Get<PureLabelEdit>(f, "pureLabelEdit1");
                edit.setText("hot");
                // Calling the editor's OK handler stores the label at the pressed sensor point.
                Call(f, "pureLabelEdit1_AfterOK", edit, System.EventArgs.Empty);
                Assert.Equal(1, Get<int>(f, "arry_lable_len"));
                Assert.Equal(new Point(60, 100), Get<LABEL_COM[]>(f, "arry_lable")[0].point_location);
                Move(f, Pic(f, 61, 101));
                Assert.Equal(PCBForm.DRAW_CODE.fancyLabel, Code(f));
                Drag(f, Pic(f, 61, 101), Pic(f, 81, 111));
                // The drag moves the label by its delta, 20 by 10, from (60,100) to (80,110), not
                // to the pointer's own position.
                Assert.Equal(new Point(80, 110), Get<LABEL_COM[]>(f, "arry_lable")[0].point_location);
                Move(f, Pic(f, 81, 111));
                Down(f, Pic(f, 81, 111));
                Up(f, Pic(f, 81, 111));
                Key(f, Keys.Delete);
                Assert.Equal(0, Get<int>(f, "arry_lable_len"));
            });
        }

        [Fact]
        public void Arrow_PlaceSelectDeleteBox()
        {
            Run(f =>
            {
                // The A key selects the arrow tool; one drag stores its start and end in sensor
                // coordinates.
                Assert.True(Key(f, Keys.A));
                Drag(f, Pic(f, 20, 150), Pic(f, 60, 170));
                Assert.Equal(1, Get<int>(f, "arry_arrow_len"));
                ARROW_COM arrow = Get<ARROW_COM[]>(f, "arry_arrow")[0];
                Assert.Equal(new Point(20, 150), arrow.start_point);
                Assert.Equal(new Point(60, 170), arrow.end_point);
                // (40,160) is the midpoint of the arrow, so hovering there finds it.
                Move(f, Pic(f, 40, 160));
                Assert.Equal(PCBForm.DRAW_CODE.fancyArrow, Code(f));
                Down(f, Pic(f, 40, 160));
                Up(f, Pic(f, 40, 160));
                Assert.True(Get<bool>(f, "is_select_arrow"));
                // The arrow's delete box sits 12 px right and 2 px down of its start point on
                // screen.
                Point box = Offset((Point)Call(f, "rawMPointToPic", arrow.start_point), 12, 2);
                Move(f, box);
                Assert.Equal(PCBForm.DRAW_CODE.deleteArrow, Code(f));
                Down(f, box);
                Assert.Equal(0, Get<int>(f, "arry_arrow_len"));
            });
        }

        [Fact]
        public void MirrorAndRotate_KeepTheMarksOnTheScene()
        {
            Run(f =>
            {
                Box(f, "but_add_rect_Click", 35, 25, 65, 55);
                Click(f, "but_add_point_Click");
                // A press alone places the point here.
                Down(f, Pic(f, 180, 120));
                Click(f, "panel_but_roll_Click");
                Pump(200);
                Assert.True(Get<bool>(f, "isXRoll"));
                // Mirroring changes only the display; stored marks keep their sensor coordinates
                // and readings.
                Assert.Equal(new Point(180, 120), Get<SHAPE_COM[]>(f, "arry_point")[0].shape_points[0]);
                Assert.Equal(60.0f, Temps(f)[3], 1);
                // Component A's centre (50,40) is now shown at x 255 - 50.
                Move(f, Pic(f, 205, 40));
                Assert.Equal(PCBForm.DRAW_CODE.fancyShape, Code(f));
                // The second roll click undoes the mirror before the quarter turn.
                Click(f, "panel_but_roll_Click");
                Click(f, "panel_but_spin_Click");
                Pump(200);
                Assert.Equal(90, Get<int>(f, "RotateAngle"));
                // After the turn the matrix is 192 wide, the sensor height, so the shown image is
                // taller than wide.
                Assert.Equal(192, Get<int>(f, "irMatrixRawDataWidth"));
                Assert.True(Get<int>(f, "imgShowHeight") > Get<int>(f, "imgShowWidth"));
                // A quarter turn clockwise shows sensor (x, y) at (191 - y, x).
                Move(f, Pic(f, 151, 50));
                Assert.Equal(PCBForm.DRAW_CODE.fancyShape, Code(f));
                Move(f, Pic(f, 71, 180));
                Assert.Equal(PCBForm.DRAW_CODE.fancyPoint, Code(f));
                // Rectangle corners are given in rotated display coordinates, around A's shown
                // centre (151,50), and it becomes slot 1, read at index 5.
                Box(f, "but_add_rect_Click", 136, 35, 166, 65);
                Assert.Equal(60.0f, Temps(f)[5], 1);
            });
        }

        [Fact]
        public void MirrorX_AfterMirrorY_ShowsTheXMirror()
        {
            Run(f =>
            {
                Click(f, "but_add_point_Click");
                Down(f, Pic(f, 180, 120));
                Click(f, "panel_but_roll_Y_Click");
                Click(f, "panel_but_roll_Click");
                Pump(200);
                // Sensor (180,120) is shown at x 255 - 180.
                Move(f, Pic(f, 75, 120));
                Assert.Equal(PCBForm.DRAW_CODE.fancyPoint, Code(f));
            });
        }

        [Fact]
        public void Reset_ClearsEverythingAndTheChart()
        {
            Run(f =>
            {
                Click(f, "toolStripMenuItem_analysis_Click");
                Box(f, "but_add_rect_Click", 35, 25, 65, 55);
                Click(f, "but_add_point_Click");
                Down(f, Pic(f, 180, 120));
                Key(f, Keys.A);
                Drag(f, Pic(f, 20, 150), Pic(f, 60, 170));
                Click(f, "label_but_reset_Click");
                Assert.Equal(0, Get<int>(f, "arry_shape_len"));
                Assert.Equal(0, Get<int>(f, "arry_point_len"));
                Assert.Equal(0, Get<int>(f, "arry_arrow_len"));
                // The three flag fields are ORed, so the check passes only if every one is zero.
                Assert.Equal(0, Get<int>(f, "shape_flag") | Get<int>(f, "pt_flag") | Get<int>(f, "r_flag"));
                // Only the low byte of the chart's flag is checked; reset must clear every mark's
                // bit there.
                Assert.Equal(0, Get<int>(Get<PlanChartForm>(f, "planChartForm"), "m_shapeFlag") & 0xff);
            });
        }
    }
}
