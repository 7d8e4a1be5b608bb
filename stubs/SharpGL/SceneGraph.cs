// Stand-in for SharpGL's scene graph: the element tree, its effects and the camera values, kept as set.
using System.Collections.Generic;
using SharpGL.SceneGraph.Cameras;
using SharpGL.SceneGraph.Core;
using SharpGL.SceneGraph.Effects;

namespace SharpGL.SceneGraph
{
    public class Vertex
    {
        public Vertex(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    /// <summary>The root element of a scene.</summary>
    public class SceneContainer : SceneElement
    {
    }

    public class Scene
    {
        public SceneContainer SceneContainer { get; } = new SceneContainer { Name = "Scene Container" };
        public Camera CurrentCamera { get; set; } = new LookAtCamera();
        /// <summary>Kept only: the stand-in has no bounding volumes to draw.</summary>
        public bool RenderBoundingVolumes { get; set; }
    }
}

namespace SharpGL.SceneGraph.Core
{
    /// <summary>
    /// Only Render is defined in this stub, while SharpGL's RenderMode also has Design and HitTest.
    /// </summary>
    public enum RenderMode
    {
        Render
    }

    public interface IRenderable
    {
        void Render(OpenGL gl, RenderMode renderMode);
    }

    public class SceneElement
    {
        public string Name { get; set; }
        public List<SceneElement> Children { get; } = new List<SceneElement>();
        public List<Effect> Effects { get; } = new List<Effect>();

        public void AddChild(SceneElement child)
        {
            Children.Add(child);
        }

        public void AddEffect(Effect effect)
        {
            Effects.Add(effect);
        }
    }
}

namespace SharpGL.SceneGraph.Primitives
{
    /// <summary>An element that only groups its children.</summary>
    public class Folder : SceneElement
    {
    }
}

namespace SharpGL.SceneGraph.Cameras
{
    public abstract class Camera
    {
        public Vertex Position { get; set; } = new Vertex(-10, -10, -10);
        public float Near { get; set; } = 0.5f;
        public float Far { get; set; } = 40f;
    }

    public class LookAtCamera : Camera
    {
        public Vertex Target { get; set; } = new Vertex(0, 0, 0);
        public Vertex UpVector { get; set; } = new Vertex(0, 0, 1);
    }
}
