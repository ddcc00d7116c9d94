// Stand-in for the CAD behind Mrx.Plugin: it only journals the calls.
namespace Mrx.Plugin;

public struct Point
{
    double x, y, z;
    public Point(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => $"({x}, {y}, {z})";
}

public static class CCreateObject
{
    public static List<string> Journal = new();
    static ulong lastId;

    static unsafe ulong Create<T>(string call, ref T first, int count) where T : unmanaged
    {
        fixed (T* p = &first) for (int i = 0; i < count; i++) call += " " + p[i];
        Journal.Add(call + " -> " + ++lastId);
        return lastId;
    }

    public static ulong CreatePline(ref Point first, int count, bool closed) => Create("CreatePline closed=" + closed, ref first, count);
    public static ulong LoftSolid(ref ulong first, int count) => Create("LoftSolid", ref first, count);
    public static void ObjectDelete(ulong id) => Journal.Add($"ObjectDelete {id}");
    public static void ObjectTransform_Z(ulong id, double angle) => Journal.Add($"ObjectTransform_Z {id} {angle}");
    public static void ObjectMove(ulong id, Point from, Point to) => Journal.Add($"ObjectMove {id} {from} {to}");
}

public static class Tools
{
    public static void AddXData(ulong id, string key, string value) => CCreateObject.Journal.Add($"AddXData {id} {key}={value}");
    public static void SetObjectColor(ulong id, byte r, byte g, byte b) => CCreateObject.Journal.Add($"SetObjectColor {id} {r}, {g}, {b}");
}
