/*
 * String data types keep the maximum size read from the owner node. DataTypeName returns the base
 * name for base types, otherwise the type name with a size suffix. CreateTagDataType passes the
 * size to the owner's CreateString, or to CreateWString for the WString subclass.
 */
using static Melrelio.AGLink.AGL4;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_WString : AGL4_DataType_String
    {
	    public AGL4_DataType_WString(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
		    // Reads the same size again after the base constructor has already read it.
		    Symbolic_GetMaxStringSize(owner.NodeHandle, ref length);
	    }

	    public override TagDataType CreateTagDataType()
	    {
		    return owner.CreateWString(Length);
	    }
    }

    public class AGL4_DataType_String : AGL4_DataType
    {
	    /// <summary>
	    /// Stays zero if the size read leaves it unchanged, which gives a name ending in _0.
	    /// </summary>
	    protected int length = 0;
	    public int Length
	    {
		    get { return length; }
	    }

	    public override string DataTypeName
	    {
		    get
		    {
			    if(TagDataType.IsBaseDataType(TagDataTypeID))
			    {
				    return base.DataTypeName;
			    }
			    else
			    {
				    // Names carry the maximum size; a string of size 20 becomes "<type>_20", with
				    // "WSTRING" used for S7_WString.
				    if(S7_TagDataType.GetTypeName(TagDataTypeID) != null)
				    {
					    string typeName = systemType == SystemType.S7_WString ?
													    "WSTRING" :
													    S7_TagDataType.GetTypeName(TagDataTypeID);
					    return string.Format("{0}_{1}", typeName, this.length);
				    }
				    else
				    {
					    // Falls back to TagDataType's type name when S7_TagDataType has none for
					    // this id.
					    return string.Format("{0}_{1}", TagDataType.GetTypeName(TagDataTypeID), this.length);
				    }
			    }
		    }
	    }

	    public AGL4_DataType_String(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
		    Symbolic_GetMaxStringSize(owner.NodeHandle, ref length);
	    }

	    public override TagDataType CreateTagDataType()
	    {
		    return owner.CreateString(Length);
	    }
    }
}
