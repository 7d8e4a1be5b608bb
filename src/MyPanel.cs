using System.Windows.Forms;

namespace Thermalanalyzer
{
    /// <summary>
    /// Panel of the colour bar (LUT) widgets; double-buffered, as they are resized while dragged.
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }
    }
}
