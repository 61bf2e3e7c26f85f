/*
 * Saves the SIE_TIAE driver's tag data to a byte buffer and loads it into a fresh object to
 * compare the fields. It also exports a data type to XML and imports it back, including the forms
 * that Import rejects. The tests share the Plugin collection, so xUnit does not run them in
 * parallel with the other plugin tests.
 */
using System.IO;
using System.Xml;
using BradeVel.BaseClasses.EditDriver.Def;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.Drivers.SIE_TIAE;
using BradeVel.Drivers.SIE_TIAE.TagData;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>Job 23: the driver's tag data in its buffer and a data type in XML.</summary>
    [Collection("Plugin")]
    public class PluginDriverDataTests
    {
        /// <summary>
        /// Saves into a buffer that Save allocates, then loads it into a new object made the same
        /// way. Load's return is expected to be the saved size rounded up to a multiple of 4: a
        /// size of 53 gives (53 + 3) / 4 * 4 = 56.
        /// </summary>
        private static S7_DriverTagData SaveAndLoad(S7_DriverTagData data)
        {
            byte[] buffer = null;
            int size = data.Save(ref buffer, 4);
            S7_DriverTagData copy = (S7_DriverTagData)new DriverProperty().NewDriverTagDataHelper();
            Assert.Equal((uint)(size + 3) / 4 * 4, copy.Load(ref buffer, 4, (uint)size));
            return copy;
        }

        [Fact]
        public void DriverTagDataKeepsProjectPathFilterAndProgramName()
        {
            S7_DriverTagData data = (S7_DriverTagData)new DriverProperty().NewDriverTagDataHelper();
            // Tag files are keyed by a ushort number, so the copy is looked up by (ushort)3.
            data.AddTagFile(3, "Line");
            data.ProjectPath = "/projects/line.ap17";
            data.FilterIndex = 4;
            data.SelectedProgramName = "PLC1";
            S7_DriverTagData copy = SaveAndLoad(data);
            Assert.Equal(2, copy.Version);
            Assert.Equal("/projects/line.ap17", copy.ProjectPath);
            Assert.Equal(4, copy.FilterIndex);
            Assert.Equal("PLC1", copy.SelectedProgramName);
            Assert.Equal("Line", ((TagFile)copy.TagFiles[(ushort)3]).Name);

            // With no tag file, the loaded copy's project path and program name come back empty
            // even though data still holds them.
            data.TagFiles.Clear();
            copy = SaveAndLoad(data);
            Assert.Equal(string.Empty, copy.ProjectPath);
            Assert.Equal(string.Empty, copy.SelectedProgramName);
        }

        private static S7_TagDataType Import(string xml)
        {
            S7_TagDataType type = new S7_TagDataType(true);
            bool ok = type.Import(new XmlTagDataReader(XmlReader.Create(new StringReader(xml))), null);
            return ok ? type : null;
        }

        [Fact]
        public void DataTypeExportsAndImportsItsStringLength()
        {
            S7_TagDataType type = new S7_TagDataType(true) { Name = "STRING_10", Type = CommonDefs.DataType.SDB_STRING, DataSize = 80 };
            type.SetUseNameFlag();
            StringWriter text = new StringWriter();
            // Leaving out the XML declaration lets the output be compared as an exact string.
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                type.Export(new XmlTagDataWriter(writer), null);
            // DataSize 80 is exported as Length 10, and the import below turns Length 10 back into
            // 80.
            Assert.Equal("<TagDataType Name=\"STRING_10\" Type=\"STRING\"><Length>10</Length></TagDataType>", text.ToString());
            S7_TagDataType copy = Import(text.ToString());
            Assert.Equal("STRING_10", copy.Name);
            Assert.Equal(type.Type, copy.Type);
            Assert.Equal(80u, copy.DataSize);
            // Both the lower-case type name and the missing Name attribute are accepted.
            Assert.Equal(27u, Import("<TagDataType Type=\"wstring\"><Length>4</Length></TagDataType>").Type);
            // Import returns false for an unknown type or a STRING without a Length, and the
            // helper turns that into null.
            Assert.Null(Import("<TagDataType Name=\"X\" Type=\"NOSUCHTYPE\" />"));
            Assert.Null(Import("<TagDataType Name=\"X\" Type=\"STRING\" />"));
        }
    }
}
