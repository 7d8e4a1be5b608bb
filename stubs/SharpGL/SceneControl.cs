// Stand-in for SharpGL's WinForms scene control, written for this program from its calls.
// It does: hold a Scene with a LookAtCamera, raise OpenGLInitialized once when its handle
// exists, and while it is visible walk the scene about 20 times a second (TimerBased trigger),
// so that elements such as GridElement compute their geometry through the OpenGL stand-in.
// It does not: draw anything but its BackColor (and the frame time when DrawFPS is set);
// there is no OpenGL context, and RenderContextType is only kept.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SharpGL.SceneGraph;

namespace SharpGL
{
    public enum RenderContextType
    {
        DIBSection,
        NativeWindow,
        HiddenWindow,
        FBO
    }

    public enum RenderTrigger
    {
        TimerBased,
        Manual
    }

    public class SceneControl : UserControl, ISupportInitialize
    {
        const int FrameIntervalMs = 50;

        readonly Timer renderTimer = new Timer { Interval = FrameIntervalMs };
        readonly Stopwatch renderWatch = new Stopwatch();
        bool initialized;
        double lastRenderMs;

        public SceneControl()
        {
            Scene = new Scene();
            OpenGL = new OpenGL();
            renderTimer.Tick += (s, e) => DoRender();
        }

        public event EventHandler OpenGLInitialized;

        public Scene Scene { get; set; }
        public OpenGL OpenGL { get; }
        public bool DrawFPS { get; set; }
        public RenderContextType RenderContextType { get; set; }
        public RenderTrigger RenderTrigger { get; set; }

        public void BeginInit()
        {
            renderTimer.Stop();
        }

        public void EndInit()
        {
            renderTimer.Enabled = RenderTrigger == RenderTrigger.TimerBased;
        }

        /// <summary>Walks the scene once (the timer calls it while the control is visible).</summary>
        void DoRender()
        {
            if (!Visible || !IsHandleCreated)
                return;
            renderWatch.Restart();
            Scene.Render(OpenGL);
            lastRenderMs = renderWatch.Elapsed.TotalMilliseconds;
            if (DrawFPS)
                Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!initialized)
            {
                initialized = true;
                OpenGLInitialized?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DrawFPS)
            {
                using (Brush brush = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(string.Format("Render: {0:0.0} ms", lastRenderMs), Font, brush, 2, 2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                renderTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
