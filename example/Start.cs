// Does the host's part: starts the plugin, places objects and aims once.
#:project ../src/ReachExtender.csproj
#:property PublishAot=false
using EFT;
using ReachExtender;
using UnityEngine;
using static EFT.GameWorld;
using static ReachExtender.ReachExtenderPlugin;

new GameObject().AddComponent<ReachExtenderPlugin>();
SphereCastRadius.Value = float.Parse(args[0]);
DistanceFromWall.Value = float.Parse(args[1]);
ShowSphereCastDebug.Value = args[2] == "on";
List<GameObject> placed = new();
foreach (string[] part in args[4..].Select(arg => arg.Split(':')))
{
    GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
    obj.transform.position = Parse(part[1]);
    obj.transform.localScale = Vector3.one * float.Parse(part[2]);
    obj.layer = int.TrailingZeroCount(part[0] == "wall" ? LootMaskObstruction : InteractiveLootMaskWPlayer);
    placed.Add(obj);
}
string[] aim = args[3].Split(':');
GameObject found = new GameWorld().FindInteractable(new Ray(Parse(aim[0]), Parse(aim[1])), out _);
Console.WriteLine(found ? "reached " + args[4 + placed.IndexOf(found)] : "reached nothing");
if (Sphere)
{
    Vector3 at = Sphere.transform.position;
    Console.WriteLine($"marker at {at.x},{at.y},{at.z}, {Sphere.transform.localScale.x} wide");
}

static Vector3 Parse(string text)
{
    float[] c = Array.ConvertAll(text.Split(','), float.Parse);
    return new(c[0], c[1], c[2]);
}
