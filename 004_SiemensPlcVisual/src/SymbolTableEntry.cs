using System;
using System.Linq;

namespace SiemensPlc.Visual
{
    /// <summary>
    /// Entry that describes a symbol in the Siemens step 7 symbol table
    /// </summary>
    public class SymbolTableEntry
    {
        /// <summary>
        /// Name of Symbol
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Address of Symbol
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Datatype of Symbol as given in symbol table
        /// </summary>
        public string DataType { get; set; }
        /// <summary>
        /// Symbol comment
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Module type name parsed from Symbol address
        /// </summary>
        public string ModuleTypeName { get; set; }
        /// <summary>
        /// Channel type name parsed from Symbol address
        /// </summary>
        public string ChannelTypeName { get; set; }
        /// <summary>
        /// Simplified datatype ("short", "ushort", "long", "ulong", "float", "double" or "bool")
        /// </summary>
        public string DataTypeName { get; set; }
        /// <summary>
        /// Byte address, e.g. 0 in I0.1
        /// </summary>
        public int ByteAddress { get; set; }
        /// <summary>
        /// Bit address, e.g. 1 in I0.1
        /// </summary>
        public int BitAddress { get; set; }
        /// <summary>
        /// Address in data block, e.g. 2 in DB10.DBW2
        /// </summary>
        public int DbAddress { get; set; }
        /// <summary>
        /// Indicates if a symbol entry has been selected by the user e.g. in the multi-selection form SymbolTableEntrySelectionForm
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// Name of a program file
        /// </summary>
        public string ProgramName { get; set; }
    }
}
