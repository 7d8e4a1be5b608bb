// Stand-in for SharpGL: namespaces the program only imports (`using`) and never takes a type from.
// Each holds one empty marker class so that the namespace exists; the stand-in has nothing here.
namespace SharpGL.WinForms { public static class WinFormsStandIn { } }
namespace SharpGL.SceneGraph.Raytracing { public static class RaytracingStandIn { } }
namespace SharpGL.SceneGraph.Assets { public static class AssetsStandIn { } }
namespace SharpGL.SceneGraph.Lighting { public static class LightingStandIn { } }
namespace SharpGL.SceneGraph.Quadrics { public static class QuadricsStandIn { } }
