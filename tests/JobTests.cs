using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class JobTests
{
    // Runs one macro of a module through the host, closing any message box it shows, and
    // returns what the host printed.
    private static string Run(string module, string macro, string language, params string[] document)
    {
        var path = Path.GetTempFileName();
        File.WriteAllLines(path, document);
        var output = new StringWriter();
        Console.SetOut(output);
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) => { foreach (var form in Application.OpenForms.Cast<Form>().ToArray()) form.Close(); };
            timer.Start();
            var dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, module + "_DeleteStandardMaterials2025.dll");
            Assert.Equal(0, Autodesk.Revit.Host.Main(new[] { dll, macro, path, language }));
        }
        File.Delete(path);
        return output.ToString().Replace("\r", "");
    }

    [Fact]
    public void Execute002DeletesOnlyElementsNamedStandard()
    {
        var output = Run("002", "Execute", "English_USA",
            "Material Standard", "Material Brick", "AppearanceAssetElement Standard",
            "Material Standard", "AppearanceAssetElement Standard Glass");
        Assert.Equal("UI language: English_USA\nMaterial Brick\nAppearanceAssetElement Standard Glass\n", output);
    }

    [Fact]
    public void Execute002KeepsADocumentWithoutStandard()
    {
        var output = Run("002", "Execute", "French", "Material Brick", "AppearanceAssetElement Glass");
        Assert.Equal("UI language: English_USA\nMaterial Brick\nAppearanceAssetElement Glass\n", output);
    }

    [Fact]
    public void Start001KeepsOnlySimplifiedChineseAndGivesOthersEnglish()
    {
        Assert.StartsWith("UI language: Chinese_Simplified\n", Run("001", "Execute", "Chinese_Simplified"));
        Assert.StartsWith("UI language: English_USA\n", Run("001", "Execute", "French"));
    }

    [Fact]
    public void Execute001LeavesTheDocumentWhole()
    {
        var output = Run("001", "Execute", "English_USA", "Material Standard", "AppearanceAssetElement Standard");
        Assert.Equal("UI language: English_USA\nMaterial Standard\nAppearanceAssetElement Standard\n", output);
    }
}
