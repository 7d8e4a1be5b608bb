/*
 * Builds an annotated JPEG snapshot of the current thermal frame and then plays the thumbnail
 * animation for it, alongside the shared parameters and mode enums. SaveSnapshot copies the RGB
 * display buffer into a bitmap at raw sensor size. On the UI thread it scales that bitmap to video
 * size and draws over it: the compare split line, the alarm border, point temperatures, arrows,
 * shapes with their hottest points, labels and the ambient reading. Overlays are placed in raw
 * coordinates and converted with rawShapeToVideo, while temperatures are read from
 * mLastThermImage_video by raw index. After the picture is saved, the method shows the thumbnail
 * and clears is_pic_lock, and alert_flag is reset once drawing finishes.
 */
using Accord.Video.FFMPEG;
using MyControlLibrary;
using SharpGL;
using SharpGL.SceneGraph.Assets;
using SharpGL.SceneGraph.Lighting;
using SharpGL.SceneGraph.Primitives;
using SharpGL.SceneGraph.Quadrics;
using SharpGL.WinForms;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UVCManage;

namespace Thermalanalyzer
{
    public partial class PCBForm : Form
    {
        #region 参数
        public static string softwareVersion = "1.1.0";   // 软件版本
        public static string versionUrl = "http://203.0.113.10:8080/dytfile/getVersion?objPath=files/CA10";   // 获取新版本地址
        public static string fileDownPath = "CA10/CA10_"; // 文件下载地址
        public static string fileUpdatePath = "Version"; // 文件下载文件夹
        public static string Website = "";    // 网址
        public static INIhelp m_configLogo = null; // 配置文件调用接口
        public static string encryptKey = "KEY_HERE";
        private static bool show_flag = false;  // 帧率检查
        private static object _lock = new object();

        public enum DOWN_CODE  // DOWN键
        {
            None = 0,
            Point = 1,
            Line = 2,          // 线
            Rect = 3,          // 矩形
            Polygon = 4,       // 多边形
            LineAnalysis = 5,  // 线分析
            RectAnalysis = 6,  // 矩形分析
            PolygonAnalysis = 7, // 多边形分析
            Label = 8,         // 标签
            Arrow = 9,         // 箭头
        };
        public enum DRAW_CODE        //MOVE键
        {
            None = 0,
            Point = 1,
            Line = 2,          // 线
            lines = 3,         // 线段
            Rect = 4,          // 矩形
            Elipse = 5,        // 椭圆
            Label = 6,         // 标签
            Polygon = 7,       // 多边形
            Arrow = 8,         // 箭头
            SelsectShape = 9,  // 选择图形
            fancyShape = 10,   // 绘制图形
            stretchShape = 11, // 拉伸图形
            deleteShape = 12,  // 删除图形
            fancyLabel = 13,    // 绘制标签
            SelsectLabel = 14,  // 选择标签
            deleteLabel = 15,   // 删除标签
            fancyPoint = 16,    // 绘制点
            SelsectPoint = 17,  // 选择点
            deletePoint = 18,    // 删除点
            fancyArrow = 19,    // 绘制箭头
            SelsectArrow = 20,  // 选择箭头
            deleteArrow = 21,    // 删除箭头
        }
        /// <summary>
        /// SaveSnapshot compares the int shape_type of each shape against these values, and only
        /// M_RECT, M_POLYGON and M_LINES have a drawing branch there, so other types get no outline
        /// in the snapshot.
        /// </summary>
        public enum SHAPE_TYPE
        {
            M_LINE = 0, // 线
            M_LINES = 1,// 线段
            M_RECT = 2,// 矩形
            M_ELIPSE = 3,// 椭圆
            M_POLYGON = 4,//多边形
            M_POINT = 5,//点
        }
        /// <summary>
        /// In SaveSnapshot, Compared is the only value that changes the layout: it adds a split
        /// line, a right-half copy of rectangles and polygons, and separate left and right maximum
        /// markers.
        /// </summary>
        public enum FUN_MODEL
        {
            none = 0,
            Leakage = 1,
            Compared = 2,
            hight_temp = 3,// 高温报警
            heat_3d = 4,// 3D热图
            Ordinary = 5,
        }

        #region 形状变量
        // 形状数组
        private static float[] arry_pol_max = new float[3];
        private static float[] arry_pol_avg = new float[3];
        private static float[] arry_pol_max_com = new float[3];
        private static float[] arry_pol_avg_com = new float[3];
        #endregion
        #endregion

