// Stand-ins for the game, its loader BepInEx and its mod framework.
using System.Reflection;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace EFT
{
    public class GameWorld
    {
        public static int InteractiveLootMaskWPlayer = 2, LootMaskObstruction = 4;

        public GameObject FindInteractable(Ray ray, out RaycastHit hit) => throw new NotImplementedException();
    }

    public class EFTHardSettings
    {
        public static EFTHardSettings Instance = new();
        public float LOOT_RAYCAST_DISTANCE = 2, PLAYER_RAYCAST_DISTANCE = 1.5f, BEHIND_CAST = 1;
    }

    public class EFTPhysicsClass : Physics;
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : Component
    {
        protected ConfigFile Config = new();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        /// <summary>
        /// In this stub, Bind returns a fresh entry holding the default, whereas BepInEx's Bind
        /// also loads any value saved in the config file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue) => new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}

namespace SPT.Reflection.Patching
{
    public class PatchPrefixAttribute : Attribute;

    public abstract class ModulePatch
    {
        protected abstract MethodBase GetTargetMethod();

        public void Enable() => new Harmony(GetType().Name).Patch(GetTargetMethod(), new(AccessTools.FirstMethod(GetType(), m => m.IsDefined(typeof(PatchPrefixAttribute)))));
    }
}
