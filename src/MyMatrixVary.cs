using System.Drawing;

namespace Thermalanalyzer
{
    /// <summary>
    /// Turns and mirrors pixel positions. width/height are those of the frame the point is in
    /// after the operation (the same as before it for modes 2, 4 and 5).
    /// </summary>
    public static class MyMatrixVary
    {
        // mode 1: quarter turn clockwise, 2: half turn, 3: quarter turn anticlockwise, 4: X mirror,
        // 5: Y mirror. PCBForm passes its turned matrix size (W, H) to mode 1 and (H, W) to mode 3,
        // so the two undo each other; other modes leave the point as it is.
        public static Point RotatePoint(Point p, int width, int height, int mode)
        {
            switch (mode)
            {
                case 1:
                    return new Point(width - 1 - p.Y, p.X);
                case 2:
                    return new Point(width - 1 - p.X, height - 1 - p.Y);
                case 3:
                    return new Point(p.Y, height - 1 - p.X);
                case 4:
                    return new Point(width - 1 - p.X, p.Y);
                case 5:
                    return new Point(p.X, height - 1 - p.Y);
                default:
                    return p;
            }
        }
    }
}
