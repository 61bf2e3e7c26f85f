/*
 * Plays the host editor around the driver: it fills the driver's settings table, builds one tag
 * file and stores the tag data as bytes in the tag manager. It then shows the driver's node page
 * in a dialog, and finally the tag editor on tag data reloaded from those stored bytes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData.Form;
using DriverProperty = BradeVel.Drivers.SIE_TIAE.DriverProperty;

namespace PluginExample
{
    /// <summary>
    /// The host editor's part: it creates the driver's property object, holds the driver's settings and tag data
    /// as its project would, shows the node page (OK stores the page's settings) and then the tag editor.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            const uint driverId = 1;
            DriverProperty dp = new DriverProperty();
            // dp creates this table on first use and keeps it per driver ID, so the values set
            // here exist before the page is created.
            IDriverAPIs settings = dp.DriverAPIs(driverId);
            settings["[node],model"] = "001";
            settings["[node],NodeIpAddress"] = "127.0.0.1";
            settings["[node],NodeStrLang"] = "0";

            // The project's tag data: one tag file (model 1) with the tags of one data block.
            S7_DriverTagData tagData = (S7_DriverTagData)dp.NewDriverTagDataHelper();
            // Model 1 lies in the tag manager's tag model range of 1 to 32, and it is also the key
            // under which the file is found again below.
            TagFile file = tagData.AddTagFile(1, "PLC1");
            ArrayList tags = new ArrayList();
            foreach (string[] t in new[] { new[] { "Speed", "INT" }, new[] { "Running", "BOOL" }, new[] { "Setpoint", "REAL" } })
            {
                tags.Add(new S7_TagInfo(true) { Name = t[0], TypeName = t[1], ScopeName = "PLC1$DB1" });
            }
            // Every tag names scope PLC1$DB1, and that scope is passed in the third list.
            file.Import(new ArrayList(), tags, new ArrayList { new S7_TIA_ScopeInfo(true) { Name = "PLC1$DB1" } }, new ArrayList(), TagFile.OverWriteMode.OverWrite);
            // Serializes tagData and keeps the bytes under dp.MyPlcCode; later changes to tagData
            // do not reach them unless it is saved again.
            dp.TagManager.SaveDriverTagData(dp.MyPlcCode, tagData);

            Console.WriteLine("Driver: {0} ({1})", dp.GetPropertyName(driverId), dp.GetPropertyMakerName(driverId));
            DriverControl page = (DriverControl)dp.NewGUI(driverId, "guimachinelan");
            // false moves the settings into the page's controls; true, at closing, moves them
            // back.
            page.DoDataExchange(false);
            using (Form host = new Form { Text = "Node properties", ClientSize = new Size(page.Width + 20, page.Height + 50) })
            {
                page.Location = new Point(10, 10);
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(page.Width - 70, page.Height + 18) };
                host.Controls.Add(page);
                host.Controls.Add(ok);
                host.AcceptButton = ok;
                // Only an OK closing stores the settings, and a nonzero result from storing
                // cancels the closing, so the dialog stays open.
                host.FormClosing += delegate (object s, FormClosingEventArgs e) { if (host.DialogResult == DialogResult.OK) e.Cancel = page.DoDataExchange(true) != 0; };
                if (host.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine("Node IP address: {0}, string language: {1}, model: {2}", settings["[node],NodeIpAddress"], settings["[node],NodeStrLang"], settings["[node],model"]);
                }
            }

            // Rebuilds tagData from the stored bytes; the base InitData and Load clear TagFiles
            // and create new TagFile objects, so file above is stale and the tag file is fetched
            // again.
            dp.TagManager.LoadDriverTagData(dp.MyPlcCode, tagData);
            using (S7_TagMainInfoForm editor = new S7_TagMainInfoForm(BradeVel.Drivers.SIE_TIAE.S7Series.Instance, false))
            {
                // The key must be a ushort: TagFiles is keyed by boxed ushort models, and a boxed
                // int 1 would not match.
                TagFile tagFile = (TagFile)tagData.TagFiles[(ushort)1];
                editor.Initialize(dp, tagData, tagFile, null);
                editor.ShowDialog();
                foreach (TagInfo tag in tagFile.AllTags())
                {
                    Console.WriteLine("Tag {0}: {1}", tag.FullName, tag.TypeName);
                }
            }
        }
    }
}
