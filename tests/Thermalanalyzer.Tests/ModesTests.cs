/*
 * Drives PCBForm through its own event handlers and checks the displayed bitmap's colours, control
 * sizes and private fields against the temperatures of a known scene. Pixel and Around map a
 * sensor pixel to a bitmap point by removing the offset that centres the image inside the picture
 * box. AssertGray turns an expected temperature-to-grey value into a check with a small tolerance.
 * Marker and bar drags are replayed as MouseDown, MouseMove and MouseUp calls in that order. Tests
 * that pick another palette click panel_lut_1 at their end, and alarm and unit settings are
 * written back in finally blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Thermalanalyzer.Tests.FormHarness;

namespace Thermalanalyzer.Tests
{
    /// <summary>
    /// Palettes, the temperature window, fixed range, alarm, work modes and the 3D view on the
    /// camera stand-in's scene (sensor px): board 25 °C, A x40..59 y30..49 60 °C, B disk r8 at
    /// (180,120) 70 °C with 85 °C at its centre, C x100..129 y140..159 45 °C, coldest 10 °C.
    /// Settings the tests change are put back, because the form saves them on closing.
    /// </summary>
    [Collection("Form")]
    public class ModesTests
    {
        // Colour of the shown image at the centre of a sensor pixel (no rotation: matrix = sensor).
        private static Color Pixel(PCBForm f, int x, int y)
        {
            Pump(300);
            PictureBox box = Get<PictureBox>(f, "pictureBox_display");
            Point p = Pic(f, x, y);
            Bitmap img = (Bitmap)box.Image;
            // The image is centred in the box, so subtracting half the spare room turns a box
            // point into a bitmap point. With a 660 px box and a 640 px bitmap the offset is 10,
            // so box x 330 reads bitmap x 320.
            return img.GetPixel(p.X - ((box.Width - img.Width) >> 1), p.Y - ((box.Height - img.Height) >> 1));
        }

        // The shown image's pixels within 12 px of a sensor pixel's centre.
        private static Color[] Around(PCBForm f, int x, int y)
        {
            Pump(300);
            PictureBox box = Get<PictureBox>(f, "pictureBox_display");
            Point p = Pic(f, x, y);
            Bitmap img = (Bitmap)box.Image;
            // Same centring offset as in Pixel; cx and cy are the bitmap point at the sensor
            // pixel's centre.
            int cx = p.X - ((box.Width - img.Width) >> 1), cy = p.Y - ((box.Height - img.Height) >> 1);
            // A 25 by 25 block stored row by row at j * 25 + i, so index 312 (j = 12, i = 12) is
            // the centre pixel. The whole block must lie inside the bitmap, or GetPixel throws.
            Color[] c = new Color[25 * 25];
            for (int j = 0; j < 25; j++)
            {
                for (int i = 0; i < 25; i++)
                {
                    c[j * 25 + i] = img.GetPixel(cx - 12 + i, cy - 12 + j);
                }
            }
            return c;
        }

        private static void AssertGray(int expected, Color c)
        {
            // A grey palette gives equal R, G and B. The ±4 band absorbs rounding, so an expected
            // 170 accepts 166 to 174.
            Assert.Equal(c.R, c.G);
            Assert.Equal(c.R, c.B);
            Assert.InRange(c.R, expected - 4, expected + 4);
        }

        private static SettingObject Data(PCBForm f) => Get<SettingObject>(f, "mainData");

        private static T Ctl<T>(PCBForm f, string name) => Get<T>(f, name);

        private static void Mouse(PCBForm f, string handler, Control c, int y, MouseButtons b = MouseButtons.Left)
        {
            // The drags here only move vertically, so X is fixed at 5 and the click count at 1.
            Call(f, handler, c, new MouseEventArgs(b, 1, 5, y, 0));
        }

        // Press at y0 on the control, move to y1 (both in the control's px at the press), release.
        private static void DragLut(PCBForm f, string name, int y0, int y1)
        {
            Control c = Ctl<Control>(f, name);
            // The handlers are called in the order a real drag raises them; the release passes
            // MouseButtons.None with the final y.
            Mouse(f, name + "_MouseDown", c, y0);
            Mouse(f, name + "_MouseMove", c, y1);
            Mouse(f, name + "_MouseUp", c, y1, MouseButtons.None);
            Pump(20);
        }

        // Press on a marker's handle and move by dy (the handler adds the marker's own place).
        private static void DragMarker(PCBForm f, string handle, int dy)
        {
            Control h = Ctl<Control>(f, handle);
            // The press is at y 8 on the handle, so the move to 8 + dy is a displacement of
            // exactly dy pixels.
            Mouse(f, handle + "_MouseDown", h, 8);
            Mouse(f, handle + "_MouseMove", h, 8 + dy);
            Mouse(f, handle + "_MouseUp", h, 8 + dy, MouseButtons.None);
            Pump(20);
        }

        /// <summary>
        /// The drags below take fractions of this fill height as the same fractions of the
        /// temperature range.
        /// </summary>
        private static int FillHeight(PCBForm f) => Ctl<Control>(f, "myPanel_fill").Height;

        [Fact]
        public void Palette_ClickRecoloursImageBarAndBands()
        {
            Run(f =>
            {
                // The expected greys below assume the frame's own 10..85 °C range once LiveRange
                // has run.
                LiveRange(f);
                // White hot: 10..85 °C in grey 0..255, so A (60 °C) is 170.
                Click(f, "panel_lut_3_Click");
                AssertGray(170, Pixel(f, 50, 40));
                Assert.Equal(Color.FromArgb(255, 255, 255), Ctl<Control>(f, "myPanel_lut_top").BackColor);
                // Row 255 of the bar bitmap, the cold end in white hot, is black, while the top
                // marker panel takes the hot end's white.
                Assert.Equal(Color.FromArgb(0, 0, 0), ((Bitmap)Ctl<PictureBox>(f, "pictureBox_lut").Image).GetPixel(0, 255));
                // Black hot inverts it.
                Click(f, "panel_lut_4_Click");
                // 255 - 170 = 85.
                AssertGray(85, Pixel(f, 50, 40));
                Assert.Equal(Color.FromArgb(0, 0, 0), Ctl<Control>(f, "myPanel_lut_top").BackColor);
                Click(f, "panel_lut_1_Click");
            });
        }

        [Fact]
        public void FixedRange_ClipsColoursAndShowsItsWindow()
        {
            Run(f =>
            {
                LiveRange(f);
                Click(f, "panel_lut_3_Click");
                // Board at 25 °C on the 10..85 °C range: (25 - 10) / 75 * 255 = 51.
                AssertGray(51, Pixel(f, 20, 170));
                // Fixed range 20..40 °C; the first window is 36..40 (max capped, 4 degrees wide).
                Click(f, "panel_but_fast_Click");
                Assert.True(Get<bool>(f, "is_fixed_temp_w"));
                Assert.Equal("40.0", Ctl<Label>(f, "label_lut_adjust_max").Text);
                Assert.Equal("36.0", Ctl<Label>(f, "label_lut_adjust_min").Text);
                AssertGray(0, Pixel(f, 20, 170));      // board below the window
                AssertGray(255, Pixel(f, 115, 150));   // C, 45 °C, above it
                AssertGray(255, Pixel(f, 50, 40));     // A, 60 °C
                // A second click turns the fixed range off, and the board's live grey of 51 comes
                // back.
                Click(f, "panel_but_fast_Click");
                Assert.False(Get<bool>(f, "is_fixed_temp_w"));
                AssertGray(51, Pixel(f, 20, 170));
                Click(f, "panel_lut_1_Click");
            });
        }

        [Fact]
        public void MarkerDrags_MoveTheLimits_CrossingIsRefused()
        {
            Run(f =>
            {
                // The start has the fixed range on.
                int h = FillHeight(f);
                int rawMax = Get<int>(f, "raw_temp_max"), rawMin = Get<int>(f, "raw_temp_min");
                // Upper marker down by a tenth of the 20-degree range: 40 -> 38 °C.
                DragMarker(f, "panel_lut_max_but", h / 10);
                Assert.InRange(float.Parse(Ctl<Label>(f, "label_lut_adjust_max").Text), 37.8f, 38.1f);
                Assert.True(Get<int>(f, "raw_temp_max") < rawMax);
                Assert.Equal(h / 10, Ctl<Control>(f, "myPanel_lut_top").Height);
                // The adjust span follows the raw limits: after an accepted move it equals the raw
                // max minus the raw min.
                Assert.Equal(Get<int>(f, "raw_temp_max") - rawMin, Get<int>(f, "datalen_par_adjust"));
                // Further down past the lower marker (36 °C): refused, nothing moves.
                int top = Ctl<Control>(f, "myPanel_lut_top").Height;
                int raw = Get<int>(f, "raw_temp_max");
                // h / 2 is ten degrees, so the upper marker would land at 28 °C, below the lower
                // one at 36 °C.
                DragMarker(f, "panel_lut_max_but", h / 2);
                Assert.Equal(raw, Get<int>(f, "raw_temp_max"));
                Assert.Equal(top, Ctl<Control>(f, "myPanel_lut_top").Height);
                // Lower marker up past the upper one: refused; down by a tenth: 36 -> 34 °C.
                DragMarker(f, "panel_lut_min_but", -h / 2);
                Assert.Equal(rawMin, Get<int>(f, "raw_temp_min"));
                DragMarker(f, "panel_lut_min_but", h / 10);
                Assert.InRange(float.Parse(Ctl<Label>(f, "label_lut_adjust_min").Text), 33.8f, 34.1f);
            });
        }

        [Fact]
        public void BarDrag_ShiftsLiveWindowAtConstantWidth_ClickBesideResets()
        {
            Run(f =>
            {
                LiveRange(f);
                int h = FillHeight(f);
                // In live mode the limits are stored as fractions of the bar height. The upper
                // marker down a tenth gives temp_width_max 0.1, and the lower one up three tenths
                // gives temp_width_min 0.3, leaving a window of 0.6.
                DragMarker(f, "panel_lut_max_but", h / 10);
                DragMarker(f, "panel_lut_min_but", -h * 3 / 10);
                Assert.InRange(Get<float>(f, "temp_width_max"), 0.09f, 0.11f);
                Assert.InRange(Get<float>(f, "temp_width_min"), 0.29f, 0.31f);
                // Live mode: the lower marker may not pass the upper one either.
                DragMarker(f, "panel_lut_min_but", -h);
                Assert.InRange(Get<float>(f, "temp_width_min"), 0.29f, 0.31f);
                // The bar down by a tenth: the window moves, its width stays.
                DragLut(f, "pictureBox_lut", 100, 100 + h / 10);
                Assert.InRange(Get<float>(f, "temp_width_max"), 0.19f, 0.21f);
                Assert.InRange(Get<float>(f, "temp_width_min"), 0.19f, 0.21f);
                // Far down: it stops at the bottom end.
                DragLut(f, "pictureBox_lut", 100, 100 + h);
                // A whole-bar move is clamped: min stops at 0 and max at 1 - 0.6 = 0.4.
                Assert.Equal(0f, Get<float>(f, "temp_width_min"));
                Assert.InRange(Get<float>(f, "temp_width_max"), 0.39f, 0.41f);
                Assert.Equal(0, Ctl<Control>(f, "myPanel_lut_bottom").Height);
                // The window labels follow with the next frame: 85 - 0.4 * 75 = 55 °C.
                Pump(300);
                Assert.InRange(float.Parse(Ctl<Label>(f, "label_lut_adjust_max").Text), 54.8f, 55.2f);
                // A click on the panel beside the bar sets the upper fraction back to 0 and
                // collapses the top panel.
                Click(f, "panel_right_bottom_Click");
                Assert.Equal(0f, Get<float>(f, "temp_width_max"));
                Assert.Equal(0, Ctl<Control>(f, "myPanel_lut_top").Height);
            });
        }

        [Fact]
        public void ShortWindow_HeldByButtonOrSpace_EndsOnRelease()
        {
            Run(f =>
            {
                LiveRange(f);
                Click(f, "panel_lut_3_Click");
                Control sw = Ctl<Control>(f, "panel_but_status_switch");
                Mouse(f, "panel_but_update_t_p_MouseDown", sw, 5);
                Assert.True(Get<bool>(f, "short_temp_width"));
                // While held the last fixed window, the start's 36..40 °C, colours the image:
                // board 25 °C -> 0, A 60 °C -> 255.
                AssertGray(0, Pixel(f, 20, 170));
                AssertGray(255, Pixel(f, 50, 40));
                Mouse(f, "panel_but_update_t_p_MouseUp", sw, 5);
                Assert.False(Get<bool>(f, "short_temp_width"));
                // Once the button is released the live range colours the image again, and the
                // board is back at grey 51.
                AssertGray(51, Pixel(f, 20, 170));
                // Space: on at once, off when keyTimer ticks without a repeat.
                Key(f, Keys.Space);
                Assert.True(Get<bool>(f, "short_temp_width"));
                // Pump(900) leaves time for keyTimer to tick with no further Space press.
                // Afterwards the flag, the key flag and the timer must all be off.
                Pump(900);
                Assert.False(Get<bool>(f, "short_temp_width"));
                Assert.False(Get<bool>(f, "short_temp_width_key"));
                Assert.False(Get<System.Windows.Forms.Timer>(f, "keyTimer").Enabled);
                Click(f, "panel_lut_1_Click");
            });
        }

        [Fact]
        public void Alarm_SetsAboveLimit_ClearsBelow()
        {
            Run(f =>
            {
                // The stored limit is kept so the finally block can write it back even when an
                // assertion fails.
                float limit = Data(f).GfHighWarnTemp;
                TextBox box = Ctl<TextBox>(f, "num_alarm_val");
                Panel frame = Ctl<Panel>(f, "panel_fill_five");
                Color back = frame.BackColor;
                try
                {
                    // 80 is below the scene's 85 °C peak, so turning the alarm on must raise it
                    // within the next frames.
                    box.Text = "80";
                    Click(f, "label_but_Alert_Click");
                    Assert.True(Data(f).GbHighWarn);
                    Assert.Equal(80f, Data(f).GfHighWarnTemp);
                    Pump(300);
                    Assert.True(Get<bool>(f, "is_alarm"));       // 85 °C > 80
                    // An active alarm shows as a red frame background with a 4 px left padding;
                    // both go back to their earlier values when it clears.
                    Assert.Equal(Color.Red, frame.BackColor);
                    Assert.Equal(4, frame.Padding.Left);
                    // A new limit, taken with Enter while the alarm is on.
                    box.Text = "90";
                    // '\r' makes the key handler take the text as the new limit while the alarm
                    // stays switched on.
                    Call(f, "num_alarm_val_KeyPress", box, new KeyPressEventArgs('\r'));
                    Assert.Equal(90f, Data(f).GfHighWarnTemp);
                    Pump(300);
                    // 90 °C is above the 85 °C peak, so the alarm clears within the next frames.
                    Assert.False(Get<bool>(f, "is_alarm"));
                    Assert.Equal(back, frame.BackColor);
                    Assert.Equal(0, frame.Padding.Left);
                    Click(f, "label_but_Alert_Click");
                    Assert.False(Data(f).GbHighWarn);
                }
                finally
                {
                    Data(f).GbHighWarn = false;
                    Data(f).GfHighWarnTemp = limit;
                }
            });
        }

        [Fact]
        public void AlarmValue_LettersAreRefused_BadTextKeepsTheLimit()
        {
            Run(f =>
            {
                float limit = Data(f).GfHighWarnTemp;
                TextBox box = Ctl<TextBox>(f, "num_alarm_val");
                try
                {
                    KeyPressEventArgs a = new KeyPressEventArgs('a');
                    Call(f, "num_alarm_val_KeyPress", box, a);
                    // Handled set to true means the key is refused; the digit below stays
                    // unhandled and reaches the box.
                    Assert.True(a.Handled);
                    KeyPressEventArgs d = new KeyPressEventArgs('7');
                    Call(f, "num_alarm_val_KeyPress", box, d);
                    Assert.False(d.Handled);
                    box.Text = "7.5";
                    KeyPressEventArgs dot = new KeyPressEventArgs('.');
                    Call(f, "num_alarm_val_KeyPress", box, dot);
                    // A second decimal point is refused because "7.5" already has one.
                    Assert.True(dot.Handled);
                    // Text that still is not a number (e.g. pasted): the stored limit stays and is shown.
                    box.Text = "abc";
                    Click(f, "label_but_Alert_Click");
                    Assert.Equal(limit, Data(f).GfHighWarnTemp);
                    // The box is rewritten with the kept limit in one-decimal form, so a limit of
                    // 50 shows as "50.0".
                    Assert.Equal(limit.ToString("0.0"), box.Text);
                }
                finally
                {
                    Data(f).GbHighWarn = false;
                }
            });
        }

        [Fact]
        public void Fahrenheit_AlarmValueAndLutLabelsInTheChosenUnit()
        {
            Run(f =>
            {
                float limit = Data(f).GfHighWarnTemp;
                LiveRange(f);
                try
                {
                    // As the settings dialog's OK applies °F.
                    Apply(f, s => s.TempUnit = 2);
                    Ctl<TextBox>(f, "num_alarm_val").Text = "176";
                    Click(f, "label_but_Alert_Click");
                    // The limit is stored in °C whatever unit is shown: (176 - 32) * 5 / 9 = 80.
                    Assert.Equal(80f, Data(f).GfHighWarnTemp, 2);
                    Assert.Equal("°F", Ctl<Label>(f, "label_alert_unit").Text);
                    Click(f, "panel_but_fast_Click");
                    // The fixed range's 40 °C top shows as 40 * 9 / 5 + 32 = 104.0.
                    Assert.Equal("104.0", Ctl<Label>(f, "label_lut_adjust_max").Text);
                    Click(f, "panel_right_bottom_Click");
                    // After the reset the lower label shows the range's 20 °C end: 20 * 9 / 5 + 32
                    // = 68.0.
                    Assert.Equal("68.0", Ctl<Label>(f, "label_lut_adjust_min").Text);
                    Click(f, "panel_but_fast_Click");
                }
                finally
                {
                    Data(f).TempUnit = 1;
                    Data(f).GbHighWarn = false;
                    Data(f).GfHighWarnTemp = limit;
                }
            });
        }

        [Fact]
        public void HottestPoint_TogglesMarker()
        {
            Run(f =>
            {
                // Snapshot of the block around B's hottest pixel, taken before the marker is
                // shown.
                Color[] plain = Around(f, 180, 120);
                Click(f, "label_but_height_temp_Click");
                Assert.True(Get<bool>(f, "is_show_height_temp"));
                Assert.NotEqual(plain, Around(f, 180, 120)); // the marker over B's centre
                Click(f, "label_but_height_temp_Click");
                Assert.False(Get<bool>(f, "is_show_height_temp"));
                // Hiding the marker must restore every pixel of the block exactly.
                Assert.Equal(plain, Around(f, 180, 120));
            });
        }

        [Fact]
        public void BoxInspection_TogglesOnlyWhereShown()
        {
            Run(f =>
            {
                Click(f, "panel_but_box_Click");
                Assert.True(Get<bool>(f, "is_exact_censor"));
                // The R key also switches box inspection off.
                Key(f, Keys.R);
                Assert.False(Get<bool>(f, "is_exact_censor"));
                Click(f, "label_expert_Click");
                // In expert mode the box button is hidden, and clicking its handler then leaves
                // the flag false.
                Assert.False(Ctl<Control>(f, "panel_but_box_censor").Visible);
                Click(f, "panel_but_box_Click");
                Assert.False(Get<bool>(f, "is_exact_censor"));
            });
        }

        [Fact]
        public void Compare_ReportsBothHalvesMaxima()
        {
            Run(f =>
            {
                Click(f, "label_compared_Click");
                Assert.Equal(PCBForm.FUN_MODEL.Compared, Get<PCBForm.FUN_MODEL>(f, "m_fun_model"));
                Click(f, "label_but_height_temp_Click");
                // The snapshot measures each half: left A 60 °C, right B 85 °C.
                Set(f, "is_pictures", true);
                DateTime end = DateTime.Now.AddSeconds(10);
                while ((Get<bool>(f, "is_pictures") || Get<bool>(f, "is_pic_lock")) && DateTime.Now < end)
                {
                    Pump(20);
                }
                // tmax is the left half's maximum and tmax_2 the right half's, each checked to
                // within 1 °C.
                Assert.Equal(60f, Get<float>(f, "tmax"), 1);
                Assert.Equal(85f, Get<float>(f, "tmax_2"), 1);
                // pmax_2 must be exactly B's 85 °C centre. pmax only has to fall within A's x span
                // of 40..59, because A is a flat 60 °C.
                Assert.Equal(new Point(180, 120), Get<Point>(f, "pmax_2"));
                Assert.InRange(Get<Point>(f, "pmax").X, 40, 59);
            });
        }

        [Fact]
        public void Modes_SwitchUnderlineToolGroupsAndView()
        {
            Run(f =>
            {
                Control select = Ctl<Control>(f, "panel_mode_select");
                TabControl tabs = Ctl<TabControl>(f, "myTabControl_display");
                Click(f, "label_expert_Click");
                // The underline panel moves under the label of the chosen mode.
                Assert.Equal(Ctl<Control>(f, "label_expert").Left, select.Left);
                Assert.True(Ctl<Control>(f, "panel_tool_analysis").Visible);
                Assert.False(Ctl<Control>(f, "panel_tool_mode").Visible);
                Click(f, "label_compared_Click");
                Assert.False(Ctl<Control>(f, "panel_tool_analysis").Visible);
                Assert.True(Ctl<Control>(f, "panel_tool_measure").Visible);
                Click(f, "label_3d_Click");
                Assert.True(Get<bool>(f, "is_show_3d"));
                // The 3D view selects the 3D tab and swaps the measure tools for the 3D tools.
                Assert.Same(Ctl<TabPage>(f, "tabPage_3d"), tabs.SelectedTab);
                Assert.True(Ctl<Control>(f, "panel_tool_3d").Visible);
                Assert.True(Ctl<Control>(f, "panel_mode_3d").Visible);
                Assert.False(Ctl<Control>(f, "panel_tool_measure").Visible);
                // PCB keeps its circuit: 3 (short-circuit) is the 2D view.
                Click(f, "label_pcb_Click");
                Assert.Equal(PCBForm.FUN_MODEL.Leakage, Get<PCBForm.FUN_MODEL>(f, "m_fun_model"));
                Assert.False(Get<bool>(f, "is_show_3d"));
                Assert.Same(Ctl<TabPage>(f, "tabPage_pic"), tabs.SelectedTab);
                Assert.True(Ctl<Control>(f, "panel_mode_2d").Visible);
                Assert.Equal(Ctl<Control>(f, "label_pcb").Left, select.Left);
                // Circuit 1 (small current leakage) is the 3D view.
                Click(f, "panel_min_dl_Click");
                Assert.Same(Ctl<TabPage>(f, "tabPage_3d"), tabs.SelectedTab);
                Click(f, "panel_max_dl_Click");
                Assert.Same(Ctl<TabPage>(f, "tabPage_pic"), tabs.SelectedTab);
            });
        }

        [Fact]
        public void Grid3D_HeightsSpanTheFrameRange_ColourOrShapeIsMarked()
        {
            Run(f =>
            {
                Click(f, "label_3d_Click");
                Pump(500);
                // Heights run over the frame's 10..85 °C: the board (25 °C) at 0.2, A (60 °C) at 2/3.
                float[] heights = Get<float[]>(Get<object>(f, "grid"), "heights");
                // heights is indexed as row * 256 + column. The board at (20, 170) gives (25 - 10)
                // / 75 = 0.2.
                Assert.Equal(0.2f, heights[170 * 256 + 20], 2);
                // A at (50, 40) gives (60 - 10) / 75 = 0.667.
                Assert.Equal(0.667f, heights[40 * 256 + 50], 2);
                Click(f, "button_3d_color_Click");
                // The chosen 3D style is marked by painting its label in select_text_color.
                Assert.Equal(Get<Color>(f, "select_text_color"), Ctl<Label>(f, "label_color").ForeColor);
                Click(f, "button_3d_shape_Click");
                Assert.Equal(Get<Color>(f, "select_text_color"), Ctl<Label>(f, "label_altitude").ForeColor);
            });
        }

        [Fact]
        public void ToolGroups_FoldToHeaderAndBack()
        {
            Run(f =>
            {
                Control measure = Ctl<Control>(f, "panel_tool_measure");
                Control view = Ctl<Control>(f, "Panel_tool_view");
                // Folding shrinks the group to its 32 px header, and Panel_tool_view shrinks by
                // the same amount: with full at 200, it loses 168.
                int full = measure.Height, viewHeight = view.Height;
                Click(f, "panel_tool_measure_but_Click");
                Assert.Equal(32, measure.Height);
                Assert.Equal(viewHeight - (full - 32), view.Height);
                Click(f, "panel_tool_measure_but_Click");
                // Unfolding restores both heights exactly.
                Assert.Equal(full, measure.Height);
                Assert.Equal(viewHeight, view.Height);
            });
        }
    }
}
