/*
 * Tests the S7 tag editor by driving its private handlers through reflection against one tag file
 * built in memory. OpenEditor imports a string data type, a scope and three tags into a new file
 * for program PLC1, then opens the tag form on that file and returns its main control. The tests
 * then act on that control and check the file object directly. Deleting a tag must drop a data
 * type only with its last user. The program-name check box must rename scopes and tag keys and
 * then undo it. A third test checks that Import opens the driver's import form.
 */
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.Control;
using BradeVel.Drivers.SIE_TIAE;
using BradeVel.Drivers.SIE_TIAE.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData.Controls;
using BradeVel.Drivers.SIE_TIAE.TagData.Form;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>Job 21: the tag editor deletes tags (with the data types only they used) and switches the program name.</summary>
    [Collection("Plugin")]
    public class PluginTagEditorTests
    {
        private static S7_TagMainInfoControl OpenEditor(out S7_TagFile file)
        {
            DriverProperty dp = new DriverProperty();
            // The tag data is created through the driver property and selects PLC1, the same name
            // the tag file is added under.
            S7_DriverTagData data = (S7_DriverTagData)dp.NewDriverTagDataHelper();
            data.SelectedProgramName = "PLC1";
            file = (S7_TagFile)data.AddTagFile(1, "PLC1");
            // Name and Label both use STRING_10 and Speed uses INT, so the delete test can remove
            // one user of the string type and then its last user.
            S7_TagDataType text = new S7_TagDataType(true) { Name = "STRING_10", Type = CommonDefs.DataType.SDB_STRING, DataSize = 80 };
            S7_TIA_ScopeInfo scope = new S7_TIA_ScopeInfo(true) { Name = "PLC1$DB1" };
            ArrayList tags = new ArrayList();
            foreach (string[] t in new[] { new[] { "Name", "STRING_10" }, new[] { "Label", "STRING_10" }, new[] { "Speed", "INT" } })
                tags.Add(new S7_TagInfo(true) { Name = t[0], TypeName = t[1], ScopeName = "PLC1$DB1" });
            file.Import(new ArrayList { text }, tags, new ArrayList { scope }, new ArrayList(), TagFile.OverWriteMode.OverWrite);
            // The form is initialized on the same driver property, tag data and file, so anything
            // the editor changes shows up in the file the tests inspect.
            S7_TagMainInfoForm form = new S7_TagMainInfoForm(S7Series.Instance, false);
            form.Initialize(dp, data, file, null);
            return (S7_TagMainInfoControl)form.MainInfoControl;
        }

        /// <summary>The first control of type T in c and its children, as the host finds a page's controls.</summary>
        private static T Find<T>(Control c) where T : Control
        {
            // Depth-first search that tests c itself before its children, taking each child
            // subtree in order and returning the first match or null when none matches.
            if (c is T found) return found;
            foreach (Control child in c.Controls)
                if ((found = Find<T>(child)) != null) return found;
            return null;
        }

        private static bool Delete(S7_TagMainInfoControl editor, string tagName)
        {
            // Marks only the items whose tag name equals tagName as selected and clears all
            // others, so a name that matches no tag leaves nothing selected.
            foreach (ListViewItem item in Find<TagListViewControl>(editor).ListView.Items) item.Selected = ((TagInfo)item.Tag).Name == tagName;
            // DeleteTag is non-public and declared on the base control, so it is found there by
            // reflection and invoked on the S7 editor; its bool result becomes the helper's
            // result.
            return (bool)typeof(TagMainInfoControl).GetMethod("DeleteTag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
        }

        [Fact]
        public void DeletingTagsDropsADataTypeOnlyWithItsLastTag()
        {
            S7_TagMainInfoControl editor = OpenEditor(out S7_TagFile file);
            Assert.Equal(3, file.AllTags().Count);
            // No tag has this name, so the selection is empty and DeleteTag reports false.
            Assert.False(Delete(editor, "nothing selected"));
            Assert.True(Delete(editor, "Name"));
            // Tags are looked up by scope name, a dot and tag name, here "PLC1$DB1" plus "Name".
            Assert.Null(file.SearchTag("PLC1$DB1.Name"));
            // Label still uses STRING_10, so the type has to stay.
            Assert.True(file.ContainsDataType("STRING_10"));
            Assert.True(Delete(editor, "Label"));
            // Label was the last user, so the type is removed with it and only Speed remains.
            Assert.False(file.ContainsDataType("STRING_10"));
            Assert.Single(file.AllTags());
        }

        [Fact]
        public void ImportOpensTheDriversTagImportOnTheTagFile()
        {
            S7_TagMainInfoControl editor = OpenEditor(out S7_TagFile file);
            // The editor's form is shown so the import form opened from it has a live owner and
            // message loop.
            editor.FindForm().Show();
            string filter = null;
            // A WinForms timer ticks on the UI thread, so it fires only while ImportClick pumps
            // messages. It checks every 50 ms for a visible import form.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is S7_TagImportForm import && import.Visible)
                    {
                        // The filter is read from the private open-file dialog field of the
                        // TagImportControl inside the import form. Closing that form lets
                        // ImportClick return.
                        filter = ((OpenFileDialog)typeof(TagImportControl).GetField("_SelectImportFilePathDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Find<TagImportControl>(import))).Filter;
                        import.Close();
                        break;
                    }
                }
            };
            answer.Start();
            // ImportClick is the non-public click handler; null sender and event arguments stand
            // for the button click.
            typeof(S7_TagMainInfoControl).GetMethod("ImportClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, null });
            // Disposing the timer stops it, so it does not keep polling after the import form has
            // closed.
            answer.Dispose();
            // If the import form was never seen, filter stays null and this assertion fails.
            Assert.Contains("TIA Portal V17 project (*.ap17)|*.ap17", filter);
            editor.FindForm().Close();
        }

        [Fact]
        public void TheProgramNameSwitchStripsAndRestoresTheScopePrefix()
        {
            S7_TagMainInfoControl editor = OpenEditor(out S7_TagFile file);
            // The check box is looked up by name among the editor's direct child controls.
            CheckBox useProgramName = (CheckBox)editor.Controls["chkUseProgramName"];
            // A scope named as the program itself has no prefix to strip.
            file.Import(new ArrayList(), new ArrayList { new S7_TagInfo(true) { Name = "Mode", TypeName = "INT", ScopeName = "PLC1" } },
                new ArrayList { new S7_TIA_ScopeInfo(true) { Name = "PLC1" } }, new ArrayList(), TagFile.OverWriteMode.OverWrite);
            // Checking the box strips the "PLC1$" prefix: scope PLC1$DB1 becomes DB1, its Info
            // goes from 0 to 1, and Speed is then found as DB1.Speed. Mode, in scope PLC1, keeps
            // its key PLC1.Mode.
            useProgramName.Checked = true;
            Assert.NotNull(file.SearchTag("PLC1.Mode"));
            Assert.Equal("DB1", ((ScopeInfo)file.ScopeInfos[0]).Name);
            Assert.Equal(1u, ((ScopeInfo)file.ScopeInfos[0]).Info);
            Assert.NotNull(file.SearchTag("DB1.Speed"));
            // The tag file keeps the program name itself.
            Assert.Equal("PLC1", file.Name);
            // Unchecking reverses the rename: DB1 becomes PLC1$DB1 again with Info 0.
            useProgramName.Checked = false;
            Assert.Equal("PLC1$DB1", ((ScopeInfo)file.ScopeInfos[0]).Name);
            Assert.Equal(0u, ((ScopeInfo)file.ScopeInfos[0]).Info);
            Assert.NotNull(file.SearchTag("PLC1$DB1.Speed"));
        }
    }
}
