using EFT;
using UnityEngine;
using Xunit;
using static EFT.GameWorld;
using static ReachExtender.ReachExtenderPlugin;

namespace ReachExtender.Tests
{
    // Each test aims along z in a lane x of its own.
    public class FindInteractableTests
    {
        static FindInteractableTests()
        {
            new GameObject().AddComponent<ReachExtenderPlugin>();
        }

        private static GameObject Place(float x, float z, float size, int mask)
        {
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            obj.transform.position = new(x, 0, z);
            obj.transform.localScale = Vector3.one * size;
            obj.layer = int.TrailingZeroCount(mask);
            return obj;
        }

        private static GameObject Aim(float x, float radius, float distanceFromWall = 0)
        {
            SphereCastRadius.Value = radius;
            DistanceFromWall.Value = distanceFromWall;
            return new GameWorld().FindInteractable(new Ray(new(x, 0, 0), new(0, 0, 1)), out _);
        }

        [Fact]
        public void RayFindsLootAheadWithinReachOnly()
        {
            GameObject loot = Place(0.5f, 1, 0.4f, InteractiveLootMaskWPlayer);
            Assert.Null(Aim(0, 0));
            loot.transform.position = new(0, 0, 1);
            Assert.Same(loot, Aim(0, 0));
            loot.transform.position = new(0, 0, 3);
            Assert.Null(Aim(0, 0));
        }

        [Fact]
        public void SphereCastFindsLootBesideTheAim()
        {
            GameObject loot = Place(10.5f, 1, 0.4f, InteractiveLootMaskWPlayer);
            Assert.Same(loot, Aim(10, 0.4f));
        }

        [Fact]
        public void LootBehindWallCountsWithinWallDistance()
        {
            Place(20, 1, 1, LootMaskObstruction);
            GameObject loot = Place(20, 1.8f, 0.2f, InteractiveLootMaskWPlayer);
            Assert.Same(loot, Aim(20, 0, 1.5f));
            Assert.Null(Aim(20, 0, 1));
        }

        [Fact]
        public void DebugMarkerStandsWhereAimMeetsWall()
        {
            ShowSphereCastDebug.Value = true;
            Place(30, 2, 2, LootMaskObstruction);
            Aim(30, 0);
            Assert.Null(Sphere);
            Aim(30, 0.3f);
            Assert.Equal(new Vector3(30, 0, 1), Sphere.transform.position);
            Assert.Equal(0.6f, Sphere.transform.localScale.x);
            Assert.Null(Sphere.GetComponent<SphereCollider>());
        }
    }
}
