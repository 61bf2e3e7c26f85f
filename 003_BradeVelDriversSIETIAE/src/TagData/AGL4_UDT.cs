/*
 * PLC data type definition node. It produces no tag itself. AnalyzeDataTypes registers its
 * structure once and fills it with the members built from its analyzed children, and its data type
 * is AGL4_DataType_Struct.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_UDT : AGL4_Branch
    {
	    public AGL4_UDT(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
	    }

	    public override void AnalyzeNode()
	    {
		    // Do not analyze UDT unless instance.
	    }

	    public override void AnalyzeDataTypes()
	    {
		    // Structures are keyed by name, so a definition already registered is not filled
		    // again.
		    TagDataType tagData = AnalyzeList.GetDataTypeByName(agl_DataType.DataTypeName);

		    // Already analyzed
		    if(tagData != null)
		    {
			    return;
		    }

		    tagData = CreateStructure(agl_DataType.DataTypeName);
		    // A null means creation failed, and the children are not analyzed.
		    if(tagData == null)
		    {
			    return;
		    }

		    // Each child is analyzed first so its own type exists before its tag info is added as
		    // a member.
		    foreach(AGL4_Branch subNode in this)
		    {
			    subNode.AnalyzeDataTypes();
			    TagInfo tag = subNode.CreatetTagInfo(ImportLog.DataKind.DataType);
			    if(tag != null)
			    {
				    tagData.MemberList.Add(tag);
			    }
		    }
	    }

	    protected override AGL4_DataType Create_AGL4_DataType()
	    {
		    return new AGL4_DataType_Struct(this, agl4_SystemType);
	    }
    }
}
