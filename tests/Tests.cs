/*
 * Tests FindInteractable with unit-diameter spheres on loot or wall layers, aiming along +z from
 * (x, 0, 0). All colliders share one static list, so each test works in its own x column to keep
 * clear of the other tests' rays.
 */
#:package xunit.v3@4.0.3
#:project ../src
#:property PublishAot=false
using UnityEngine;
using Xunit;
using static ReachExtender.ReachExtenderPlugin;

public class FindInteractableTests
{
    /// <summary>
    /// Creating the plugin once runs Awake, so the config entries exist before any test sets them.
    /// </summary>
    static FindInteractableTests() => new GameObject().AddComponent<ReachExtender.ReachExtenderPlugin>();

    private static GameObject Place(float x, float z, bool wall = false)
    {
        GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        obj.transform.position = new(x, 0, z);
        obj.layer = int.TrailingZeroCount(wall ? EFT.GameWorld.LootMaskObstruction : EFT.GameWorld.InteractiveLootMaskWPlayer);
        return obj;
    }

    private static GameObject Aim(float x, float radius)
    {
        SphereCastRadius.Value = radius;
        return new EFT.GameWorld().FindInteractable(new Ray(new(x, 0, 0), new(0, 0, 1)), out _);
    }

    [Fact]
    public void RayFindsLootAheadWithinReach()
    {
        GameObject loot = Place(1, 1);
        Assert.Null(Aim(0, 0));
        Assert.Same(loot, Aim(1, 0));
        // At z 3.5 the sphere's near surface is 3 units along the ray.
        loot.transform.position = new(1, 0, 3.5f);
        Assert.Null(Aim(1, 0));
    }

    [Fact]
    public void SphereCastFindsLootBesideTheAim()
    {
        // Reach is 0.5 + 0.6 = 1.1 and the sphere sits 1 off the aim, so only the widened cast
        // touches it.
        Assert.Same(Place(11, 1), Aim(10, 0.6f));
    }

    [Fact]
    public void LootBehindWallCountsNearIt()
    {
        Place(20, 1, wall: true);
        GameObject loot = Place(20, 2.2f);
        DistanceFromWall.Value = 2;
        // The ray meets the wall at z 0.5 and the loot's near side at z 1.7, which is 1.2 further
        // on.
        Assert.Same(loot, Aim(20, 0));
        DistanceFromWall.Value = 1;
        Assert.Null(Aim(20, 0));
    }

    [Fact]
    public void DebugMarkerStandsWhereAimMeetsWall()
    {
        ShowSphereCastDebug.Value = true;
        Place(30, 2, wall: true);
        Aim(30, 0);
        Assert.False(Sphere);
        Aim(30, 0.3f);
        // Radius 0.3 gives a reach of 0.8, so the cast stops at z 1.2 and touches the wall at z
        // 1.5. The marker's width is twice the radius.
        Assert.Equal(new Vector3(30, 0, 1.5f), Sphere.transform.position);
        Assert.Equal(0.6f, Sphere.transform.localScale.x);
        Assert.Null(Sphere.GetComponent<SphereCollider>());
    }
}
