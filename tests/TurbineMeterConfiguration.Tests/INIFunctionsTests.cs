/*
 * Tests INIFunctions against a throwaway INI file. A written value reads back, a missing file,
 * section or key gives the caller's default, and rewriting one key keeps the other keys and
 * sections.
 */
using System;
using System.IO;
using TurbineMeterConfiguration;
using Xunit;

namespace TurbineMeterConfiguration.Tests
{
    public class INIFunctionsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own file name in the
        /// temp folder, and no file exists until a write.
        /// </summary>
        private readonly String iniFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, so a test that never wrote one does
            // not fail here.
            File.Delete(iniFilePath);
        }

        [Fact]
        public void WrittenValueReadsBack()
        {
            INIFunctions.WriteINIValue("main", "ConfigFilesLocation", @"C:\Meters", iniFilePath);
            Assert.Equal(@"C:\Meters", INIFunctions.ReadINIValue("main", "ConfigFilesLocation", iniFilePath, ""));
        }

        [Fact]
        public void MissingFileSectionOrKeyGivesTheDefault()
        {
            // This read comes before any write, so the file itself is missing; the two reads after
            // it cover the right key in another section and another key in the right section.
            Assert.Equal("True", INIFunctions.ReadINIValue("main", "OverwriteOK", iniFilePath, "True"));
            INIFunctions.WriteINIValue("other", "OverwriteOK", "False", iniFilePath);
            Assert.Equal("True", INIFunctions.ReadINIValue("main", "OverwriteOK", iniFilePath, "True"));
            INIFunctions.WriteINIValue("main", "AutoSaveOnConnect", "False", iniFilePath);
            Assert.Equal("True", INIFunctions.ReadINIValue("main", "OverwriteOK", iniFilePath, "True"));
        }

        [Fact]
        public void RewritingOneKeyKeepsTheOthers()
        {
            INIFunctions.WriteINIValue("main", "AutoSaveOnConnect", "True", iniFilePath);
            INIFunctions.WriteINIValue("main", "OverwriteOK", "True", iniFilePath);
            INIFunctions.WriteINIValue("other", "Key", "Value", iniFilePath);
            INIFunctions.WriteINIValue("main", "AutoSaveOnConnect", "False", iniFilePath);

            Assert.Equal("False", INIFunctions.ReadINIValue("main", "AutoSaveOnConnect", iniFilePath, ""));
            Assert.Equal("True", INIFunctions.ReadINIValue("main", "OverwriteOK", iniFilePath, ""));
            Assert.Equal("Value", INIFunctions.ReadINIValue("other", "Key", iniFilePath, ""));
            // The file holds [main], AutoSaveOnConnect=False, OverwriteOK=True, [other] and
            // Key=Value, because the last write replaced its line in place and did not add a
            // sixth.
            Assert.Equal(5, File.ReadAllLines(iniFilePath).Length);
        }
    }
}
