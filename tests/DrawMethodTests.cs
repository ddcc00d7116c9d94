/*
 * Runs the ZSD_ZT_CT plug-in against the journaling CAD stub and checks its name and exact call
 * sequence; Journal is static and never cleared here, so expecting ids from 1 assumes a fresh
 * journal.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    [Fact]
    public void DrawsZSD_ZT_CT()
    {
        var (names, draw) = ((IDrawMethod)new DrawMethod_ZSD_ZT_CT.DrawMethod_ZSD_ZT_CT()).DrawMethod();
        Assert.Equal(new[] { "ZSD_ZT_CT" }, names);
        var d = new Dictionary<string, double> { ["CTH1"] = 2, ["CTH2"] = 3, ["CTL"] = 10, ["CTW1"] = 1, ["CTW2"] = 3, ["a"] = 30, ["北偏角"] = 1, ["x"] = 100, ["y"] = 200, ["z"] = 5 };
        draw(new() { ["color"] = "#00FF00" }, d, new());
        // The expected Z rotation is 北偏角 plus a in radians, less a quarter turn: 1 + 0.5236 −
        // 1.5708 ≈ −0.0472. The numeric XData then follows in the dictionary's enumeration order.
        var expected = new[]
        {
            "CreatePline closed=True (-2, -5, -2) (4, -5, -2) (4, 5, -2) (-2, 5, -2) -> 1",
            "CreatePline closed=True (-2, -5, -5) (4, -5, -5) (4, 5, -5) (-2, 5, -5) -> 2",
            "LoftSolid 1 2 -> 3", "ObjectDelete 1", "ObjectDelete 2",
            $"ObjectTransform_Z 3 {1 + 30 * Math.PI / 180 - Math.PI / 2}",
            "ObjectMove 3 (0, 0, 0) (100, 200, 5)", "AddXData 3 color=#00FF00"
        }.Concat(d.Select(p => $"AddXData 3 {p.Key}={p.Value}")).Append("SetObjectColor 3 0, 255, 0");
        Assert.Equal(expected, CCreateObject.Journal);
    }
}
