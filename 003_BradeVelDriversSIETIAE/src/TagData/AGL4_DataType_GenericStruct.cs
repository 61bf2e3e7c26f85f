/*
 * Replaces the structure name with a '$'-joined path. The path runs from the nearest AGL4_ScopeEnd
 * ancestor down to the owner, skipping empty names.
 */
using static Melrelio.AGLink.AGL4;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_GenericStruct : AGL4_DataType_Struct
    {
	    public AGL4_DataType_GenericStruct(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
		    AGL4_Branch node = owner;
		    System.Text.StringBuilder buf = new System.Text.StringBuilder();
		    for(; node != null && !(node is AGL4_ScopeEnd) ; node = node.Parent)
		    {
			    if(node.Name.Length != 0)
			    {
				    if(buf.Length != 0) { buf.Insert(0, '$'); }
				    buf.Insert(0, node.Name);
			    }
		    }
		    // Example: scope DB1, parent Motor, owner Axis gives DB1$Motor$Axis. If no ScopeEnd
		    // ancestor exists, node is null and no prefix is added.
		    if(node != null) { buf.Insert(0, node.Name + "$"); }

		    structureName = buf.ToString();
	    }
    }
}
