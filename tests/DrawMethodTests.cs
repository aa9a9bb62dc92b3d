/*
 * Runs the plugin's single draw action on fixed numeric inputs and captures the stub host's
 * printed lines through a redirected console. xUnit gives each test its own writer, so the
 * captured output holds only that test's calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    readonly StringWriter output = new StringWriter();
    readonly Dictionary<string, double> d = new Dictionary<string, double>
    {
        ["ZJH1"] = 1000, ["ZJH2"] = 500, ["ZJL"] = 300, ["ZJW"] = 200, ["ZJD"] = 100,
        ["a"] = 30, ["x"] = 10, ["y"] = 20, ["z"] = 5, ["北偏角"] = 0.5,
    };

    void Draw(Dictionary<string, string> s)
    {
        IDrawMethod plugin = new DrawMethod_ZST_TS_2.DrawMethod_ZST_TS_2();
        var (keys, draw) = plugin.DrawMethod();
        Assert.Equal(new[] { "ZST_TS_2" }, keys);
        Console.SetOut(output);
        draw(s, d, new List<ulong>());
    }

    [Fact]
    public void DrawsTheLoftedSolidTurnedMovedAndColoured()
    {
        Draw(new Dictionary<string, string> { ["color"] = "#102030" });
        var lines = output.ToString().TrimEnd().Split('\n');
        // Ids come from a static counter shared across tests, so the first id is read from the
        // first line, and the next two calls take the following values.
        ulong c1 = ulong.Parse(lines[0].Split(' ').Last()), c2 = c1 + 1, id = c1 + 2;
        // With 北偏角 0.5 and a = 30, the turn is 0.5 + 0.5236 − 1.5708 ≈ −0.547 radians, and the
        // colour #102030 becomes 16 32 48.
        var expected = new[]
        {
            $"CreateCircle (-400, -300, -1000) 50 -> {c1}",
            $"CreateCircle (-400, -300, -1500) 50 -> {c2}",
            $"LoftSolid {c1}, {c2} -> {id}",
            $"ObjectDelete {c1}",
            $"ObjectDelete {c2}",
            $"ObjectTransform_Z {id} {0.5 + 30 * Math.PI / 180 - Math.PI / 2}",
            $"ObjectMove {id} (0, 0, 0) (10, 20, 5)",
            $"AddXData {id} color=#102030",
        }
        .Concat(d.Select(p => $"AddXData {id} {p.Key}={p.Value}"))
        .Append($"SetObjectColor {id} 16 32 48");
        Assert.Equal(expected, lines);
    }

    [Fact]
    public void WithoutColorThrowsAfterTheSolidIsCreated()
    {
        // With no color entry, the draw fails only after the solid has already been moved.
        Assert.Throws<KeyNotFoundException>(() => Draw(new Dictionary<string, string>()));
        Assert.Contains("ObjectMove", output.ToString());
    }
}
