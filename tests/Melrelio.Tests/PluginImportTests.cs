/*
 * Runs the TIA tag import on a symbol tree written to a temporary file. Opening the project
 * directly is refused. The second test fetches a handle itself, puts it into the project's private
 * field through reflection, and analyses the tree into data types, tags and scopes. The analysis
 * is first run as a size calculation on a copy of the tag file and then imported into the file
 * itself, and the imported tags and data types are checked.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.Drivers.SIE_TIAE;
using BradeVel.Drivers.SIE_TIAE.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData.Controls;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>
    /// Job 22: the TIA tag import. TIAProject.Open refuses without a licence (the driver stand-in has none);
    /// behind that check, TIAProgram analyses a symbol tree of the stand-in into data types, tags and scopes,
    /// which the size check and the import bring into the tag file.
    /// </summary>
    [Collection("Plugin")]
    public class PluginImportTests
    {
        /// <summary>
        /// Each line has the form NODE, then a dotted path, a type and an optional address. DB,
        /// Struct, UDT and Tags lines open groups, and UDT:Motor refers to the Motor type declared
        /// under Types.
        /// </summary>
        private const string Tree =
            "NODE;PLC1;PLC;1500\n" +
            "NODE;PLC1.DB1;DB;DB1\n" +
            "NODE;PLC1.DB1.Speed;Int;DB1.DBW0\n" +
            "NODE;PLC1.DB1.Name;String[10];DB1.DBB2\n" +
            "NODE;PLC1.DB1.Values;Array[0..3] of Int;DB1.DBW14\n" +
            "NODE;PLC1.DB1.Nothing;String[0];DB1.DBB30\n" +
            "NODE;PLC1.DB1.Axis;Struct\n" +
            "NODE;PLC1.DB1.Axis.Pos;Real;DB1.DBD40\n" +
            "NODE;PLC1.Types.Motor;UDT\n" +
            "NODE;PLC1.Types.Motor.Rpm;Int\n" +
            "NODE;PLC1.Blocks.DB2;DB;DB2\n" +
            "NODE;PLC1.Blocks.DB2.M1;UDT:Motor\n" +
            "NODE;PLC1.Blocks.DB2.M1.Rpm;Int;DB2.DBW0\n" +
            "NODE;PLC1.Flags;Tags\n" +
            "NODE;PLC1.Flags.Start;Bool;M0.0\n" +
            "NODE;PLC1.Flags.Level;Int;IW2\n";

        private static string WriteTree(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void OpeningAProjectIsRefusedWithoutALicence()
        {
            S7_TagFile file = (S7_TagFile)new DriverProperty().NewTagFileHelper();
            TIAProject project = new TIAProject(null, file, new ImportLog(), true, "", new string[16]);
            // -1 is the refusal.
            Assert.Equal(-1, project.Open(WriteTree(Tree)));
        }

        [Fact]
        public void TheAnalysisOfASymbolTreeIsSizedAndImportedIntoTheTagFile()
        {
            S7_TagFile file = (S7_TagFile)new DriverProperty().NewTagFileHelper();
            ImportLog log = new ImportLog();
            TIAProject project = new TIAProject(null, file, log, true, "", new string[16]);
            // Behind Open's licence check: the project handle Open would take from the library.
            long handle = 0;
            // Reflection sets the private _ProjHandle, so the test depends on that field keeping
            // its name. Analyze then runs as if Open had succeeded.
            Assert.Equal(0, AGL4_APIs.Instance.OpenProject(WriteTree(Tree), ref handle));
            typeof(TIAProject).GetField("_ProjHandle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(project, handle);
            Assert.Equal(0, project.Analyze());
            Assert.Equal("PLC1", project.GetSelectedProgramName());
            Assert.StartsWith("# symbols saved", Encoding.ASCII.GetString(project.ExtraTagData));
            project.AnalyzeList.GetAnalyzeData(out ArrayList types, out ArrayList tags, out ArrayList scopes);
            Assert.Equal(0, project.Close());

            // A DB, a DB in a folder and a tag table each end their tags' scope; a PLC data type makes no tags.
            Assert.Equal(new[] { "PLC1$Blocks$DB2", "PLC1$DB1", "PLC1$Flags" }, scopes.ToArray().Select(c => ((ScopeInfo)c).Name));
            // Scope names join the path with $. The array type name uses full-width brackets and
            // full-width periods, exactly as written here.
            Assert.Equal(new[] { "PLC1$DB1.Speed:INT", "PLC1$DB1.Name:STRING_10", "PLC1$DB1.Values:ARRAY［0．．3］OF INT",
                "PLC1$DB1.Nothing:STRING_0", "PLC1$DB1.Axis:Struct", "PLC1$Blocks$DB2.M1:Motor", "PLC1$Flags.Start:BOOL", "PLC1$Flags.Level:INT" },
                tags.ToArray().Select(t => ((TagInfo)t).ScopeName + "." + ((TagInfo)t).Name + ":" + ((TagInfo)t).TypeName));
            // String[0] still produces its tag, but the log records an error for STRING_0.
            Assert.Contains(log.Entries.Cast<LogList.Entry>(), e => e.Object == "STRING_0" && e.Level == LogList.LogKind.ERR);

            types.Sort(new S7_TagImpotControl.DataTypeSort());
            byte[] buffer = null;
            // The Calculate pass runs on a duplicate, so only sized grows while file still holds
            // no tags.
            file.Save(ref buffer);
            S7_TagFile sized = file.Duplicate();
            sized.ImportViaTagImportDlg(S7_TagFile.ImportKind.Calculate, null, types, tags, scopes, new ArrayList(), TagFile.OverWriteMode.Question);
            Assert.True(sized.Size > file.Size);
            Assert.Empty(file.AllTags());

            ImportLog imported = file.ImportViaTagImportDlg(S7_TagFile.ImportKind.Import, null, types, tags, scopes, new ArrayList(), TagFile.OverWriteMode.Question);
            // Seven of the eight tags import; the remaining one is the error counted here,
            // matching the STRING_0 entry in the log.
            Assert.Equal(7, imported[ImportLog.DataKind.PLC_TAG].SuccessCount);
            Assert.Equal(1, imported[ImportLog.DataKind.PLC_TAG].ErrorCount);
            Assert.Equal(0u, file.SearchTag("PLC1$DB1.Speed").Info1);
            // The array of four INT elements has DataSize 16 × 4 = 64.
            Assert.Equal(16u * 4, file.GetDataType("ARRAY［0．．3］OF INT").DataSize);
            Assert.Equal(80u, file.GetDataType("STRING_10").DataSize);
            Assert.Equal("Rpm", ((TagInfo)Assert.Single(file.GetDataType("Motor").MemberList)).Name);
            Assert.Equal("Pos", ((TagInfo)Assert.Single(file.GetDataType("Struct").MemberList)).Name);
            // The first analysed tag, Speed, ends with Info1 0, the same as the tag found in the
            // file.
            Assert.Equal(0u, ((TagInfo)tags[0]).Info1);
        }
    }
}
