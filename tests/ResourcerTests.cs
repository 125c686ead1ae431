/*
 * Tests Resourcer against resources embedded in this test assembly: loading them as XML, image and
 * icon, copying their bytes out, reading from each constructor's chosen assembly, and the messages
 * thrown for a missing resource or file.
 */
using System;
using System.IO;
using Sizer;
using Xunit;

public class ResourcerTests
{
    /// <summary>
    /// Copies a resource stream to its end into an array so whole contents can be compared.
    /// </summary>
    static byte[] Bytes(Stream strem)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            strem.CopyTo(ms);
            return ms.ToArray();
        }
    }

    [Fact]
    public void LoadsAndExtractsEmbeddedResources()
    {
        Resourcer res = new Resourcer(typeof(ResourcerTests));
        Assert.Equal("sizer", res.LoadXML("sample.xml").DocumentElement.Name);
        Assert.Equal(2, res.LoadImage("dot.png").Width);
        Assert.Equal(4, res.LoadIcon("dot.ico").Width);

        byte[] png = Bytes(res.GetResourceStream("dot.png"));
        // Pins the embedded file's byte length, so the extracted copy below is checked against the
        // complete data.
        Assert.Equal(83, png.Length);

        string dir = Path.Combine(Path.GetTempPath(), "SizerRes" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string old = Environment.CurrentDirectory;
        try
        {
            res.ExtractAndSaveToFile("dot.png", Path.Combine(dir, "copy.png"));
            Assert.Equal(png, File.ReadAllBytes(Path.Combine(dir, "copy.png")));

            // Without a target path the file is written under the resource name in the current
            // directory; that directory is process-wide, so finally restores it.
            Environment.CurrentDirectory = dir;
            res.ExtractAndSaveToFile("dot.ico");
            Assert.Equal(Bytes(res.GetResourceStream("dot.ico")), File.ReadAllBytes(Path.Combine(dir, "dot.ico")));
        }
        finally
        {
            Environment.CurrentDirectory = old;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void EachWayOfMakingItReadsTheChosenAssembly()
    {
        Assert.NotNull(new Resourcer(typeof(ResourcerTests).Assembly.Location).LoadXML("sample.xml"));
        Assert.NotNull(new Resourcer(LoadMethod.FromCallingCode).LoadXML("sample.xml"));

        // FromCurrentCode reads the assembly that holds Resourcer, which lacks this resource, so
        // the load throws.
        Exception ex = Assert.Throws<Exception>(() => new Resourcer(LoadMethod.FromCurrentCode).LoadXML("sample.xml"));
        Assert.Equal("Can not find sample.xml resource in container file", ex.Message);
    }

    [Fact]
    public void MissingResourceOrFileThrowsWithItsMessage()
    {
        Resourcer res = new Resourcer(typeof(ResourcerTests));
        Assert.Equal("Can not find none.png resource in container file",
            Assert.Throws<Exception>(() => res.ExtractAndSaveToFile("none.png", "x.png")).Message);
        Assert.Equal("Specified file does not exist",
            Assert.Throws<Exception>(() => new Resourcer("no-such-file.dll")).Message);
    }
}
