using System.Drawing;

namespace Thermalanalyzer
{
    /// <summary>
    /// One measurement shape. A class: PCBForm edits shapes through references taken from its
    /// arrays. shape_points holds raw (sensor) coordinates in the arrays and image-relative
    /// display coordinates in draw_shape; max_p/min_p are the raw bounding box.
    /// </summary>
    public class SHAPE_COM
    {
        public Point[] shape_points;
        public int points_len;
        public int shape_type;          // 1 polyline, 2 rectangle, 3 ellipse, 4 polygon, 5 point
        public int shape_flag;          // 1-based slot; bit shape_flag-1 in the alarm/chart masks
        public int type_group_index;    // number in the L/R/P/PT tag
        public int shape_fun_code;      // 0 plain, 1 name tag, 2 line with end marks
        public Point max_p;
        public Point min_p;
        public bool shape_is_draw;
        public bool shape_is_calculate;
        public bool shape_is_exact;
        public int shape_index;
        public int shape_chart_flag;
    }

    /// <summary>
    /// A text label on the picture; point_location is in raw coordinates. A class: AddLable
    /// turns the location after storing the label.
    /// </summary>
    public class LABEL_COM
    {
        public Point point_location;
        public string label_str;
        public Font label_font;
        public Color label_color;
        public int label_width;
        public int label_hight;
        public int label_num;           // 1-based index of the selected label, 0 = none
        public bool is_draw;
    }

    /// <summary>
    /// An arrow annotation; both ends in raw coordinates.
    /// </summary>
    public class ARROW_COM
    {
        public Point start_point;
        public Point end_point;
        public Color arrow_color;
        public bool is_draw;
    }

    // Shape kinds as PlanChartForm_Load switches on shape_type. The values follow PCBForm's
    // numbering as far as its tags go (PlanChartForm.AddShape: 0/1 "L", 2 "R", 4 "P"), so a shape
    // gets the same tag whether it is in the chart at Load or added later: RECTANGLE/CIRCLE take
    // the line codes 0/1 ("#n", or "L" with a name tag), ELLIPSE the rectangle's 2 ("R"), POINT
    // the polygon's 4 ("P"). Numbering by the names (2, 3, 5) would tag rectangles "L" and leave
    // lines and polygons with the previous shape's tag.
    public enum POINTER_SHAPE
    {
        RECTANGLE = 0,
        CIRCLE = 1,
        ELLIPSE = 2,
        POINT = 4,
    }

    // Function codes of SHAPE_COM.shape_fun_code; 1 is the one that gets a name tag.
    public enum SHAPE_FUN_CODE
    {
        LABEL = 1,
    }

    /// <summary>
    /// PlanChartForm to PCBForm: code 0 with value 1 and a folder = recording started, code 0 with
    /// value 0 = stopped, 1 = settings changed, 2 = save a task snapshot to path. alertTemps: 9
    /// limits in °C, -1000 = off.
    /// </summary>
    public delegate void TransferPlan(int code, float value, string path, SettingObject settings, float[] alertTemps);

    /// <summary>
    /// PlanChartForm is closing (code 0).
    /// </summary>
    public delegate void ClosePlanChart(int code);
}
