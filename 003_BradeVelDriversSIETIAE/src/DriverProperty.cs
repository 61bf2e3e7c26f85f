/*
 * Supplies this driver's editor-side property object. NewGUI builds the settings control for a
 * requested group name, GetPropertySummary reuses NewGUI to produce summary text, and the name
 * lookups read the assembly's String resources. For the machine LAN group it needs
 * SupportTagImport to allow the group. It then chooses an encrypting or plain control by comparing
 * the hosting executable's version, read once into pProc, with two version constants. Every
 * control that NewGUI returns is then given the shared TagManager, the driver's API table and its
 * group name.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text;
using System.Drawing;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData.Controls.VirtualMode;

namespace BradeVel.Drivers.SIE_TIAE
{
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        protected const string strDesignersName = "Designer.exe";
        protected const string strDesignersNameDbg = "Designer.Frame.exe";
        protected const string strSupportedVersionOfDesigner = "4.09.250.0";
        /// <summary>
        /// Minimum version used for every other host internal name.
        /// </summary>
        protected const string strSubSupportedVersionOfDesigner = "4.0.7734.1597";

        /// <summary>
        /// Read once when the type is first used, so the version checks reflect the executable
        /// hosting this assembly: its entry assembly (under Mono the process's main module is the runtime),
        /// else, hosted without one, the process's main module.
        /// </summary>
        protected static System.Diagnostics.FileVersionInfo pProc = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly()?.Location ?? Process.GetCurrentProcess().MainModule.FileName);
        private const int TIMEOUT_MAX = 10;

        /// <summary>
        /// Registers the S7 tag data types as the property object is built.
        /// </summary>
        public DriverProperty()
        {
            S7_TagDataType.InitNewDataTypes_byCnS();
        }

        /// <summary>
        /// Returns null for an unknown group, for device groups whose model is not a tag PLC type,
        /// and for the machine LAN group when tag import is unsupported; GetPropertySummary relies
        /// on that null.
        /// </summary>
        public override BradeVel.BaseClasses.EditDriver.IDriverControl NewGUI(uint DriverID, string Group)
        {
            BradeVel.BaseClasses.EditDriver.IDriverControl control = null;

            if (Group == "guiportlan")
            {
                PortLANControl ctrl = new PortLANControl();

                // Hiding the local port and auto-allocation inputs leaves a 20-pixel gap, which
                // the moves below close.
                ctrl.ControlGet("udMyPort").Visible = false;
                ctrl.ControlGet("chAutoAlloc").Visible = false;
                ctrl.ControlGet("label2").Visible = false;

                Control[] ctl1 = { ctrl.ControlGet("label10"), ctrl.ControlGet("label7"), ctrl.ControlGet("label4"), ctrl.ControlGet("udRetry"), ctrl.ControlGet("udTxWait") };
                Control[] ctl2 = { ctrl.ControlGet("bnDefault"), ctrl.ControlGet("label9"), ctrl.ControlGet("label3"), ctrl.ControlGet("udTimeout") };

                // Retry and send-wait inputs and their labels are disabled and moved up 20 pixels,
                // e.g. a Y of 100 becomes 80.
                for (int i = 0; i < ctl1.Length; i++)
                {
                    ctl1[i].Enabled = false;

                    Point pt = ctl1[i].Location;

                    pt.Y -= 20;

                    ctl1[i].Location = pt;
                }

                // The default button and the timeout input stay enabled but move up by the same 20
                // pixels.
                for (int i = 0; i < ctl2.Length; i++)
                {
                    Point pt = ctl2[i].Location;

                    pt.Y -= 20;

                    ctl2[i].Location = pt;
                }

                // The control shrinks by the same amount, e.g. a height of 200 becomes 180.
                Size size = ctrl.Size;

                size.Height -= 20;

                ctrl.Size = size;

                // After this assignment the timeout spinner's Maximum is set to TIMEOUT_MAX, so it
                // accepts nothing above 10.
                control = ctrl;

                (ctrl.ControlGet("udTimeout") as NumericUpDown).Maximum = TIMEOUT_MAX;
            }
            else if (Group == "guimachinelan")
            {
                if (SupportTagImport(DriverID))
                {
                    // The encryption-capable control is used only when CheckEnableEncrypt passes;
                    // both variants receive this property and the PLC code.
                    if (CheckEnableEncrypt())
                    {
                        control = new MachineLANControlEnc(this, MyPlcCode);
                    }
                    else
                    {
                        control = new MachineLANControl(this, MyPlcCode);
                    }

                }
            }
            else if (Group == "guibitdevice" || Group == "guiworddevice" || Group == "guidsystemdevice")
            {
                // The model from the "dev,model" entry is cast to ushort before the tag PLC type
                // check, so a negative value wraps, e.g. -1 becomes 65535.
                Int16 devicetype = Convert.ToInt16(DriverAPIs(DriverID)[string.Format("dev,{0}", "model")]);
                if (TagManager.IsTagPLCType(GetPlcCode(DriverID), (ushort)devicetype) == true)
                {
                    control = new S7_TagAddressControl(DriverID);
                }
            }
            else if (Group == "guistructuredevice")
            {
                control = new S7_TagAddressControl(DriverID);
            }


            // The assignments below cast to DriverControl, so every branch must build a
            // DriverControl subclass; the TagManager and this driver's API table are injected here
            // rather than in constructors.
            if (control == null)
            {
                return null;
            }

            ((DriverControl)control).TagManager = TagManager;
            ((DriverControl)control).DriverAPIs = DriverAPIs(DriverID);
            ((DriverControl)control).Group = Group;

            return control;
        }

        public override uint InQuiry(uint DriverID, string Key)
        {
            return base.InQuiry(DriverID, Key);
        }

        /// <summary>
        /// Only the node and LAN summary keys are served; any other key, or a group for which
        /// NewGUI yields no control, returns null.
        /// </summary>
        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            DriverControl ctrl = null;
            switch (strKey)
            {
                case "[node,summary]":
                    ctrl = NewGUI(DriverID, "guimachinelan") as DriverControl;
                    break;
                case "[lan,summary]":
                    ctrl = NewGUI(DriverID, "guiportlan") as DriverControl;
                    break;
                default:
                    break;
            }
            
            if (ctrl == null)
            {
                return null;
            }

            return ctrl.GetSummary();
        }

        public override object GetPropertyName(uint DriverID)
        {
            // Builds a ResourceManager on each call for the base name "<namespace>.String" in this
            // assembly and returns its "Name" entry; GetPropertyMakerName does the same for
            // "MakerName".
            return new System.Resources.ResourceManager(string.Format("{0}.String", this.GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly()).GetString("Name");
        }

        public override object GetPropertyMakerName(uint DriverID)
        {
            return new System.Resources.ResourceManager(string.Format("{0}.String", this.GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly()).GetString("MakerName");
        }

        public override DriverTagData NewDriverTagDataHelper()
        {
            // MachineLANControl obtains this helper when it reports the address names in use.
            return new S7_DriverTagData(MyPlcCode, true, this, S7Series.Instance);
        }

        protected bool CheckEnableEncrypt()
        {
            // The host's FileVersion must parse as a Version; which minimum it is compared with
            // depends on the host's internal name.
            Version ver = new Version(pProc.FileVersion);

            if (pProc.InternalName == strDesignersName)
            {
                Version designerVer = new Version(strSupportedVersionOfDesigner);
                if (ver >= designerVer)
                {
                    return true;
                }
            }
            else
            {
                Version subDesignerVer = new Version(strSubSupportedVersionOfDesigner);
                if (ver >= subDesignerVer)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
