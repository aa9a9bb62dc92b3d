// Does the host's part: draws with the key named by the first argument and name=value inputs.
using System.Collections.Generic;
using System.Linq;
using Mrx.Plugin;

class Program
{
    static void Main(string[] args)
    {
        IDrawMethod plugin = new DrawMethod_ZST_TS_2.DrawMethod_ZST_TS_2();
        var (keys, draw) = plugin.DrawMethod();
        var methods = keys.ToDictionary(key => key, key => draw);
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        foreach (var pair in args.Skip(1).Select(arg => arg.Split(new[] { '=' }, 2)))
        {
            if (double.TryParse(pair[1], out double number)) d[pair[0]] = number;
            else s[pair[0]] = pair[1];
        }
        methods[args[0]](s, d, new List<ulong>());
    }
}
