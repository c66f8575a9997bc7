// Stand-in for the plugin loader BepInEx: the plugin attribute, base class and settings.
using BepInEx.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ConfigFile Config = new();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue) => new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}
