// Anchor types for the language string tables (Resources\Resource*.resx). SetLang reads only
// their .Assembly; the tables are embedded as Thermalanalyzer.resources.Resource*.resources.
namespace Thermalanalyzer.Resources
{
    public class ResourceZH { }
    public class ResourceEN { }
    public class ResourceES { }
    public class ResourceZH_HANT { }
}
