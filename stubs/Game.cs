// Stand-in for the game: its world, hard settings and physics helper.
using UnityEngine;

namespace EFT
{
    public class GameWorld
    {
        public static int InteractiveLootMaskWPlayer = 1 << 1, LootMaskObstruction = 1 << 2;

        public GameObject FindInteractable(Ray ray, out RaycastHit hit)
        {
            hit = default;
            return null;
        }
    }

    public class EFTHardSettings
    {
        public static EFTHardSettings Instance = new();
        public float LOOT_RAYCAST_DISTANCE = 2, PLAYER_RAYCAST_DISTANCE = 1.5f, BEHIND_CAST = 1;
    }

    public class EFTPhysicsClass : Physics
    {
    }
}
