// Stand-in for SharpGL's WinForms scene control: it shows its BackColor and, while visible, walks the scene 20 times a second without drawing.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharpGL.SceneGraph;
using SharpGL.SceneGraph.Core;
using SharpGL.SceneGraph.Effects;

namespace SharpGL
{
    public enum RenderContextType
    {
        DIBSection
    }

    public enum RenderTrigger
    {
        TimerBased
    }

    public class SceneControl : UserControl, ISupportInitialize
    {
        private readonly Timer renderTimer = new Timer { Interval = 50 };
        private readonly OpenGL gl = new OpenGL();
        private bool initialized;

        public SceneControl()
        {
            renderTimer.Tick += RenderTimer_Tick;
        }

        public event EventHandler OpenGLInitialized;

        public Scene Scene { get; } = new Scene();
        public bool DrawFPS { get; set; }
        public RenderContextType RenderContextType { get; set; }
        public RenderTrigger RenderTrigger { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            renderTimer.Start();
        }

        private void RenderTimer_Tick(object sender, EventArgs e)
        {
            if (Visible)
            {
                // The scene is walked but nothing is drawn, and DrawFPS is ignored; SharpGL's
                // control renders the scene with OpenGL.
                Render(Scene.SceneContainer);
            }
        }

        /// <summary>Renders an element and its children between its effects' Push and Pop.</summary>
        private void Render(SceneElement element)
        {
            foreach (Effect effect in element.Effects)
            {
                effect.Push(gl, element);
            }
            (element as IRenderable)?.Render(gl, RenderMode.Render);
            foreach (SceneElement child in element.Children)
            {
                Render(child);
            }
            for (int i = element.Effects.Count - 1; i >= 0; i--)
            {
                element.Effects[i].Pop(gl, element);
            }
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                renderTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
