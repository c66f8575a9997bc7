/*
 * Args 0–2 set cast radius, wall distance and the debug switch, args 3–8 give the ray's origin and
 * direction, and each later group of five gives a sphere's kind, x, y, z and diameter. The program
 * then makes one FindInteractable call and prints what it reached and the debug marker.
 */
#:project ../src
#:property PublishAot=false
using EFT;
using UnityEngine;
using static ReachExtender.ReachExtenderPlugin;

// This must run first, because AddComponent runs Awake, and Awake binds the config entries that
// the next lines assign.
new GameObject().AddComponent<ReachExtender.ReachExtenderPlugin>();
SphereCastRadius.Value = F(0);
DistanceFromWall.Value = F(1);
ShowSphereCastDebug.Value = args[2] == "on";
for (int i = 9; i < args.Length; i += 5)
{
    GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
    obj.transform.position = V(i + 1);
    obj.transform.localScale = Vector3.one * F(i + 4);
    // Each mask is a single bit, so its trailing zero count is the layer it selects: mask 4 gives
    // layer 2, and mask 2 gives layer 1.
    obj.layer = int.TrailingZeroCount(args[i] == "wall" ? GameWorld.LootMaskObstruction : GameWorld.InteractiveLootMaskWPlayer);
}
GameObject found = new GameWorld().FindInteractable(new Ray(V(3), V(6)), out _);
Console.WriteLine(found ? "reached loot at " + S(found.transform.position) : "reached nothing");
Console.WriteLine(Sphere ? $"marker at {S(Sphere.transform.position)}, {Sphere.transform.localScale.x} wide" : "no marker");

float F(int i) => float.Parse(args[i]);
Vector3 V(int i) => new(F(i), F(i + 1), F(i + 2));
string S(Vector3 v) => $"{v.x} {v.y} {v.z}";
