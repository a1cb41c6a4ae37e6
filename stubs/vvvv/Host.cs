// Stand-in for the vvvv host: it loads a plugin node, fills its pins, evaluates it and prints the output.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VVVV.PluginInterfaces.V2;

public static class Host
{
    public static void Main(string[] args)
    {
        Console.WriteLine(string.Join(Environment.NewLine, Run(args[0], args[1..])));
    }

    public static string[] Run(string plugin, params string[] pins)
    {
        var given = pins.Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p[1].Split(','));
        var type = Assembly.Load(plugin).GetTypes().First(t => t.IsDefined(typeof(PluginInfoAttribute)));
        var node = (IPluginEvaluate)Activator.CreateInstance(type);
        var output = new Spread<string>();
        var spreadMax = 0;
        foreach (var field in type.GetFields())
        {
            var input = field.GetCustomAttribute<InputAttribute>();
            if (input != null)
            {
                var sliceType = field.FieldType.GetGenericArguments()[0];
                // An unset pin gets the numeric DefaultValue converted, even a string pin, where
                // vvvv gives string pins their DefaultString.
                var values = given.TryGetValue(input.Name, out var text) ? text : new object[] { input.DefaultValue };
                var slices = Array.CreateInstance(sliceType, values.Length);
                for (var i = 0; i < values.Length; i++)
                {
                    slices.SetValue(Convert.ChangeType(values[i], sliceType, CultureInfo.InvariantCulture), i);
                }
                field.SetValue(node, Activator.CreateInstance(typeof(Spread<>).MakeGenericType(sliceType), slices));
                spreadMax = Math.Max(spreadMax, values.Length);
            }
            else if (field.IsDefined(typeof(OutputAttribute)))
            {
                field.SetValue(node, output);
            }
        }
        // Evaluates the node once, where the vvvv host calls Evaluate on every frame.
        node.Evaluate(spreadMax);
        return Enumerable.Range(0, output.SliceCount).Select(i => output[i]).ToArray();
    }
}
