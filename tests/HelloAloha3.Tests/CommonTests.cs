using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using HelloAloha3.Common;
using Xunit;

namespace HelloAloha3.Tests
{
    public class CommonTests
    {
        [Fact]
        public void IniFileRoundTrip()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            var ini = new IniFile(path);
            ini.WriteString("A", "Name", "メモ１");
            ini.WriteInteger("B", "Count", 7);
            ini.WriteString("A", "Other", "x");
            ini.WriteString("a", "name", "二");
            Assert.Equal("二", ini.ReadString("A", "Name", ""));
            Assert.Equal(7, ini.ReadInteger("B", "Count", 0));
            Assert.Equal(3, ini.ReadInteger("B", "Missing", 3));
            Assert.Equal("x", new IniFile(path).ReadString("A", "Other", ""));
            Assert.Equal(new[] { "[A]", "name=二", "Other=x", "[B]", "Count=7" }, File.ReadAllLines(path));
        }
    }
}
