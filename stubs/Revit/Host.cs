// Stand-in for the Revit host, not the real product: its part of loading a macro module, handing it
// the application and a document read from a text file, running one macro and unloading the module.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Macros;

namespace Autodesk.Revit
{
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Revit.exe <module.dll> <macro> <document> [language]");
                return 1;
            }
            try
            {
                var document = new Document();
                var lines = File.ReadAllLines(args[2]);
                for (int i = 0; i < lines.Length; i++)
                {
                    var parts = lines[i].Split(new[] { ' ' }, 2);
                    var element = parts[0] == "Material" ? new Material()
                        : parts[0] == "AppearanceAssetElement" ? (Element)new AppearanceAssetElement()
                        : throw new InvalidDataException("line " + (i + 1) + ": unknown class " + parts[0]);
                    element.Name = parts.Length > 1 ? parts[1] : "";
                    element.Id = new ElementId(i + 1);
                    document.Elements.Add(element);
                }
                var language = args.Length > 3 ? args[3] : "English_USA";
                if (!Enum.IsDefined(typeof(LanguageType), language))
                    throw new ArgumentException("unknown language " + language);
                var application = new Application { Language = (LanguageType)Enum.Parse(typeof(LanguageType), language) };

                var type = Assembly.LoadFrom(args[0]).GetTypes().Single(t => t.Name == "ThisApplication");
                var module = (ApplicationEntryPoint)Activator.CreateInstance(type);
                var macro = type.GetMethod(args[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                    ?? throw new MissingMethodException("no macro " + args[1] + " in " + args[0]);
                module.HostApplication = application;
                module.HostDocument = new UIDocument(document);
                module.FinishInitialization();
                macro.Invoke(module, null);
                module.OnShutdown();

                Console.WriteLine("UI language: " + application.UILanguage);
                foreach (var element in document.Elements)
                    Console.WriteLine(element.GetType().Name + " " + element.Name);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.GetBaseException().Message);
                return 1;
            }
        }
    }
}
