// Stand-in for SharpGL's arcball effect, written for this program from its calls.
// It does: the arcball arithmetic (mouse positions mapped onto a unit sphere, the drag turned into
// a rotation quaternion and accumulated into a 4x4 matrix, a zoom scale), with the view axes taken
// from the camera given to the constructor; Push/Pop hand scale and matrix to the OpenGL stand-in.
// It does not: draw (the OpenGL calls are no-ops).
using System;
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
            ArcBall = new ArcBall(eyeX, eyeY, eyeZ, centerX, centerY, centerZ, upX, upY, upZ);
        }

        public ArcBall ArcBall { get; }

        public override void Push(OpenGL gl, SceneElement parentElement)
        {
            gl.PushMatrix();
            gl.Scale(ArcBall.Scale, ArcBall.Scale, ArcBall.Scale);
            gl.MultMatrix(ArcBall.Transform);
        }

        public override void Pop(OpenGL gl, SceneElement parentElement)
        {
            gl.PopMatrix();
        }
    }

    public class ArcBall
    {
        // View axes in world space: screen right, screen up, and towards the viewer.
        readonly float[] right, up, back;
        float adjustWidth = 1f, adjustHeight = 1f;
        float[] startVector = new float[3];
        float[] lastRotation = Identity();
        float[] transform = Identity();

        public ArcBall(float eyeX, float eyeY, float eyeZ, float centerX, float centerY, float centerZ, float upX, float upY, float upZ)
        {
            back = Normalize(new[] { eyeX - centerX, eyeY - centerY, eyeZ - centerZ });
            right = Normalize(Cross(new[] { upX, upY, upZ }, back));
            up = Cross(back, right);
        }

        /// <summary>Zoom factor applied before the rotation.</summary>
        public float Scale { get; set; } = 1f;

        /// <summary>The accumulated rotation, a 4x4 column-major matrix (a copy).</summary>
        internal float[] Transform { get { return (float[])transform.Clone(); } }

        public void SetBounds(int width, int height)
        {
            adjustWidth = 1f / ((width - 1f) * 0.5f);
            adjustHeight = 1f / ((height - 1f) * 0.5f);
        }

        public void MouseDown(int x, int y)
        {
            startVector = MapToSphere(x, y);
            lastRotation = transform;
        }

        public void MouseMove(int x, int y)
        {
            float[] current = MapToSphere(x, y);
            float[] axis = Cross(startVector, current);
            float[] rotation = Identity();
            if (Length(axis) > 1e-5f)
                rotation = FromQuaternion(axis[0], axis[1], axis[2], Dot(startVector, current));
            transform = Multiply(lastRotation, rotation);
        }

        /// <summary>Maps a control position onto the unit sphere, expressed in world axes.</summary>
        float[] MapToSphere(int x, int y)
        {
            float px = x * adjustWidth - 1f;
            float py = 1f - y * adjustHeight;
            float len2 = px * px + py * py;
            float pz = 0f;
            if (len2 > 1f)
            {
                float norm = 1f / (float)Math.Sqrt(len2);
                px *= norm;
                py *= norm;
            }
            else
                pz = (float)Math.Sqrt(1f - len2);
            float[] v = new float[3];
            for (int i = 0; i < 3; i++)
                v[i] = px * right[i] + py * up[i] + pz * back[i];
            return v;
        }

        static float[] FromQuaternion(float x, float y, float z, float w)
        {
            float n = x * x + y * y + z * z + w * w;
            float s = n > 0f ? 2f / n : 0f;
            float xs = x * s, ys = y * s, zs = z * s;
            float wx = w * xs, wy = w * ys, wz = w * zs;
            float xx = x * xs, xy = x * ys, xz = x * zs;
            float yy = y * ys, yz = y * zs, zz = z * zs;
            return new[]
            {
                1f - (yy + zz), xy + wz, xz - wy, 0f,
                xy - wz, 1f - (xx + zz), yz + wx, 0f,
                xz + wy, yz - wx, 1f - (xx + yy), 0f,
                0f, 0f, 0f, 1f
            };
        }

        static float[] Multiply(float[] a, float[] b)
        {
            float[] m = new float[16];
            for (int col = 0; col < 4; col++)
                for (int row = 0; row < 4; row++)
                    for (int k = 0; k < 4; k++)
                        m[col * 4 + row] += a[k * 4 + row] * b[col * 4 + k];
            return m;
        }

        static float[] Identity()
        {
            return new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        }

        static float[] Cross(float[] a, float[] b)
        {
            return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }

        static float Dot(float[] a, float[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        static float Length(float[] a)
        {
            return (float)Math.Sqrt(Dot(a, a));
        }

        static float[] Normalize(float[] a)
        {
            float len = Length(a);
            return len > 0f ? new[] { a[0] / len, a[1] / len, a[2] / len } : a;
        }
    }
}
