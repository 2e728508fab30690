/*
 * Looks up named entries in three embedded resource tables of the executing assembly:
 * configuration text, exception messages and images. Each call builds a fresh ResourceManager.
 */
using System.Reflection;
using System.Resources;

namespace Fenratra.Cipher.Resource
{
    public static class Config
    {
        public static string GetConfigString(string name)
        {
            ResourceManager resourceManager = new ResourceManager("Fenratra.Cipher.Resource.Properties.Configuration", Assembly.GetExecutingAssembly());
            // With no culture passed, lookup uses the current UI culture, and an unknown name
            // yields null.
            return resourceManager.GetString(name);
        }

        public static string GetExceptionString(string name)
        {
            ResourceManager resourceManager = new ResourceManager("Fenratra.Cipher.Resource.Properties.Exceptions", Assembly.GetExecutingAssembly());
            return resourceManager.GetString(name);
        }

        public static object GetImage(string name)
        {
            ResourceManager resourceManager = new ResourceManager("Fenratra.Cipher.Resource.Properties.Images", Assembly.GetExecutingAssembly());
            // The result is untyped, so callers must cast it.
            return resourceManager.GetObject(name);
        }
    }
}
