/*
 * BepInEx plugin whose Awake binds three settings and then enables the interaction patch: a
 * sphere-cast radius (default 0), a distance from wall (default 0.5) and a debug toggle. Public
 * statics expose these settings and the debug marker to other code.
 */
using BepInEx;
using BepInEx.Configuration;
using ReachExtender.Patches;
using UnityEngine;

namespace ReachExtender
{
    [BepInPlugin("com.reachextender", "ReachExtender", "1.0.0")]
    public class ReachExtenderPlugin : BaseUnityPlugin
    {
        public static ConfigEntry<float> SphereCastRadius, DistanceFromWall;
        public static ConfigEntry<bool> ShowSphereCastDebug;
        public static GameObject Sphere;

        /// <summary>
        /// With the default 0.5 this gives 0.25.
        /// </summary>
        public static float DistanceFromWallSquared => DistanceFromWall.Value * DistanceFromWall.Value;

        private void Awake()
        {
            SphereCastRadius = Config.Bind("Main", "Sphere cast radius", 0f);
            DistanceFromWall = Config.Bind("Main", "Distance from wall", 0.5f);
            ShowSphereCastDebug = Config.Bind("Debug", "Show sphere cast", false);
            new InteractionRaycastPatch().Enable();
        }
    }
}
