using EFT;
using UnityEngine;
using Xunit;
using static EFT.GameWorld;
using static ReachExtender.ReachExtenderPlugin;

namespace ReachExtender.Tests
{
    // Each test aims along z in its own lane x.
    public class FindInteractableTests
    {
        static FindInteractableTests() => new GameObject().AddComponent<ReachExtenderPlugin>();

        private static GameObject Place(float x, float z, int mask)
        {
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            obj.transform.position = new(x, 0, z);
            obj.layer = int.TrailingZeroCount(mask);
            return obj;
        }

        private static GameObject Aim(float x, float radius)
        {
            SphereCastRadius.Value = radius;
            return new GameWorld().FindInteractable(new Ray(new(x, 0, 0), new(0, 0, 1)), out _);
        }

        [Fact]
        public void RayFindsLootAheadWithinReach()
        {
            GameObject loot = Place(1, 1, InteractiveLootMaskWPlayer);
            Assert.Null(Aim(0, 0));
            Assert.Same(loot, Aim(1, 0));
            loot.transform.position = new(1, 0, 3.5f);
            Assert.Null(Aim(1, 0));
        }

        [Fact]
        public void SphereCastFindsLootBesideTheAim()
        {
            Assert.Same(Place(11, 1, InteractiveLootMaskWPlayer), Aim(10, 0.6f));
        }

        [Fact]
        public void LootBehindWallCountsNearIt()
        {
            Place(20, 1, LootMaskObstruction);
            GameObject loot = Place(20, 2.2f, InteractiveLootMaskWPlayer);
            DistanceFromWall.Value = 2;
            Assert.Same(loot, Aim(20, 0));
            DistanceFromWall.Value = 1;
            Assert.Null(Aim(20, 0));
        }

        [Fact]
        public void DebugMarkerStandsWhereAimMeetsWall()
        {
            ShowSphereCastDebug.Value = true;
            Place(30, 2, LootMaskObstruction);
            Aim(30, 0);
            Assert.Null(Sphere);
            Aim(30, 0.3f);
            Assert.Equal(new Vector3(30, 0, 1.5f), Sphere.transform.position);
            Assert.Equal(0.6f, Sphere.transform.localScale.x);
            Assert.Null(Sphere.GetComponent<SphereCollider>());
        }
    }
}
