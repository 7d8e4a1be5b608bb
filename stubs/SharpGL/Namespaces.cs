// Stand-in for SharpGL's namespaces the program imports but takes no type from, each with an empty marker class.
namespace SharpGL.WinForms { public static class WinFormsStandIn { } }
namespace SharpGL.SceneGraph.Raytracing { public static class RaytracingStandIn { } }
namespace SharpGL.SceneGraph.Assets { public static class AssetsStandIn { } }
namespace SharpGL.SceneGraph.Lighting { public static class LightingStandIn { } }
namespace SharpGL.SceneGraph.Quadrics { public static class QuadricsStandIn { } }