        #region 图片缩略动画
        // 动画触发
        void SaveSnapshot()
        {
            // 拷贝画图
            Bitmap bmp_save = new Bitmap(videoWidth, videoHeight, PixelFormat.Format24bppRgb);
            // bmp is at raw sensor resolution and receives the colour frame; bmp_save, at video
            // size, is the picture that gets written to disk.
            Bitmap bmp = new Bitmap(irRawDataWidth,
             irRawDataHeight, PixelFormat.Format24bppRgb);
            // The block copy below moves Width*Height*3 bytes in one run from Scan0, so
            // displayBuffer_video must hold at least that many bytes and its row layout must match
            // the locked bitmap's stride.
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                                     ImageLockMode.WriteOnly, bmp.PixelFormat);
            //2.将rgb数据复制到位图中
            Marshal.Copy(displayBuffer_video, 0, bd.Scan0, bmp.Width * bmp.Height * 3);
            bmp.UnlockBits(bd);

            // A file name is made only when no path is already set; the timestamp reaches
            // ten-thousandths of a second, so snapshots taken in quick succession still get
            // distinct names.
            if (saveFilePath == "")
            {
                string time = System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-ffff");
                // For a CSV-paired picture the JPEG goes to taskFolder, and the same path is kept
                // in saveFilePathCSV so that both records can be matched.
                if (is_pictures_csv)
                {
                    saveFilePath = taskFolder + "\\" + time + ".jpg";
                    saveFilePathCSV = saveFilePath;
                }
                else
                {
                    // 图片保存位置
                    if (Directory.Exists(mainData.PicPath))
                    {
                        saveFilePath = mainData.PicPath + "\\" + time + ".jpg";
                    }
                    else
                    {
                        saveFilePath = exe_path + "\\Picture\\" + time + ".jpg";
                    }
                }
            }

            // 如果不保存CSV那么进行图片移动保存
            if (!is_saveCSV && !is_pictures_csv)
            {
                // The thumbnail animation at the end runs only when this flag is still set, so
                // CSV-related snapshots never animate.
                isPicMoving = true;
            }

            // Both request flags are cleared before drawing starts, so each request produces a
            // single snapshot.
            is_pictures = false;
            is_pictures_csv = false;

