/*
 * Base helper that ties a tree node to its tag data type. It keeps the owner's handle and system
 * type and reads the node's value type. TagDataTypeID resolves the type from the system type,
 * falling back to the value type, and subclasses override the name and creation. Here,
 * CreateTagDataType only looks up the owner's DataTypeName in AnalyzeList and creates nothing.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;
using static BradeVel.BaseClasses.EditDriver.TagData.TagDataType;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType
    {
	    protected SystemType systemType;
	    protected Melrelio.AGLink.AGL4.ValueType  valueType;

	    protected IntPtr nodeHandle = System.IntPtr.Zero;
	    protected AGL4_Branch owner = null;
	    /// <summary>
	    /// These accessors forward to owner on each call; owner must be non-null, and the
	    /// constructor dereferences it at once.
	    /// </summary>
	    protected Counter counterOwner { get { return owner.AnalyzeCounter; } }
	    protected AnalyzeListWithScope _AnalyzeList { get { return owner.AnalyzeList; } }
	    protected S7_TagFile _TagFile { get { return owner.TagFile; } }
	    protected ImportLog _Log { get { return owner.Log; } }

	    public virtual TypeID TagDataTypeID
	    {
		    get
		    {
			    TypeID tagType = TypeID.Invalid;

			    // SystemType
			    tagType = AGL4_Branch.ConvertS7TypeToTagType(systemType);
			    if(tagType == TypeID.Invalid)
			    {
				    // Value type
				    tagType = AGL4_Branch.GetTagTypeFromValueType(valueType);
			    }

			    return tagType;
		    }
	    }

	    public virtual string DataTypeName
	    {
		    get { return S7_TagDataType.GetBaseDataTypeName(TagDataTypeID); }
	    }

	    public AGL4_DataType(AGL4_Branch owner, SystemType systemType)
	    {
		    this.owner = owner;
		    this.nodeHandle = owner.NodeHandle;
		    this.systemType = systemType;

		    // nodeHandle must be set first, because the value type is read from it.
		    Symbolic_GetValueType(nodeHandle, ref valueType);
	    }

	    public virtual TagDataType CreateTagDataType()
	    {
		    return _AnalyzeList.GetDataTypeByName(owner.DataTypeName);
	    }
    }
}
