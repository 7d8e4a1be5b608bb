// Stand-in for SharpGL's OpenGL wrapper: the calls the program makes, each a no-op.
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
    }
}
