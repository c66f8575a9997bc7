    using System.Reflection;
    using EFT;
    using SPT.Reflection.Patching;
    using UnityEngine;

    namespace ReachExtender.Patches
    {
        internal class InteractionRaycastPatch : ModulePatch
        {
            protected override MethodBase GetTargetMethod()
            {
                return typeof(GameWorld).GetMethod("FindInteractable");
            }

            [PatchPrefix]
            private static bool PatchPrefix(GameWorld __instance, ref GameObject __result, Ray ray, out RaycastHit hit)
            {
                //This prefix is copied pretty much as-is, with the exception
                //of the "capsule" raycast being replaced with a sphere cast, if
                //the user has the sphere cast option enabled.

                __result = null;

                GameObject hitGameObject = null;



                //Based on the setting, cast either a sphere or a raycast
                if (ReachExtenderPlugin.SphereCastRadius.Value == 0)
                {
                    hitGameObject = EFTPhysicsClass.Raycast(ray, out hit,
                        Mathf.Max(EFTHardSettings.Instance.LOOT_RAYCAST_DISTANCE, EFTHardSettings.Instance.PLAYER_RAYCAST_DISTANCE + EFTHardSettings.Instance.BEHIND_CAST),  //This mask need both player and loot
                        GameWorld.InteractiveLootMaskWPlayer)
                        ? hit.collider.gameObject : null;
                }
                else
                {
                    //https://docs.unity3d.com/ScriptReference/Physics.SphereCast.html
                    hitGameObject = EFTPhysicsClass.SphereCast(ray, ReachExtenderPlugin.SphereCastRadius.Value, out hit,
                        Mathf.Max(EFTHardSettings.Instance.LOOT_RAYCAST_DISTANCE, EFTHardSettings.Instance.PLAYER_RAYCAST_DISTANCE + EFTHardSettings.Instance.BEHIND_CAST),  //This mask need both player and loot
                        GameWorld.InteractiveLootMaskWPlayer)
                        ? hit.collider.gameObject : null;
                }




                //SphereCast debug
                RaycastHit sphereDebug;
                if (ReachExtenderPlugin.ShowSphereCastDebug.Value && ReachExtenderPlugin.SphereCastRadius.Value != 0)
                {
                    // This debug ray only sees obstruction geometry and has no length limit, so
                    // the marker shows where the aim meets a wall, not what the probe hit.
                    GameObject hitGameObjectDebug = EFTPhysicsClass.Raycast(ray, out sphereDebug,
                        float.PositiveInfinity,
                        GameWorld.LootMaskObstruction)
                        ? sphereDebug.collider.gameObject : null;

                    if (ReachExtenderPlugin.Sphere == null)
                    {
                        ReachExtenderPlugin.Sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                        GameObject.Destroy(ReachExtenderPlugin.Sphere.GetComponent<SphereCollider>()); //Remove collider
                        Color newColor = Color.red;
                        newColor.a = 0.5f;
                        Material sharedMaterial = new Material(Shader.Find("Legacy Shaders/Transparent/Diffuse"));
                        sharedMaterial.SetColor("_Color", newColor);
                        ReachExtenderPlugin.Sphere.GetComponent<MeshRenderer>().sharedMaterial = sharedMaterial;
                    }
                    // If the debug ray hits nothing, the marker stays where it was last placed.
                    if (hitGameObjectDebug)
                    {
                        ReachExtenderPlugin.Sphere.transform.position = ray.GetPoint(sphereDebug.distance);
                        // A primitive sphere is 1 unit across, so its scale is the diameter,
                        // radius times two.
                        ReachExtenderPlugin.Sphere.transform.localScale = Vector3.one * (ReachExtenderPlugin.SphereCastRadius.Value * 2);
                    }

                }



                if (hitGameObject) //If hits object
                {
                    //Additional checks if object is closer than the wall
                    if (!Physics.Linecast(ray.origin, hit.point,
                                          out RaycastHit wallHit,
                                          GameWorld.LootMaskObstruction))
                    {
                        __result = hitGameObject; //If walls are not detected, proceed as usual
                    }
                    else if ((wallHit.point - hitGameObject.transform.position).sqrMagnitude
                        <= ReachExtenderPlugin.DistanceFromWallSquared)
                        //Check to see if object were found within configured distance
                        //to a wall--if so, consider it an actual legit hit.
                    {
                        __result = hitGameObject;
                    }
                }

                // Returning false skips the game's own FindInteractable, so __result and hit must
                // both be set on every path.
                return false;
            }
        }
    }
