/*
 * Wraps an array node from the symbolic tree. The constructor reads the array's type node, its
 * dimension count, each dimension's bounds and the element system type, then builds a display name
 * such as ARRAY［0．．9］OF followed by the element type's name. Create_AGL4_DataType builds the
 * element node into the node field and returns that node's data type. CreateArray registers an
 * ArrayOfBaseType definition in AnalyzeList and logs an error or a success. AnalyzeDataTypes calls
 * CreateArray first, then fills the element type's member list when that list is still empty.
 */
using static Melrelio.AGLink.AGL4;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_Array : AGL4_Leaf
    {
	    /// <summary>
	    /// Handle of this array's type node. ScanDescendants uses it in place of NodeHandle when
	    /// the parent is an array, so children are read from the type.
	    /// </summary>
	    protected IntPtr nodeType = System.IntPtr.Zero;	// ForSWInfo
	    /// <summary>
	    /// Element node built by Create_AGL4_DataType. CreateArray checks its unsupported flag to
	    /// choose which error to log.
	    /// </summary>
	    protected AGL4_Branch node;				// BaseDataType
	    /// <summary>
	    /// Element system type read from nodeType. It stays UNDEFINED if the read leaves it unset,
	    /// and BaseDataType converts it to a tag type id.
	    /// </summary>
	    protected SystemType baseType = SystemType.UNDEFINED;	// BaseDataType
	    /// <summary>
	    /// Holds one Boundary per dimension, in dimension order. These are bounds, not counts; an
	    /// empty list makes CreateArray return without registering anything.
	    /// </summary>
	    public ArrayList DimensionCounts = new ArrayList();
	    /// <summary>
	    /// Set to the UDT name for UDT elements and to this node's Name for FB instance elements;
	    /// otherwise it stays null.
	    /// </summary>
	    protected string baseDataTypeStructureName;			// BaseDataTypeStructure
	    public int DimensionDepth;				// DimensionDepth
	    private string dataTypeName;

	    /// <summary>
	    /// Bounds of one dimension, copied as read into ArrayInfo.DimensionInfo LowerBound and
	    /// UpperBound.
	    /// </summary>
	    public struct Boundary
	    {
		    public int lower;
		    public int upper;
	    }

	    public TagDataType.TypeID BaseDataType	// ComponentDataType
	    {
		    get { return AGL4_Branch.ConvertS7TypeToTagType(baseType); }
	    }

	    public override string DataTypeName
	    {
		    get { return dataTypeName; }
	    }

	    public string BaseDataTypeStrcture	// BaseDataType
	    {
		    get { return baseDataTypeStructureName; }
	    }

	    /// <summary>
	    /// nodeType must be read first, because the element system type and the UDT name are both
	    /// looked up through it.
	    /// </summary>
	    public AGL4_Array(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
			    // cnt is still zero here; DimensionDepth is set again once the dimension
			    // count is read below.
			    int cnt = 0;
			    // For DimensionCount
			    DimensionDepth = cnt;

			    // For SWInfo
			    Symbolic_GetType(nodeHandle, ref nodeType);

			    // For DimensionCount
			    Symbolic_GetArrayDimensionCount(nodeHandle, ref cnt);
			    DimensionDepth = cnt;

			    // baseType(from SWInfo)
			    Symbolic_GetSystemType(nodeType, ref baseType);

			    // Dimensions are requested with 1-based indexes (i + 1). A count of zero leaves
			    // DimensionCounts empty.
			    for(int i = 0 ; i < cnt ; ++i)
			    {
				    Boundary boundary = new Boundary();
				    Symbolic_GetArrayDimension(nodeHandle, i + 1, ref boundary.lower, ref boundary.upper);
				    DimensionCounts.Add(boundary);
			    }

			    // SWInfo
			    if(baseType == SystemType.S7_UDT_Instance)
			    {
				    // Goes one type level past nodeType and reads that node's name as the UDT
				    // structure name.
				    IntPtr tp = System.IntPtr.Zero;
				    Symbolic_GetType(nodeType, ref tp);

				    Symbolic_GetName(tp, ref baseDataTypeStructureName);
			    }

			    // Warning
			    if(baseType == SystemType.S7_FB_Instance)
			    {
				    baseDataTypeStructureName = Name;
			    }

			    // Create DataType Name
			    CreateDataTypeName();
	    }

	    /// <summary>
	    /// Example: bounds 0..9 and 1..3 append "0．．9，" then "1．．3，". Removing the last comma and
	    /// appending the suffix gives ARRAY［0．．9，1．．3］OF plus the element name. With no dimensions,
	    /// the Remove drops the opening bracket instead.
	    /// </summary>
	    private void CreateDataTypeName()
	    {
		    System.Text.StringBuilder buf = new System.Text.StringBuilder();
		    buf.Append("ARRAY［");
		    foreach(Boundary boundary in DimensionCounts)
		    {
			    buf.Append(string.Format("{0}．．{1}，", boundary.lower, boundary.upper));
		    }
		    buf.Remove(buf.Length - 1, 1);

		    buf.Append("］OF ");
		    buf.Append(agl_DataType.DataTypeName);
		    dataTypeName = buf.ToString();
	    }

	    /// <summary>
	    /// Recursively builds child nodes under parent. Any child whose creation returns a nonzero
	    /// error or null is skipped along with its subtree.
	    /// </summary>
	    private void ScanDescendants(AGL4_Branch parent)
	    {
		    int childCounit = 0;
		    IntPtr parentHandle;

		    if(parent is AGL4_Array)
		    {
			    // Array parents are read through their type node, so nested arrays list the type's
			    // members.
			    parentHandle = ((AGL4_Array)parent).nodeType;
		    }
		    else
		    {
			    parentHandle = parent.NodeHandle;
		    }

		    Symbolic_GetChildCount(parentHandle, ref childCounit);

		    for(int index = 0 ; index < childCounit ; ++index)
		    {
			    IntPtr childNodeHandle = System.IntPtr.Zero;
			    Symbolic_GetChild(parentHandle, index, ref childNodeHandle);

			    int errorCode;
			    AGL4_Branch node = root.Create_AGL4_Branch(childNodeHandle, parent, out errorCode);

			    if(errorCode == 0 && node != null)
			    {
				    parent.Add(node);
				    ScanDescendants(node);
			    }
		    }
	    }
	    /// <summary>
	    /// The array definition is registered first. The element definition found by name is filled
	    /// only if it exists and has no members yet, so a shared element type is filled once.
	    /// </summary>
	    public override void AnalyzeDataTypes()
	    {
		    this.CreateArray();

		    TagDataType tagData = AnalyzeList.GetDataTypeByName(agl_DataType.DataTypeName);

		    // Not analyzed
		    if(tagData != null && tagData.MemberList != null && tagData.MemberList.Count == 0)
		    {
			    // Children are built under this array node and then enumerated below as the
			    // element type's members.
			    ScanDescendants(this);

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
	    }

	    /// <summary>
	    /// Returns early in three cases: no dimensions; a type with this name already registered,
	    /// so each array shape is added once; or an invalid base type, which logs either an
	    /// unsupported-type error or an invalid-sub-element error.
	    /// </summary>
	    public void CreateArray()
	    {
		    ArrayList dimensionCounts = DimensionCounts;
		    string name = DataTypeName;

		    if(dimensionCounts.Count < 1)
		    {
			    return;
		    }

		    if(AnalyzeList.GetDataTypeByName(name) != null)
		    {
			    return;
		    }

		    if(BaseDataType == TagDataType.TypeID.Invalid)
		    {
			    if(node != null && node._IsUnsupportedDataType)
			    {
				    // Error List (Unsupported type)
				    Log.AddLog(ImportLog.DataKind.DataType, LogList.LogKind.Error, name, S7Def.GetString("MSG_UNSUPPORTED_DATA_TYPE") + string.Format("({0})", agl_DataType.DataTypeName));
				    Log[ImportLog.DataKind.DataType].ErrorCount++;
			    }
			    else
			    {
				    // Error List (The sub type is wrong)
				    Log.AddLogWithResource(ImportLog.DataKind.DataType, LogList.LogKind.Error, name, "MSG_ERROR_INVALID_SUB_ELEMENT");
				    Log[ImportLog.DataKind.DataType].ErrorCount++;
			    }
			    return;
		    }

		    TagDataType dataType = TagFile.NewTagDataTypeHelper();
		    dataType.Name = name;
		    dataType.Type = (uint)BradeVel.BaseClasses.EditDriver.TagData.TagDataType.TypeID.ArrayOfBaseType;
		    dataType.SubInfo = dataType.CreateSubInfo(TagDataType.TypeID.ArrayOfBaseType);

		    dataType.SubInfo.BaseType = (uint)BaseDataType;
		    dataType.SubInfo.BaseTypeName = agl_DataType.DataTypeName;
		    // Creates the element's own definition before the check below, so a structure or
		    // string element can be found by BaseTypeName.
		    agl_DataType.CreateTagDataType();

		    // Error
		    if(TagFile.GetDataTypeName((uint)BaseDataType) == null &&
			    TagFile.GetDataTypeName((uint)BaseDataType) == null &&
			    AnalyzeList.GetDataTypeByName(dataType.SubInfo.BaseTypeName) == null)
		    {
			    Log.AddLog(ImportLog.DataKind.DataType, LogList.LogKind.Error, dataType.Name, S7Def.GetString("MSG_NO_SUPPORT_ZERO_LENGTH_STRING") + S7Def.GetString("MSG_FAIL_ANALYZE_DATA_BLOCK"));
			    Log[ImportLog.DataKind.DataType].ErrorCount++;
			    return;
		    }

		    // SubInfo was created for ArrayOfBaseType above; the cast relies on that.
		    ArrayInfo arrayInfo = (ArrayInfo)dataType.SubInfo;

		    foreach(Boundary boundary in dimensionCounts)
		    {
			    ArrayInfo.DimensionInfo dinfo = new ArrayInfo.DimensionInfo();
			    dinfo.LowerBound = boundary.lower;
			    dinfo.UpperBound = boundary.upper;
			    arrayInfo.DimensionList.Add(dinfo);
		    }
		    // The definition is added only after every dimension is in its DimensionList.
		    AnalyzeList.AddDataType(dataType);

		    // OK List
		    Log.AddLogWithResource(ImportLog.DataKind.DataType, LogList.LogKind.Information, dataType.Name, "XML_INFO_ANALYZE_SUCCESS");
		    Log[ImportLog.DataKind.DataType].SuccessCount++;
	    }

	    /// <summary>
	    /// The local baseType shadows the field, so the field is not changed here. The element node
	    /// is kept in node for CreateArray, and its data type is returned.
	    /// </summary>
	    protected override AGL4_DataType Create_AGL4_DataType()
	    {
		    SystemType baseType = SystemType.UNDEFINED;
		    HierarchyType baseH = HierarchyType.UNDEFINED;

		    IntPtr baseIntPtr = System.IntPtr.Zero;
		    // Picks the element node class from the element type: UDTs become instances, other
		    // structures become predefined types, items become leaves.
		    Symbolic_GetType(nodeHandle, ref baseIntPtr);
		    Symbolic_GetSystemType(baseIntPtr, ref baseType);
		    Symbolic_GetHierarchyType(baseIntPtr, ref baseH);

		    switch(baseType)
		    {

		    case SystemType.S7_UDT_Instance:
			    node = new AGL4_UDT_Instance(baseIntPtr, this, root, baseType);
			    break;

		    default:
			    if(baseH == HierarchyType.STRUCTURE)
			    {
				    node = new AGL4_Predefined_Type(baseIntPtr, this, root, baseType);
			    }
			    else
			    {
				    node = new AGL4_Leaf(baseIntPtr, this, root, baseType);
			    }
			    break;
		    }

		    return node.AGL4_DataType;
	    }
    }
}