            // Invoke blocks until the delegate has run on the UI thread, so all drawing and the
            // reset of alert_flag finish before the save below. The delegate reads and writes form
            // fields such as graphics and text_size.
            this.Invoke(new Action(() =>
            {
                // graphics is a shared field; it is assigned here and disposed at the end of this
                // delegate.
                graphics = Graphics.FromImage(bmp_save);

                // 图片效果
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;                              //高质量，低速度  
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;     //高质量，低速度  
                // This line replaces the InterpolationMode set two lines earlier, so the bilinear
                // mode is the one used for scaling.
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;//高质量，低速度 
                // The raw-size frame is stretched to fill the whole video-size picture, and every
                // overlay after this point uses video coordinates.
                graphics.DrawImage(bmp, 0, 0, videoWidth, videoHeight);

                // 两图线条绘制
                int video_split_x = 0;
                int raw_split_x = 0;
                if (m_fun_model == FUN_MODEL.Compared)
                {
                    // video_split_x is the split in video pixels and raw_split_x the split in raw pixels.
                    // For example, a 640-wide view splits at 320.
                    video_split_x = videoWidth >> 1;
                    raw_split_x = irRawDataWidth >> 1;
                    // The split line is drawn at the same coordinates with two pens, black last,
                    // so how much white shows depends on the pens' widths.
                    graphics.DrawLine(penSolidWhite, video_split_x, 0, video_split_x, videoHeight);
                    graphics.DrawLine(penSolidBlack, video_split_x, 0, video_split_x, videoHeight);
                }

                // alert红框报警
                if (MyTool.getIntegerSomeBit(alert_flag, 9) == 1)
                {
                    // Bit 9 of alert_flag selects the full-frame border; the lime rectangle is
                    // drawn over the red one at the same position.
                    graphics.DrawRectangle(penSolidRed4, 0, 0, videoWidth, videoHeight);
                    graphics.DrawRectangle(penSolidLime4, 0, 0, videoWidth, videoHeight);
                }
                // 绘制点温度
                if (arry_point_len > 0)
                {
                    // Each point's temperature is read at its raw position, in row-major order,
                    // before conversion to video. For example, a point at (10, 5) with
                    // irRawDataWidth 256 reads index 5*256+10 = 1290.
                    for (int i = 0; i < arry_point_len; i++)
                    {
                        Point m_po = new Point(arry_point[i].shape_points[0].X, arry_point[i].shape_points[0].Y);
                        m_po = rawShapeToVideo(m_po);

                        Point p_point = new Point(m_po.X - 10, m_po.Y - 10);
                        float temp_value = mLastThermImage_video[arry_point[i].shape_points[0].Y * irRawDataWidth + arry_point[i].shape_points[0].X];
                        String str_temp;
                        // With TempUnit 1 the stored value is shown as it is; any other unit goes
                        // through UnitConversion(1, value) before formatting to one decimal.
                        if (mainData.TempUnit == 1)
                        {
                            str_temp = temp_value.ToString("0.0") + tempUnitStr;
                        }
                        else
                        {
                            str_temp = UnitConversion(1, temp_value).ToString("0.0") + tempUnitStr;
                        }
                        text_size = graphics.MeasureString(str_temp, tempTextFont);
                        Point m_point = M_DarwStringPoint(text_size, 10, m_po);

                        // 点温度
                        graphics.DrawImage(bmpMinTemp, p_point);
                        Brush re_brush = Brushes.White;
                        // A shape_flag of n tests alert bit n-1, so shape_flag 1 maps to bit 0,
                        // and a raised bit turns the text red.
                        if (MyTool.getIntegerSomeBit(alert_flag, arry_point[i].shape_flag - 1) == 1)
                        {
                            re_brush = Brushes.Red;
                        }
                        M_DarwString(graphics, tempTextFont, m_point, str_temp, Brushes.Black, re_brush);

                        // 点类型
                        M_DarwString(graphics, tempTextFont, new Point(m_po.X - 35, m_po.Y - 20), "PT" + arry_point[i].type_group_index, Brushes.Black, Brushes.White);
                    }
                }


                // 绘制箭头
                for (int i = 0; i < arry_arrow_len; i++)
                {
                    // Arrows whose is_draw is false are skipped, but they still count toward
                    // arry_arrow_len.
                    if (arry_arrow[i].is_draw)
                    {
                        Point m_p1 = arry_arrow[i].start_point;
                        Point m_p2 = arry_arrow[i].end_point;
                        m_p1 = rawShapeToVideo(m_p1);
                        m_p2 = rawShapeToVideo(m_p2);

                        using (Pen arrowPen = new Pen(arry_arrow[i].arrow_color))
                        {
                            DrawUArrowF(graphics, arrowPen, m_p1, m_p2);
                        }
                        // m_fancy_num_arrow is one-based, so the arrow at index i is selected when
                        // that number equals i+1. The selected arrow gets a 15-pixel square with a
                        // cross, offset (+5, -5) from its start point.
                        if (is_select_arrow && (m_fancy_num_arrow - 1) == i)
                        {
                            graphics.DrawRectangle(penSolidWhite, m_p1.X + 5, m_p1.Y - 5, 15, 15);
                            graphics.DrawRectangle(penSolidBlack_delete, m_p1.X + 5, m_p1.Y - 5, 15, 15);
                            graphics.DrawLine(penSolidWhite, m_p1.X + 5, m_p1.Y - 5, m_p1.X + 5 + 15, m_p1.Y - 5 + 15);
                            graphics.DrawLine(penSolidBlack_delete, m_p1.X + 5, m_p1.Y - 5, m_p1.X + 5 + 15, m_p1.Y - 5 + 15);
                            graphics.DrawLine(penSolidWhite, m_p1.X + 5 + 15, m_p1.Y - 5, m_p1.X + 5, m_p1.Y - 5 + 15);
                            graphics.DrawLine(penSolidBlack_delete, m_p1.X + 5 + 15, m_p1.Y - 5, m_p1.X + 5, m_p1.Y - 5 + 15);
                        }
                    }
                }

                // 修正形状颜色
                Pen m_pen = penSolidWhite;
                // 绘制形状
                if (arry_shape_len > 0)
                {
                    // Outlines and temperature regions come from arry_shape_video, but alarm bits
                    // come from arry_shape at the same index, so both arrays must stay aligned and
                    // hold at least arry_shape_len entries.
                    for (int i = 0; i < arry_shape_len; i++)
                    {
                        Point[] m_points = rawShapeToVideo(arry_shape_video[i].shape_points);
                        switch (arry_shape_video[i].shape_type)
                        {
                            case (int)SHAPE_TYPE.M_RECT:

                                m_pen = penSolidWhite;
                                if (MyTool.getIntegerSomeBit(alert_flag, arry_shape[i].shape_flag - 1) == 1)
                                {
                                    m_pen = penSolidRed;
                                }

                                // Width and height are point 1 minus point 0, so shape_points[0]
                                // must be the top-left corner and [1] the bottom-right one.
                                graphics.DrawRectangle(m_pen, m_points[0].X, m_points[0].Y, m_points[1].X - m_points[0].X, m_points[1].Y - m_points[0].Y);
                                graphics.DrawRectangle(penSolidBlack, m_points[0].X, m_points[0].Y, m_points[1].X - m_points[0].X, m_points[1].Y - m_points[0].Y);

                                if (is_show_height_temp) // 计算温度
                                {
                                    // The measured results go into the shared *_video fields, and
                                    // each shape overwrites them. The hottest-point marker drawn
                                    // just after this switch reads them.
                                    MyShapeCompute.getRectTemp(mLastThermImage_video, irRawDataWidth, irRawDataHeight, arry_shape_video[i].shape_points[0],
                                            (arry_shape_video[i].shape_points[1].X - arry_shape_video[i].shape_points[0].X),
                                            (arry_shape_video[i].shape_points[1].Y - arry_shape_video[i].shape_points[0].Y),
                                           ref atemp_video, ref pmax_video, ref tmax_video, ref pmin_video, ref tmin_video, ref ctemp_video);
                                }
                                // Only rectangles whose function code is LABEL get an "R" tag,
                                // placed just to the right of the rectangle's top edge.
                                if (arry_shape_video[i].shape_fun_code == (int)SHAPE_FUN_CODE.LABEL)
                                {
                                    M_DarwString(graphics, tempTextFont, new Point(m_points[1].X + 5, m_points[0].Y - 5 + 18), "R" + arry_shape_video[i].type_group_index, Brushes.Black, Brushes.White);
                                }
                                break;
                            case (int)SHAPE_TYPE.M_POLYGON:

                                m_pen = penSolidWhite;
                                if (MyTool.getIntegerSomeBit(alert_flag, arry_shape[i].shape_flag - 1) == 1)
                                {
                                    m_pen = penSolidRed;
                                }

                                graphics.DrawPolygon(m_pen, m_points);
                                graphics.DrawPolygon(penSolidBlack, m_points);
                                if (is_show_height_temp) // 计算温度
                                {
                                    // The polygon measurement is given the shape's min_p and max_p
                                    // bounds along with its vertices, all in raw coordinates.
                                    MyShapeCompute.getPolygonTemp(mLastThermImage_video, irRawDataWidth, irRawDataHeight, arry_shape_video[i].shape_points, arry_shape_video[i].min_p, arry_shape_video[i].max_p,
                                        ref atemp_video, ref pmax_video, ref tmax_video, ref pmin_video, ref tmin_video);
                                }
                                break;
                            case (int)SHAPE_TYPE.M_LINES:
                                // A polyline needs at least two converted points. Only the first
                                // points_len of them are drawn, so points_len must not exceed the
                                // array length.
                                if (m_points.Length >= 2)
                                {
                                    Point[] m_points_2 = new Point[arry_shape_video[i].points_len];
                                    for (int j = 0; j < arry_shape_video[i].points_len; j++)
                                    {
                                        m_points_2[j].X = m_points[j].X;
                                        m_points_2[j].Y = m_points[j].Y;
                                    }

                                    m_pen = penSolidWhite;
                                    if (MyTool.getIntegerSomeBit(alert_flag, arry_shape[i].shape_flag - 1) == 1)
                                    {
                                        m_pen = penSolidRed;
                                    }

                                    graphics.DrawLines(m_pen, m_points_2);
                                    graphics.DrawLines(penSolidBlack, m_points_2);
                                    if (is_show_height_temp) // 计算温度
                                    {
                                        MyShapeCompute.getLineTemp(mLastThermImage_video, irRawDataWidth, arry_shape_video[i].shape_points, arry_shape_video[i].points_len,
                                            ref atemp_video, ref pmax_video, ref tmax_video, ref pmin_video, ref tmin_video);
                                    }
                                }
                                break;
                        }

                        // 绘制最高点
                        if (is_show_height_temp)
                        {
                            // pmax_video is in raw coordinates and is converted before the marker
                            // icon is drawn at an offset of (-10, -10).
                            Point m_point = rawShapeToVideo(pmax_video);
                            Point p_point = new Point(m_point.X - 10, m_point.Y - 10);
                            graphics.DrawImage(bmpMaxTemp, p_point);
                            String str_temp;
                            if (mainData.TempUnit == 1)
                            {
                                str_temp = tmax_video.ToString("0.0") + tempUnitStr;
                            }
                            else
                            {
                                str_temp = UnitConversion(1, tmax_video).ToString("0.0") + tempUnitStr;
                            }
                            SizeF size = graphics.MeasureString(str_temp, tempTextFont);
                            // M_DarwStringPoint places the label relative to the marker using the
                            // measured text size and a gap of 10.
                            Point text_point = M_DarwStringPoint(size, 10, m_point);
                            M_DarwString(graphics, tempTextFont, text_point, str_temp, Brushes.Black, Brushes.White);
                        }

                        // Rectangles and polygons are repeated on the right half. Drawing x is
                        // shifted by video_split_x in video pixels, and the temperature region is
                        // shifted by raw_split_x in raw pixels, so the right copy measures the right
                        // half of the same frame. Other shape types get no copy.
                        if (m_fun_model == FUN_MODEL.Compared)
                        {
                            switch (arry_shape_video[i].shape_type)
                            {
                                case (int)SHAPE_TYPE.M_RECT:


                                    // The right-half rectangle is always drawn in white and black;
                                    // unlike the left copy, it never turns red for an alarm.
                                    graphics.DrawRectangle(penSolidWhite, m_points[0].X + video_split_x, m_points[0].Y, m_points[1].X - m_points[0].X, m_points[1].Y - m_points[0].Y);
                                    graphics.DrawRectangle(penSolidBlack, m_points[0].X + video_split_x, m_points[0].Y, m_points[1].X - m_points[0].X, m_points[1].Y - m_points[0].Y);

                                    if (is_show_height_temp) // 计算温度
                                    {
                                        Point pv = new Point(arry_shape_video[i].shape_points[0].X + raw_split_x, arry_shape_video[i].shape_points[0].Y);
                                        MyShapeCompute.getRectTemp(mLastThermImage_video, irRawDataWidth, irRawDataHeight, pv,
                                            (arry_shape_video[i].shape_points[1].X - arry_shape_video[i].shape_points[0].X),
                                            (arry_shape_video[i].shape_points[1].Y - arry_shape_video[i].shape_points[0].Y),
                                           ref atemp_video, ref pmax_video, ref tmax_video, ref pmin_video, ref tmin_video, ref ctemp_video);
                                    }
                                    break;
                                case (int)SHAPE_TYPE.M_POLYGON:


                                    // m_points_2 holds video coordinates shifted for drawing, and
                                    // m_points_3 holds raw coordinates shifted for measuring.
                                    // shape_points must have at least as many entries as m_points.
                                    Point[] m_points_2 = new Point[m_points.Length];
                                    Point[] m_points_3 = new Point[m_points.Length];
                                    for (int j = 0; j < m_points.Length; j++)
                                    {
                                        m_points_2[j] = new Point(m_points[j].X + video_split_x, m_points[j].Y);
                                        m_points_3[j] = new Point(arry_shape_video[i].shape_points[j].X + raw_split_x, arry_shape_video[i].shape_points[j].Y);
                                    }

                                    graphics.DrawPolygon(penSolidWhite, m_points_2);
                                    graphics.DrawPolygon(penSolidBlack, m_points_2);
                                    if (is_show_height_temp) // 计算温度
                                    {
                                        MyShapeCompute.getPolygonTemp(mLastThermImage_video, irRawDataWidth, irRawDataHeight, m_points_3, new Point(arry_shape_video[i].min_p.X + raw_split_x, arry_shape_video[i].min_p.Y), new Point(arry_shape_video[i].max_p.X + raw_split_x, arry_shape_video[i].max_p.Y),
                                            ref atemp_video, ref pmax_video, ref tmax_video, ref pmin_video, ref tmin_video);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // For the right copy this marker shows the values measured for the
                            // shifted region. For shape types that have no right-half case, the
                            // values from the left measurement are shown again.
                            if (is_show_height_temp)
                            {
                                Point m_point = rawShapeToVideo(pmax_video);
                                Point p_point = new Point(m_point.X - 10, m_point.Y - 10);
                                graphics.DrawImage(bmpMaxTemp, p_point);
                                String str_temp;
                                if (mainData.TempUnit == 1)
                                {
                                    str_temp = tmax_video.ToString("0.0") + tempUnitStr;
                                }
                                else
                                {
                                    str_temp = UnitConversion(1, tmax_video).ToString("0.0") + tempUnitStr;
                                }
                                SizeF size = graphics.MeasureString(str_temp, tempTextFont);
                                Point text_point = M_DarwStringPoint(size, 10, m_point);
                                M_DarwString(graphics, tempTextFont, text_point, str_temp, Brushes.Black, Brushes.White);
                            }
                        }
                    }
                }

                if (is_show_height_temp)
                {
                    // In compare mode with temperatures shown, each half of the frame gets its own
                    // maximum marker, in addition to the per-shape markers.
                    if (m_fun_model == FUN_MODEL.Compared)
                    {
                        {
                            // is_show_height_temp 左右对比两个矩形框
                            SHAPE_COM shape_com = new SHAPE_COM();
                            // Of this shape_com setup, only shape_points[0] is read below; the
                            // region sizes are passed as literal numbers.
                            shape_com.max_p = new Point(127, 95);
                            shape_com.min_p = new Point(0, 0);
                            shape_com.points_len = 2;
                            shape_com.shape_type = (int)SHAPE_TYPE.M_RECT;
                            shape_com.shape_is_draw = true;
                            Point[] points = new Point[2];
                            points[0] = new Point(0, 0);
                            points[1] = new Point(127, 95);
                            shape_com.shape_points = points;

                            switch (shape_com.shape_type)
                            {
                                case (int)SHAPE_TYPE.M_RECT:

                                    // The left region starts at x 0 and the right region at x
                                    // 0+128, each 127 wide and 192 tall, on a grid passed as 256
                                    // by 192 rather than irRawDataWidth by irRawDataHeight.
                                    MyShapeCompute.getRectTemp(mLastThermImage_video, 256, 192, new Point(shape_com.shape_points[0].X, shape_com.shape_points[0].Y), 127, 192,
                                        ref atemp, ref pmax, ref tmax, ref pmin, ref tmin, ref ctemp);
                                    // The right half writes to its own *_2 fields for the average,
                                    // hottest point, maximum and centre value. pmin and tmin are
                                    // shared with the left call, so after this call they hold the
                                    // right half's result.
                                    MyShapeCompute.getRectTemp(mLastThermImage_video, 256, 192, new Point(shape_com.shape_points[0].X + 128, shape_com.shape_points[0].Y), 127, 192,
                                            ref atemp_2, ref pmax_2, ref tmax_2, ref pmin, ref tmin, ref ctemp_2);
                                    break;
                                default:
                                    break;
                            }
                        }

                        // 绘制左右两边最大值
                        {
                            Point[] max_pt_array = new Point[2];
                            max_pt_array[0] = pmax;
                            max_pt_array[1] = pmax_2;
                            for (int i = 0; i < max_pt_array.Length; i++)
                            {
                                // 绘制最高点温度
                                Point m_point = max_pt_array[i];
                                m_point = rawShapeToVideo(m_point);
                                Point p_point = new Point(m_point.X - 10, m_point.Y - 10);
                                // The label shows the frame value re-read at each hottest point,
                                // indexed with irRawDataWidth, rather than tmax or tmax_2.
                                float temp_value = mLastThermImage_video[max_pt_array[i].Y * irRawDataWidth + max_pt_array[i].X];
                                String str_temp;
                                if (mainData.TempUnit == 1)
                                {
                                    str_temp = temp_value.ToString("0.0") + tempUnitStr;
                                }
                                else
                                {
                                    str_temp = UnitConversion(1, temp_value).ToString("0.0") + tempUnitStr;
                                }
                                text_size = graphics.MeasureString(str_temp, tempTextFont);
                                Point text_point = M_DarwStringPoint(text_size, 10, m_point);
                                graphics.DrawImage(bmpMaxTemp, p_point);
                                M_DarwString(graphics, tempTextFont, text_point, str_temp, Brushes.Black, Brushes.White);
                            }
                        }
                    }
                    else
                    {
                        // 绘制最高点温度
                        Point m_point = rawShapeToVideo(new Point(m_tempPoint.max_X, m_tempPoint.max_Y));
                        // Outside compare mode, one marker shows the frame maximum stored in
                        // m_tempPoint, which this method reads but does not compute.
                        Point p_point = new Point(m_point.X - 10, m_point.Y - 10);
                        graphics.DrawImage(bmpMaxTemp, p_point);
                        String str_temp;
                        if (mainData.TempUnit == 1)
                        {
                            str_temp = m_tempPoint.maxTemp.ToString("0.0") + tempUnitStr;
                        }
                        else
                        {
                            str_temp = UnitConversion(1, m_tempPoint.maxTemp).ToString("0.0") + tempUnitStr;
                        }
                        SizeF size = graphics.MeasureString(str_temp, tempTextFont);
                        Point text_point = M_DarwStringPoint(size, 10, m_point);
                        M_DarwString(graphics, tempTextFont, text_point, str_temp, Brushes.Black, Brushes.White);
                    }
                }

                // 绘制标签
                if (arry_lable_len > 0)
                {
                    Point m_point = new Point(0, 0);
                    for (int i = 0; i < arry_lable_len; i++)
                    {
                        // Label positions are stored in raw coordinates. Each label is drawn in
                        // its own font and colour, and the brush is disposed after every label.
                        m_point = arry_lable[i].point_location;

                        m_point = rawShapeToVideo(m_point);

                        using (SolidBrush labelBrush = new SolidBrush(arry_lable[i].label_color))
                        {
                            graphics.DrawString(arry_lable[i].label_str, arry_lable[i].label_font, labelBrush, m_point);
                        }
                    }
                }

                // The ambient reading is drawn only for CSV snapshots, right-aligned with a
                // 10-pixel margin. For example, with videoWidth 640 and text 90 wide, the text
                // starts at x 540.
                if (is_saveCSV)
                {
                    // 绘制环境温度
                    string str_temp = SensorTempStr + planTemp.ToString("0.0") + tempUnitStr;
                    SizeF size = graphics.MeasureString(str_temp, tempProbeTextFont);
                    M_DarwString(graphics, tempProbeTextFont, new Point(videoWidth - (int)size.Width - 10, 5), str_temp, Brushes.Black, Brushes.White);
                }

                // 输出图片
                graphics.Dispose();
                alert_flag = 0;
            }));
            // 保存
            try
            {
                GetEncoderInfo("image/jpeg");
                // The picture is written to NativePath(saveFilePath); the bitmaps are disposed on
                // both the success path and the failure path.
                bmp_save.Save(NativePath(saveFilePath),
                    ImageFormat.Jpeg);
                bmp.Dispose();
                bmp_save.Dispose();
                SaveRallefenJPEG(saveFilePath);
                // The saved path is kept in saveFilePath_ls for the thumbnail. saveFilePath is
                // then emptied, so the next snapshot creates a new timestamped name.
                saveFilePath_ls = saveFilePath;
                saveFilePath = "";
            }
            catch (System.Exception ea)
            {
                // On failure the bitmaps are still released, and saveFilePath is left as it was.
                // No thumbnail is shown, as no picture was saved.
                bmp.Dispose();
                bmp_save.Dispose();
                isPicMoving = false;
                Console.WriteLine("SaveJPEG===" + ea.ToString());
            }

            // seek picture 
            this.Invoke(new Action(() =>
            {
                // The thumbnail is loaded from the saved file, and only when the save succeeded
                // and the picture was not a CSV snapshot.
                if (isPicMoving)
                {
                    bmp_view = Example_GetThumb(saveFilePath_ls, bmp_view);
                    pictureBox_image.Image = bmp_view;

                    // A running animation is restarted by switching the timer off and on.
                    // Otherwise the animation starts at index 3.
                    if (animationTimer.Enabled)
                    {
                        animationTimer.Enabled = false;
                        animationTimer.Enabled = true;
                    }
                    else
                    {
                        animationIndex = 3;
                        animationTimer.Start();
                    }
                }
                // Both flags are reset here on the UI thread after the save attempt, whether or
                // not the picture was saved, so is_pic_lock stays set until the whole snapshot
                // sequence has finished.
                isPicMoving = false;
                // 释放锁
                is_pic_lock = false;
            }));


        }
        #endregion
    }
}
