using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// Resource is a process-wide singleton: each test here starts from no instance and leaves none.
// The shipped config.cfg and language files are copied beside the tests; the program reads them
// relative to the working folder.
[Collection("Resource")]
public class ResourceTests : IDisposable
{
    private readonly string oldDir = Environment.CurrentDirectory;

    public ResourceTests()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        ResetResource();
    }

    public void Dispose()
    {
        ResetResource();
        Environment.CurrentDirectory = oldDir;
    }

    [Theory]
    [InlineData("SNMPV2_GET_COMMUNITY=", "SNMPV2_GET_COMMUNITY")]
    [InlineData("SHOW_HINT_CONFIG_LabAP2=778", "SHOW_HINT_CONFIG_LabAP2")]
    public void BrokenLineFailsAndIsNamed(string line, string errorLine)
    {
        string key = line.Substring(0, line.IndexOf('=') + 1);
        string cfg = Path.Combine(Path.GetTempPath(), "resource-" + Guid.NewGuid().ToString("N") + ".cfg");
        File.WriteAllLines(cfg, File.ReadAllLines("config.cfg").Select(l => l.StartsWith(key) ? line : l));

        Assert.False(Resource.initialize(cfg));
        Assert.Equal(errorLine, Resource.ERROR_LINE);
        Assert.False(Resource.hasBeenInitialized());
    }
}
