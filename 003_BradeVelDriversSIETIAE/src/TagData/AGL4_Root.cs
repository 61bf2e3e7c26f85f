using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_Root : AGL4_Branch
    {
	    private ITagImport iTagImport;

	    /// <summary>
	    /// The root never reports path or name errors.
	    /// </summary>
	    protected override NAME_ERROR FullPathState
	    {
		    get { return NAME_ERROR.OK; }
	    }

	    protected override NAME_ERROR TagNameState
	    {
		    get { return NAME_ERROR.OK; }
	    }

	    /// <summary>
	    /// Counter, list, tag file and log come from the import session, and the other nodes use
	    /// them through these overrides.
	    /// </summary>
	    public override BradeVel.BaseClasses.EditDriver.TagData.Counter AnalyzeCounter
	    {
		    get { return iTagImport.AnalyzeCounter; }
	    }

	    public override AnalyzeListWithScope AnalyzeList
	    {
		    get { return iTagImport.AnalyzeList; }
	    }

	    public override S7_TagFile TagFile
	    {
		    get { return iTagImport.TagFile; }
	    }

	    public override ImportLog Log
	    {
		    get { return iTagImport.Log; }
	    }

	    public AGL4_Root(
		    IntPtr nodeHandle, ITagImport iTagImport
		    )
		    : base(nodeHandle)
	    {
		    this.iTagImport = iTagImport;
	    }

	    public override AGL4_Branch Create_AGL4_Branch(IntPtr nodeHandle, out int errorCode)
	    {
		    return Create_AGL4_Branch(nodeHandle, (AGL4_Branch)this, out errorCode);
	    }
	    ////////////////////////////////////////////////////////////////////////
	    //// Create AGL4_Branch
	    ////
	    public AGL4_Branch Create_AGL4_Branch(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    out int errorCode)
	    {
		    HierarchyType hierarchyType = HierarchyType.UNDEFINED;
		    SystemType systemType = SystemType.UNDEFINED;

		    Symbolic_GetSystemType(nodeHandle, ref systemType);
		    // Only the hierarchy type's result is checked; a failed system type read leaves
		    // systemType at UNDEFINED and falls to the default branch.
		    errorCode = Symbolic_GetHierarchyType(nodeHandle, ref hierarchyType);

		    if(errorCode != 0)
		    {
			    return null;
		    }

		    AGL4_Branch agl4_Branch = null;
		    // A null node can still come back with errorCode 0, for example for HierarchyType.UNDEFINED,
		    // so callers must handle that.
		    switch(hierarchyType)
		    {
		    case HierarchyType.UNDEFINED: break;	// No support
		    case HierarchyType.ITEM:
			    agl4_Branch = new AGL4_Leaf(
				    nodeHandle, parent, this, systemType);
			    break;

		    case HierarchyType.STRUCTURE:
			    switch(systemType)
			    {
			    case SystemType.S7_PLC: // support-class "S7_PLC"
				    agl4_Branch = new AGL4_S7_PLC(
					    nodeHandle, parent, this, systemType);
				    break;

			    // FC Block InOut
			    case SystemType.S7_FB_Instance:
				    agl4_Branch = new AGL4_UDT_Instance(
					    nodeHandle, parent, this, systemType);
				    break;


			    // Peculier for a PLC Project
			    case SystemType.S7_Tag_Group:          // DefaultTagTableFolder, SysDefinedTagTableFolder
				    agl4_Branch = new AGL4_Branch(
					    nodeHandle, parent, this, systemType);
				    break;

			    // Folders of a PLC Project
			    case SystemType.Group:
			    case SystemType.S7_Datablock_Group:
			    case SystemType.S7_UDT_Group:
				    agl4_Branch = new AGL4_UDT_Group(
					    nodeHandle, parent, this, systemType);
				    break;

			    // Data blocks and tag tables end their tags' scope: they become AGL4_ScopeEnd nodes,
			    // where generic structure names stop climbing.
			    case SystemType.S7_Datablock:
			    case SystemType.S7_Tag_Table:
								    agl4_Branch = new AGL4_ScopeEnd(
					    nodeHandle, parent, this, systemType);
				    break;

			    case SystemType.UNDEFINED:
			    // Any group not listed, including invalid ones, is treated as a structure
			    // instance.
			    default:
				    agl4_Branch = new AGL4_UDT_Instance(
					    nodeHandle, parent, this, systemType);
				    break;

			    // UDT
			    case SystemType.S7_UDT_Instance:
				    agl4_Branch = new AGL4_UDT_Instance(
					    nodeHandle, parent, this, systemType);
				    break;

			    // "PLC data types"
			    case SystemType.S7_UDT: 
				    agl4_Branch = new AGL4_UDT(
					    nodeHandle, parent, this, systemType);
				    break;
			    }

			    break;

		    // Array nodes read their bounds and element type while being built.
		    case HierarchyType.ARRAY:
			    agl4_Branch = new AGL4_Array(
				    nodeHandle, parent, this, systemType);
			    break;
		    }

		    return agl4_Branch;
	    }
    }
}
