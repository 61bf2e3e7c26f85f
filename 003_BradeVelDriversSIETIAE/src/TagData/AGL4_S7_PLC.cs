/*
 * PLC station node. The constructor reads the PLC family and name; an UNDEFINED family logs an
 * unsupported-series error and marks the station unsupported. AnalyzeDataTypes makes two passes
 * over the children: first UDT group folders, then all other children. This registers data types
 * from the folders before the others run.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_S7_PLC : AGL4_Branch
    {
	    private bool isSupportedPLCSeries;
	    public bool IsSupportedPLCSeries
	    {
		    get { return isSupportedPLCSeries; }
	    }

	    public AGL4_S7_PLC(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
		    // The library may leave plc unset, in which case it stays UNDEFINED and counts as
		    // unsupported.
		    S7PlcFamily plc = S7PlcFamily.UNDEFINED;
		    string plcName = string.Empty;

		    Symbolic_GetS7PlcFamily(nodeHandle, ref plc);
		    Symbolic_GetName(nodeHandle, ref plcName);
		    switch(plc)
		    {
		    case S7PlcFamily.UNDEFINED: // tv_S7_Invalid
			    Log.AddLog(ImportLog.DataKind.Etc, LogList.LogKind.Error, plcName, S7Def.GetString("MSG_ERROR_UNSUPPORTED_SERIES"));
			    Log[ImportLog.DataKind.Etc].ErrorCount++;
			    // Only the flag and the log record the failure; the node is still built.
			    this.isSupportedPLCSeries = false;
			    break;
		    default:
			    this.isSupportedPLCSeries = true;
			    break;
		    }
	    }

	    public override void AnalyzeDataTypes()
	    {
		    foreach(AGL4_Branch node in this)
		    {
			    if(node is AGL4_UDT_Group)
			    {
				    node.AnalyzeDataTypes();
			    }
		    }

		    // The second pass covers every child that is not a UDT group, after all groups are
		    // done.
		    foreach(AGL4_Branch node in this)
		    {
			    if(!(node is AGL4_UDT_Group))
			    {
				    node.AnalyzeDataTypes();
			    }
		    }
	    }
    }
}
