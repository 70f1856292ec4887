/*
 * Checks three pieces against files and values: Resource reads a config and writes one changed key
 * back with every other line left in place, the discovery dialog lists an address range across a
 * byte boundary, and AP derives its major and minor version from firmware text. The first test
 * resets the Resource singleton before and after, so its initialize reads this test's file and no
 * other test sees that instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using wrapper;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// Resource is a process-wide singleton: tests that initialize it share this collection.
[Collection("Resource")]
public class WrapperTests
{
    [Fact]
    public void ResourceReadsConfigAndWritesBackInOrder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "wrapper-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string lang = Path.Combine(dir, "en-US.cfg");
        string cfg = Path.Combine(dir, "config.cfg");
        File.WriteAllLines(lang, new[] { "IDS_LANGUAGE_NAME=English" });
        // A comment line and a line without '=' sit among the keys, so the write-back check also
        // covers lines that are not settings.
        string[] lines = {
            "# settings", "DEFAULT_LANGUAGE_FILE=" + lang, "DEFAULT_COMMUNITY_STRING=public",
            "SNMPV1_GET_COMMUNITY=v1", "SNMPV2_GET_COMMUNITY=v2", "MAXIMUM_APS_NUMBER=32",
            "SELECTED_NIC=none", "AP_WEB_PORT=80", "[end]" };
        File.WriteAllLines(cfg, lines);

        ResetResource();
        try
        {
            Assert.True(Resource.initialize(cfg));
            Resource res = Resource.getInstance();
            Assert.Equal("v2", res.getValue("SNMPV2_GET_COMMUNITY"));
            Assert.Equal(80, res.getWebPort());
            // The file is checked after the finally, so it must already hold 8080 once setWebPort
            // returns.
            Assert.True(res.setWebPort(8080));
        }
        finally
        {
            ResetResource();
        }

        // Index 7 is the AP_WEB_PORT line; the file must match the input with only that line
        // changed.
        lines[7] = "AP_WEB_PORT=8080";
        Assert.Equal(lines, File.ReadAllLines(cfg));
    }

    [Fact]
    public void DiscoveryRangeCarriesIntoNextByte()
    {
        Type dialog = typeof(Resource).Assembly.GetType("ZENVIVIK.DialogAPDiscovering");
        MethodInfo getIpList = dialog.GetMethod("getIpList", BindingFlags.NonPublic | BindingFlags.Instance,
            null, new[] { typeof(string), typeof(string) }, null);
        // GetUninitializedObject gives an instance without running the form's constructor, so no
        // window is built for the call.
        var list = (List<IPAddress>)getIpList.Invoke(FormatterServices.GetUninitializedObject(dialog),
            new object[] { "192.0.2.254", "192.0.3.1" });

        Assert.Equal(new[] { "192.0.2.254", "192.0.2.255", "192.0.3.0", "192.0.3.1" },
            list.ConvertAll(a => a.ToString()));
    }

    [Fact]
    public void VersionFollowsFirmwareText()
    {
        using (AP ap = new AP("ap", "LabAP1", "192.0.2.1", "00:11:22:33:44:55", "V4.30(AB.1)", "6"))
        {
            Assert.Equal(AP_MAJOR_VERSION.MAJOR_4, ap.getVersion().vMajor);
            Assert.Equal(AP_MINOR_VERSION.MINOR_3, ap.getVersion().vMinor);

            ap.setFirmwareVersion("V5.1");
            Assert.Equal(AP_MAJOR_VERSION.MAJOR_5, ap.getVersion().vMajor);
            Assert.Equal(AP_MINOR_VERSION.VER_MINOR_UNKNOWN, ap.getVersion().vMinor);

            ap.setFirmwareVersion("unknown");
            Assert.Equal(AP_MAJOR_VERSION.VER_MAJOR_UNKNOWN, ap.getVersion().vMajor);
        }
    }
}
