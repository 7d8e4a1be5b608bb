using System;
using SharpGL;
using SharpGL.SceneGraph.Core;
using Thermalanalyzer;

namespace SharpGLWinformsApplication1
{
    /// <summary>
    /// The 3D heat map: a cols x rows relief of the raw frame, one vertex per sensor pixel. Each
    /// height is the pixel's raw value scaled over a temperature range (0 = bottom, 1 = top,
    /// clamped), box-blurred by the smoothing grade, and each vertex takes the palette colour of
    /// its height. The grid lies in the X/Z plane around the origin with heights along +Y.
    /// </summary>
    public class GridElement : SceneElement, IRenderable
    {
        private const float HeightScale = 40f; // world units of a height of 1

        private readonly int cols, rows;
        private readonly BGR_PIXEL[] palette;
        private readonly short[] frame;
        private readonly float[] heights;
        private readonly BGR_PIXEL[] colors;
        private readonly object sync = new object();
        private int widthType, smoothGrade;
        private float lineStart, lineEnd;
        private float maxTemp, minTemp;             // °C, of the last frame

        public GridElement(int cols, int rows, short[] raws, BGR_PIXEL[] palette)
        {
            this.cols = cols;
            this.rows = rows;
            this.palette = palette;
            frame = new short[cols * rows];
            heights = new float[cols * rows];
            colors = new BGR_PIXEL[cols * rows];
            Name = "GridElement";
            // Before the first frame the caller's buffer may not exist yet; the grid then stays flat.
            if (raws != null && raws.Length >= frame.Length)
            {
                Array.Copy(raws, frame, frame.Length);
                int rawMax = int.MinValue, rawMin = int.MaxValue;
                foreach (short raw in frame)
                {
                    rawMax = Math.Max(rawMax, raw);
                    rawMin = Math.Min(rawMin, raw);
                }
                Thermalanalyzer.UVCManage.DevGetTempTable(rawMax, out maxTemp);
                Thermalanalyzer.UVCManage.DevGetTempTable(rawMin, out minTemp);
            }
            Compute();
        }

        /// <summary>
        /// Sets how heights are scaled: type 0 over the frame's own min..max, type 1 over the band
        /// start..end (°C); smooth is the box-blur radius in pixels (0 = none). The last frame is
        /// recomputed.
        /// </summary>
        public void UpdateGLPar(int type, float start, float end, int smooth)
        {
            lock (sync)
            {
                widthType = type;
                lineStart = start;
                lineEnd = end;
                smoothGrade = smooth;
                Compute();
            }
        }

        /// <summary>Takes a new raw frame (at least cols x rows values) and its max/min in °C.</summary>
        public void Update(short[] raws, float maxTemp, float minTemp)
        {
            lock (sync)
            {
                Array.Copy(raws, frame, frame.Length);
                this.maxTemp = maxTemp;
                this.minTemp = minTemp;
                Compute();
            }
        }

        private void Compute()
        {
            float low = widthType == 1 ? lineStart : minTemp;
            float high = widthType == 1 ? lineEnd : maxTemp;
            Thermalanalyzer.UVCManage.DevGetTempToRaw(low, out int rawLow, out int rawHigh, high - low);
            float span = Math.Max(1, rawHigh - rawLow);
            for (int i = 0; i < frame.Length; i++)
            {
                heights[i] = Math.Max(0f, Math.Min(1f, (frame[i] - rawLow) / span));
            }
            if (smoothGrade > 0)
            {
                BoxBlur(heights, cols, rows, smoothGrade, 1, cols);
                BoxBlur(heights, rows, cols, smoothGrade, cols, 1);
            }
            int last = palette.Length - 1;
            for (int i = 0; i < heights.Length; i++)
            {
                colors[i] = palette[(int)(heights[i] * last + 0.5f)];
            }
        }

        /// <summary>
        /// Averages each value over radius neighbours along lines of length n (count lines, element
        /// step along a line, line step), the window cut at the edges.
        /// </summary>
        private static void BoxBlur(float[] data, int n, int count, int radius, int step, int lineStep)
        {
            float[] line = new float[n];
            for (int l = 0; l < count; l++)
            {
                int first = l * lineStep;
                for (int i = 0; i < n; i++)
                {
                    line[i] = data[first + i * step];
                }
                float sum = 0;
                int lo = 0, hi = -1;
                for (int i = 0; i < n; i++)
                {
                    while (hi < Math.Min(n - 1, i + radius))
                    {
                        sum += line[++hi];
                    }
                    while (lo < i - radius)
                    {
                        sum -= line[lo++];
                    }
                    data[first + i * step] = sum / (hi - lo + 1);
                }
            }
        }

        public void Render(OpenGL gl, RenderMode renderMode)
        {
            lock (sync)
            {
                gl.Begin(OpenGL.GL_QUADS);
                for (int r = 0; r < rows - 1; r++)
                {
                    for (int c = 0; c < cols - 1; c++)
                    {
                        RenderVertex(gl, c, r);
                        RenderVertex(gl, c + 1, r);
                        RenderVertex(gl, c + 1, r + 1);
                        RenderVertex(gl, c, r + 1);
                    }
                }
                gl.End();
            }
        }

        private void RenderVertex(OpenGL gl, int c, int r)
        {
            int i = r * cols + c;
            gl.Color(colors[i].r, colors[i].g, colors[i].b);
            gl.Vertex(c - cols / 2f, heights[i] * HeightScale, r - rows / 2f);
        }
    }
}
