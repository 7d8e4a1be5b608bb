// Stand-in for SharpGL's arcball effect: it takes the mouse and zoom calls and rotates nothing.
using SharpGL.SceneGraph.Core;

namespace SharpGL.SceneGraph.Effects
{
    public abstract class Effect
    {
        public abstract void Push(OpenGL gl, SceneElement parentElement);
        public abstract void Pop(OpenGL gl, SceneElement parentElement);
    }

    public class ArcBallEffect : Effect
    {
        public ArcBallEffect(float eyeX, float eyeY, float eyeZ, float centerX, float centerY, float centerZ, float upX, float upY, float upZ)
        {
        }

        public ArcBall ArcBall { get; } = new ArcBall();

        /// <summary>
        /// Empty here; SharpGL's effect pushes the matrix and applies the arcball rotation.
        /// </summary>
        public override void Push(OpenGL gl, SceneElement parentElement)
        {
        }

        public override void Pop(OpenGL gl, SceneElement parentElement)
        {
        }
    }

    public class ArcBall
    {
        public float Scale { get; set; } = 1f;

        public void SetBounds(int width, int height)
        {
        }

        public void MouseDown(int x, int y)
        {
        }

        public void MouseMove(int x, int y)
        {
        }
    }
}
