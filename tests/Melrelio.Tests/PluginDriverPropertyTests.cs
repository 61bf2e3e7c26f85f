/*
 * Builds the SIE_TIAE driver's property pages through NewGUI and checks which group names produce
 * a page for a model and which produce none. The node page's data exchange is run in both
 * directions against the driver's settings store: loading fills the controls, and saving writes
 * the settings back and fills in a tag capacity. Saving is refused when no tag data was saved
 * first, and the refusal appears in a modal message box.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.SIE_TIAE;
using DriverProperty = BradeVel.Drivers.SIE_TIAE.DriverProperty;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>Job 20: the pages DriverProperty.NewGUI builds, and the node page's data exchange.</summary>
    [Collection("Plugin")]
    public class PluginDriverPropertyTests
    {
        [Fact]
        public void NewGuiBuildsThePagesAndTheNodePageSavesAndLoadsItsSettings()
        {
            DriverProperty dp = new DriverProperty();
            IDriverAPIs api = dp.DriverAPIs(1);
            // The model decides which pages NewGUI builds. With "5" the pages below are built; the
            // next test uses "40" and gets none.
            api["dev,model"] = "5";
            PortLANControl port = Assert.IsType<PortLANControl>(dp.NewGUI(1, "guiportlan"));
            Assert.Equal(10, ((NumericUpDown)port.ControlGet("udTimeout")).Maximum);
            Assert.IsType<S7_TagAddressControl>(dp.NewGUI(1, "guiworddevice"));
            Assert.IsType<S7_TagAddressControl>(dp.NewGUI(1, "guistructuredevice"));
            Assert.Equal("Siemens TIA (S7) Ethernet", dp.GetPropertyName(1));

            // The tag data is saved before the page is saved; the last test shows that saving
            // without it is refused.
            var data = dp.NewDriverTagDataHelper();
            data.AddTagFile(1, "Tags");
            dp.TagManager.SaveDriverTagData(dp.MyPlcCode, data);
            api["[node],model"] = "001";
            api["[node],NodeIpAddress"] = "127.0.0.1";
            api["[node],NodeStrLang"] = "3";
            // NewGUI picks the node page by the version of the host program, which a test runner lacks.
            MachineLANControl page = new MachineLANControl(dp, dp.MyPlcCode) { DriverAPIs = api, TagManager = dp.TagManager };
            // false loads the settings into the controls and true writes the controls back, each
            // returning 0 on success.
            Assert.Equal(0u, page.DoDataExchange(false));
            Assert.Equal("127.0.0.1", page.Controls["_ipNodeIPAddress"].Text);
            page.Controls["_ipNodeIPAddress"].Text = "127.0.0.2";
            Assert.Equal(0u, page.DoDataExchange(true));
            Assert.Equal("127.0.0.2", api["[node],NodeIpAddress"]);
            Assert.Equal("3", api["[node],NodeStrLang"]);
            Assert.Equal("001", api["[node],model"]);
            // Saving also writes the tag capacity, which was never set beforehand.
            Assert.Equal("4194304", api["[node],tagcapacitymaximum"]);
            string summary = (string)page.GetSummary();
            Assert.Contains("IP address: 127.0.0.2", summary);
            // The stored language "3" appears in the summary under its language name.
            Assert.Contains("String language: Traditional Chinese (Big5)", summary);
        }

        [Fact]
        public void NewGuiBuildsNoPageForUnknownGroupsOrOtherModels()
        {
            DriverProperty dp = new DriverProperty();
            dp.DriverAPIs(1)["dev,model"] = "40";
            Assert.Null(dp.NewGUI(1, "guibitdevice"));
            Assert.Null(dp.NewGUI(1, "guisomething"));
            Assert.Null(dp.GetPropertySummary(1, "[other,summary]"));
        }

        [Fact]
        public void SavingTheNodePageWithoutTagDataIsRefused()
        {
            DriverProperty dp = new DriverProperty();
            MachineLANControl page = new MachineLANControl(dp, dp.MyPlcCode) { DriverAPIs = dp.DriverAPIs(1), TagManager = dp.TagManager };
            // The page sits in a visible form, and the refusal box is expected to carry that
            // form's Text, "Node", as its caption.
            using (Form host = new Form { Text = "Node" })
            {
                host.Controls.Add(page);
                host.Show();
                page.DoDataExchange(false);
                string caption = null;
                // The refusal is told in a message box, which this timer answers.
                Timer answer = new Timer { Interval = 50 };
                answer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Modal)
                        {
                            caption = form.Text;
                            form.Close();
                            break;
                        }
                    }
                };
                answer.Start();
                // The refusal returns 0xFFFFFFFF instead of 0.
                Assert.Equal(0xFFFFFFFFu, page.DoDataExchange(true));
                answer.Dispose();
                Assert.Equal("Node", caption);
            }
        }
    }
}
