// Stand-in for the host program: the plug-in contract and a Main that runs a plug-in.
using System.Reflection;

namespace MainFormWithIterface;

public interface IDrawMethod
{
    (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
}

static class Program
{
    static void Main(string[] args)
    {
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        foreach (var pair in args.Skip(1).Select(a => a.Split('=')))
        {
            if (double.TryParse(pair[1], out double number)) d[pair[0]] = number;
            else s[pair[0]] = pair[1];
        }
        Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
            .SelectMany(file => Assembly.LoadFrom(file).GetTypes())
            .Where(t => typeof(IDrawMethod).IsAssignableFrom(t))
            .Select(t => ((IDrawMethod)Activator.CreateInstance(t)).DrawMethod())
            .First(m => m.Item1.Contains(args[0])).Item2(s, d, new());
        Mrx.Plugin.CCreateObject.Journal.ForEach(Console.WriteLine);
    }
}
