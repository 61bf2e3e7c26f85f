/*
 * Instance of a structured type. DataType always returns udt. The constructor flags unsupported
 * types, AnalyzeNode produces its tag, and AnalyzeDataTypes registers and fills the structure
 * once. Create_AGL4_DataType picks the naming scheme: a scope path for FB and generic instances,
 * the type's type name for SDB, DB_ANY and FB, otherwise the type node's name.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_UDT_Instance : AGL4_Branch
    {
	    public override TagDataType.TypeID DataType
	    {
		    get { return TagDataType.TypeID.udt; }
	    }

	    public AGL4_UDT_Instance(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
		    // The flag is kept on the node; AnalyzeDataTypes here does not check it.
		    IsUnsupportedDataType = (CheckSupported() == false);
	    }

	    public override void AnalyzeNode()
	    {
		    AnaliyzeTag();
	    }

	    public override void AnalyzeDataTypes()
	    {
		    // Later instances of the same type stop here because the name is already registered.
		    TagDataType tagData = AnalyzeList.GetDataTypeByName(agl_DataType.DataTypeName);

		    // Already analyzed
		    if(tagData != null)
		    {
			    return;
		    }

		    tagData = CreateStructure(agl_DataType.DataTypeName);

		    // Create error
		    if(tagData == null)
		    {
			    return;
		    }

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
		    SystemType systemType = agl4_SystemType;

		    switch(systemType)
		    {
		    case SystemType.S7_FB_Instance:
			    // FB instances get a path-based name ending at the enclosing scope.
			    return new AGL4_DataType_GenericStruct(this, agl4_SystemType);

		    case SystemType.S7_Block_SDB:
		    case SystemType.S7_DB_ANY:
		    case SystemType.S7_FB:
			    // These read the name two type levels away from the node.
			    return new AGL4_DataType_PLCTagStruct(this, agl4_SystemType);

		    case SystemType.S7_INSTANCE:
			    return new AGL4_DataType_GenericStruct(this, agl4_SystemType);

		    default:
			    return new AGL4_DataType_Struct(this, agl4_SystemType);
		    }
	    }
    }
}
