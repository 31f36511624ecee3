// Stand-in for SpaceClaim, the host program that loads the add-in and clicks its commands.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Extensibility;

static class Host
{
    static void Main(string[] args)
    {
        var addIn = (IExtensibility)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetTypes().First(typeof(IExtensibility).IsAssignableFrom));
        addIn.Connect();
        ((ICommandExtensibility)addIn).Initialize();
        foreach (string name in XDocument.Parse(((IRibbonExtensibility)addIn).GetCustomUI()).Descendants("button").Attributes("command"))
            Console.WriteLine($"{name}: {Command.All[name].Text} - {Command.All[name].Hint}");
        foreach (string name in args.Skip(1))
            Command.All[name].Execute();
        Window.ActiveWindow.ActivePart.Curves.ForEach(Console.WriteLine);
        addIn.Disconnect();
    }
}
