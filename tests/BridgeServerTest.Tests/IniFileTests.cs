/*
 * Checks IniFile against a temp file: a missing key or a missing section reads as an empty string;
 * a write changes an existing value in place, adds a new key at the end of its section before the
 * blank line, and appends a missing section at the end of the file, leaving the other lines as
 * they were.
 */
using System;
using System.IO;
using MasterCore.utils;
using Xunit;

namespace BridgeServerTest.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ReadsMissingAsEmptyAndWritesOneValueKeepingTheRest()
        {
            String path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "[A]", "x=1", "", "[B]", "x=2" });
            IniFile ini = new IniFile(path);

            Assert.Equal("", ini.IniReadValue("A", "y"));
            Assert.Equal("", ini.IniReadValue("C", "x"));
            Assert.Equal("2", ini.IniReadValue("B", "x"));

            ini.IniWriteValue("A", "x", "3");
            ini.IniWriteValue("A", "y", "4");
            ini.IniWriteValue("C", "z", "5");
            Assert.Equal(new[] { "[A]", "x=3", "y=4", "", "[B]", "x=2", "[C]", "z=5" }, File.ReadAllLines(path));
            File.Delete(path);
        }
    }
}
