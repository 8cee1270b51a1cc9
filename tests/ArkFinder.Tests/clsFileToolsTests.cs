using System;
using System.Collections;
using System.IO;
using System.Threading;
using bririRo.FileTools;
using miravelArgs;
using Xunit;

namespace ArkFinder.Tests
{
    public class clsFileToolsTests
    {
        [Fact]
        public void FileMatch_StarPattern()
        {
            Assert.True(clsFileTools.FileMatch("report.TXT", "*.txt"));
            Assert.False(clsFileTools.FileMatch("report.doc", "*.txt"));
        }
    }
}
