// Stand-in for SharpGL's OpenGL wrapper, written for this program from its calls.
// It does: offer the GL calls and constants the scene stand-in and GridElement use, so their
// geometry code runs. It does not: draw; there is no OpenGL context, every call is a no-op.
namespace SharpGL
{
    public class OpenGL
    {
        public const uint GL_QUADS = 0x0007;

        public void Begin(uint mode) { }
        public void End() { }
        public void Color(byte red, byte green, byte blue) { }
        public void Vertex(float x, float y, float z) { }
        public void PushMatrix() { }
        public void PopMatrix() { }
        public void Scale(float x, float y, float z) { }
        public void MultMatrix(float[] m) { }
    }
}
