/*
 * Wraps each node of an AGLink symbolic tree as a list of its child nodes, and turns that tree
 * into tag, scope and data-type entries for a tag import. On construction a node reads its name,
 * permission, system-type state and type state through AGL4.Symbolic_* calls. It then builds a
 * data-type helper chosen by system type and composes its dotted full path from its ancestors'
 * names. CheckNodeState walks the subtree depth-first and maps AGLink validity states to an
 * S7_TagFile.AGL_ERROR code. CreateTagFileData runs AnalyzeDataTypes over the whole subtree before
 * AnalyzeNode. Every node forwards to the root's analyze list, counter, log and tag file, so
 * results from all nodes collect in one place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melrelio.AGLink;
using BradeVel.BaseClasses.EditDriver.TagData;
using AGL4 = Melrelio.AGLink.AGL4;


namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    /// <summary>
    /// A tree node that is itself the list of its children. The virtual analysis methods here only
    /// recurse into those children, and derived node kinds can override them to add their own work.
    /// </summary>
    public class AGL4_Branch : List<AGL4_Branch>, ITagImport
    {
        /// <summary>
        /// Name check result kept per node. In this class only SetAGLInstances sets it, and only to
        /// TOOLONG; TagNameState and FullPathState report it.
        /// </summary>
        protected enum NAME_ERROR
        {
            OK = 0,
            INVALID = 1,
            TOOLONG = 2
        };

        /// <summary>
        /// Parent node. It stays null when the single-argument constructor is used, and that null
        /// ends the upward walk in FullPathState.
        /// </summary>
        protected AGL4_Branch parent;
        /// <summary>
        /// Shared root that the analyzer, log and tag-file properties below forward to. The
        /// protected constructor does not set it.
        /// </summary>
        protected AGL4_Root root;
        /// <summary>
        /// Helper chosen by Create_AGL4_DataType from agl4_SystemType. It supplies DataTypeName and
        /// the tag type ID returned by DataType.
        /// </summary>
        protected AGL4_DataType agl_DataType;

        /// <summary>
        /// Dotted path of names from the topmost named ancestor down to this node. It is built
        /// once, in the public constructor.
        /// </summary>
        protected string fullPath;
        /// <summary>
        /// Filled by Symbolic_GetName. It starts empty, and CreateFullPath treats a parent with an
        /// empty name as the top of the path.
        /// </summary>
        protected string nodeName = string.Empty;

        /// <summary>
        /// Handle of the AGLink symbolic node that SetAGLInstances reads properties from.
        /// </summary>
        protected IntPtr    nodeHandle;
        /// <summary>
        /// Keeps S7_Any when the protected constructor runs, because only the public constructor
        /// stores a system type. S7_Any falls to the default case in Create_AGL4_DataType.
        /// </summary>
        protected AGL4      .SystemType     agl4_SystemType = AGL4.SystemType.S7_Any;
        protected AGL4      .PermissionType agl_PermissionType = AGL4.PermissionType.UNDEFINED;
        protected AGL4      .SystemTypeState agl_SystemTypeState = AGL4.SystemTypeState.UNDEFINED;
        protected AGL4      .TypeState      agl_TypeState = AGL4.TypeState.UNDEFINED;
        /// <summary>
        /// Among these flags, CreatetTagInfo reads IsChangedToWord to add a warning.
        /// IsUnsupportedDataType makes CreatetTagInfo, CreateTagDataType and CreateStructure log an
        /// error or return null.
        /// </summary>
        protected bool      IsChangedToWord = false;
        protected bool      IsChangedToByte = false;
        protected bool      IsImportedAsStructure = false;
        protected bool      IsUnsupportedDataType = false;
        /// <summary>
        /// Set to TOOLONG when the AGLink name read returns a non-zero result.
        /// </summary>
        protected NAME_ERROR tagname_Error = NAME_ERROR.OK;

        public bool _IsUnsupportedDataType { get { return IsUnsupportedDataType;} }
        /// <summary>
        /// Forwarded to the shared root, so every node in a tree reads and writes the same counter
        /// and analyze list.
        /// </summary>
        public virtual Counter          AnalyzeCounter { get { return root.AnalyzeCounter;} }
        public virtual AnalyzeListWithScope     AnalyzeList { get { return root.AnalyzeList;} }

        public virtual S7_TagFile TagFile               { get { return root.TagFile;} }
        public virtual ImportLog Log                    { get { return root.Log;} }
        public virtual string DataTypeName              { get { return agl_DataType.DataTypeName;} }
        public virtual string Name                     { get { return nodeName;} }
        public IntPtr NodeHandle                        { get { return nodeHandle;} }
        public AGL4_DataType AGL4_DataType              { get { return this.agl_DataType; } }
        public AGL4_Branch Parent                       { get { return parent; } }
        public string FullPath                          { get { return fullPath; } }

        /// <summary>
        /// Builds a node with no parent or root. It reads its AGLink properties with the default
        /// S7_Any system type and builds no full path.
        /// </summary>
        protected AGL4_Branch(IntPtr nodeHandle)
        {
            this.nodeHandle = nodeHandle;
            SetAGLInstances();
        }

        /// <summary>
        /// Order matters here. The system type must be stored before SetAGLInstances picks the
        /// data-type class, and the parent must be set before CreateFullPath climbs through it.
        /// </summary>
        public AGL4_Branch(IntPtr nodeHandle, AGL4_Branch parent, AGL4_Root root, AGL4.SystemType systemType)
        {
            this.root = root;
            this.nodeHandle = nodeHandle;
            this.agl4_SystemType = systemType;

            this.parent = parent;

            SetAGLInstances();
            CreateFullPath();
        }

        /// <summary>
        /// Climbs from this node through every ancestor and returns the first name state that is
        /// not OK, so a bad name anywhere above marks the whole path. For example, a well-named
        /// node under a TOOLONG parent reports TOOLONG.
        /// </summary>
        protected virtual NAME_ERROR FullPathState
        {
            get
            {
                AGL4_Branch node = this;
                while (node != null)
                {
                    if (node.tagname_Error != NAME_ERROR.OK)
                    {
                        return node.TagNameState;
                    }
                    node = node.Parent;
                }
                return NAME_ERROR.OK;
            }
        }

        /// <summary>
        /// This node's own name state, without looking at any ancestor.
        /// </summary>
        protected virtual NAME_ERROR TagNameState
        {
            get { return this.tagname_Error; }
        }

        /// <summary>
        /// Prepends each node's name, then a dot, climbing until a parent's name is empty. For the
        /// chain '' &gt; 'DB1' &gt; 'Motor' &gt; 'Speed', starting at Speed gives 'Speed',
        /// '.Speed', 'Motor.Speed', '.Motor.Speed', then 'DB1.Motor.Speed'. It stops at DB1 because
        /// DB1's parent has an empty name.
        /// </summary>
        private void CreateFullPath()
        {
            StringBuilder tempName = new StringBuilder();
            AGL4_Branch node = this;
            while (node != null)
            {
                tempName.Insert(0, node.Name);
                if (String.IsNullOrEmpty(node.Parent.Name))
                {
                    // Removes a trailing dot, which appears when this node's own name is empty.
                    // For example, '' under 'DB1' gives 'DB1.', which becomes 'DB1'.
                    if (tempName.ToString().EndsWith("."))
                        tempName.Length--;
                    break;
                }
                else
                {
                    tempName.Insert(0, '.');
                    node = node.Parent;
                }
            }
            fullPath = tempName.ToString();
        }


        /// <summary>
        /// Gathers both states over the whole subtree first, then checks the type state before the
        /// system type state. INVALID in either gives AGL_ERROR_INVALIDATED_NODE, a NOT_SUPPORTED
        /// type state gives AGL_ERROR_PREVIEW_NODE, an S7 invalid or unsupported system type gives
        /// AGL_ERROR_ERROR_TYPE_NODE, and anything else gives NORMAL_NODE.
        /// </summary>
        public int CheckNodeState()
        {
            AGL4.SystemTypeState systemTypeState = CheckNodeSystemTypeState();
            AGL4.TypeState typeState = CheckNodeTypeState();
            if (typeState == AGL4.TypeState.INVALID)
            {
                return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.AGL_ERROR_INVALIDATED_NODE;
            }
            else if (typeState == AGL4.TypeState.NOT_SUPPORTED)
            {
                return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.AGL_ERROR_PREVIEW_NODE;
            }
            else
            {
                if (systemTypeState == AGL4.SystemTypeState.INVALID)
                {
                    return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.AGL_ERROR_INVALIDATED_NODE;
                }
                else if (systemTypeState == AGL4.SystemTypeState.S7_INVALID_TYPE)
                {
                    return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.AGL_ERROR_ERROR_TYPE_NODE;
                }
                else if (systemTypeState == AGL4.SystemTypeState.S7_NOT_SUPPORTED_TYPE)
                {
                    return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.AGL_ERROR_ERROR_TYPE_NODE;
                }
                else if (systemTypeState == AGL4.SystemTypeState.S7_NOT_SUPPORTED_TYPE)
                {
                    return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.AGL_ERROR_ERROR_TYPE_NODE;
                }
                else
                {
                    return (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.NORMAL_NODE;
                }
            }
        }

        /// <summary>
        /// Data types are analysed over the entire subtree before any node is analysed. The result
        /// is always 0.
        /// </summary>
        public int CreateTagFileData()
        {
            AnalyzeDataTypes();
            AnalyzeNode();
            return 0;
            
        }

        /// <summary>
        /// Base version only recurses, so a node kind that adds no override contributes nothing
        /// beyond its children.
        /// </summary>
        public virtual void AnalyzeDataTypes()
        {
            foreach (AGL4_Branch item in this)
                item.AnalyzeDataTypes();
        }

        /// <summary>
        /// Base version only recurses into the children, in list order.
        /// </summary>
        public virtual void AnalyzeNode()
        {
            foreach (AGL4_Branch item in this)
                item.AnalyzeNode();
        }

        /// <summary>
        /// Delegates to the root's factory with this node as the parent. errorCode is whatever that
        /// factory reports.
        /// </summary>
        public virtual AGL4_Branch Create_AGL4_Branch(IntPtr nodeHandle, out int errorCode)
        {
            return root.Create_AGL4_Branch(nodeHandle, this, out errorCode);
        }

        /// <summary>
        /// Picks the helper class by system type. Strings, wide strings, arrays, UDT instances,
        /// generic structs and the LDT/LTime/LTOD group each get their own class. Counters, timers
        /// and every other type get the plain AGL4_DataType.
        /// </summary>
        protected virtual BradeVel.Drivers.SIE_TIAE.TagData.AGL4_DataType Create_AGL4_DataType()
        {
            switch (this.agl4_SystemType)
            {
                case AGL4.SystemType.S7_String:
                    return new AGL4_DataType_String(this, this.agl4_SystemType);
                case AGL4.SystemType.S7_WString:
                    return new AGL4_DataType_WString(this, this.agl4_SystemType);
                case AGL4.SystemType.S7_Array:
                    return new AGL4_DataType_Array(this, this.agl4_SystemType);
                case AGL4.SystemType.S7_UDT_Instance:
                    return new AGL4_DataType_Struct(this, this.agl4_SystemType);
                case AGL4.SystemType.S7_Struct:
                    return new AGL4_DataType_GenericStruct(this, this.agl4_SystemType);
                case AGL4.SystemType.S7_LDT:
                case AGL4.SystemType.S7_LTime:
                case AGL4.SystemType.S7_LTOD:
                    return new AGL4_DataType_ExtBase(this, this.agl4_SystemType);
                case AGL4.SystemType.S7_Counter:
                case AGL4.SystemType.S7_Timer:
                    return new AGL4_DataType(this, this.agl4_SystemType);
                default:
                    return new AGL4_DataType(this, this.agl4_SystemType);
            }
        }

        /// <summary>
        /// Reads the node's properties from AGLink, then builds the data-type helper after those
        /// reads. Only the name read's result is checked, and a non-zero result marks the name
        /// TOOLONG.
        /// </summary>
        protected virtual void SetAGLInstances()
        {
            if (AGL4.Symbolic_GetName(nodeHandle, ref this.nodeName) != 0)
            {
                this.tagname_Error = NAME_ERROR.TOOLONG;
            }
            AGL4.Symbolic_GetPermissionType(nodeHandle, ref this.agl_PermissionType);
            AGL4.Symbolic_GetSystemTypeState(nodeHandle, ref this.agl_SystemTypeState);
            AGL4.Symbolic_GetTypeState(nodeHandle, ref this.agl_TypeState);

            this.agl_DataType = Create_AGL4_DataType();
        }

        /// <summary>
        /// Depth-first. It returns the first child subtree result that is not VALID, and otherwise
        /// this node's own type state. A leaf returns its own state directly.
        /// </summary>
        protected virtual AGL4.TypeState CheckNodeTypeState()
        {
            AGL4.TypeState res = AGL4.TypeState.UNDEFINED;
            foreach (AGL4_Branch item in this)
            {
                res = item.CheckNodeTypeState();
                if (res != AGL4.TypeState.VALID)
                    return res;
            }

            res = this.agl_TypeState;
            return res;
        }

        /// <summary>
        /// Only an INVALID result from a child subtree stops the walk. Other child states, such as
        /// S7_INVALID_TYPE, are passed over, and this node's own system type state is returned.
        /// </summary>
        protected virtual AGL4.SystemTypeState CheckNodeSystemTypeState()
        {
            AGL4.SystemTypeState res = AGL4.SystemTypeState.UNDEFINED;
            foreach (AGL4_Branch item in this)
            {
                res = item.CheckNodeSystemTypeState();
                if (res != AGL4.SystemTypeState.VALID && res == AGL4.SystemTypeState.INVALID)
                    return res;
            }

            res = this.agl_SystemTypeState;
            return res;
        }

        /// <summary>
        /// Fills the DATAKIND_STRUCT resource format with member as {0} and parent as {1}. It
        /// returns an empty string when either argument is null.
        /// </summary>
        protected static string GetDBLogNameForStructMember(string member, string parent)
        {
            string res = string.Empty;

            if (member != null && parent != null)
            {
                res = string.Format(S7Def.GetString("DATAKIND_STRUCT"), member, parent);
            }

            return res;
        }

        /// <summary>
        /// Builds a PLC tag entry for this node. On success it adds the entry to the shared analyze
        /// list, logs an info entry and raises the PLC_TAG success count. It returns -1 when
        /// CreatetTagInfo gives null, after that method has done its own logging.
        /// </summary>
        protected int AnaliyzeTag()
        {
            int errorCode = (int)BradeVel.Drivers.SIE_TIAE.TagData.S7_TagFile.AGL_ERROR.NORMAL_NODE;
            TagInfo t = CreatetTagInfo(ImportLog.DataKind.PLC_TAG);

            if (t == null)
            {
                return -1;
            }
            else
            {
                this.AnalyzeList.AddTag(t);
                Log.AddLogWithResource(ImportLog.DataKind.PLC_TAG, LogList.LogKind.INF, t.Name, "XML_INFO_ANALYZE_SUCCESS");
                Log[ImportLog.DataKind.PLC_TAG].SuccessCount++;
                return errorCode;
            }

        }

        /// <summary>
        /// Validates this node and fills a TagInfo, logging under UDT or PLC_TAG as dataKind says.
        /// It returns null, with an error logged for those two kinds, for an unsupported type, a
        /// too-long own name, a too-long name higher up, or a type ID of 0. Any other dataKind is
        /// rejected in the same cases but logs nothing.
        /// </summary>
        public TagInfo CreatetTagInfo(ImportLog.DataKind dataKind)
        {
            // The S7_ prefix is stripped for the log text, so S7_DInt shows as (DInt).
            string TypeString = this.agl4_SystemType.ToString();
            if (TypeString.StartsWith("S7_"))
                TypeString = TypeString.Substring(3);

            TagInfo tagInfo = TagFile.NewTagInfoHelper();

            // A Type of 0 means no type has been assigned. If DataType yields 0, the check after
            // the branch rejects the tag.
            tagInfo.Type = 0;
            if (IsUnsupportedDataType == false)
            {
                // The node's own name is checked before the whole path. A too-long own name
                // therefore gets the 'contains invalid scope name' message, not the path message.
                if (TagNameState == NAME_ERROR.TOOLONG)
                {

                    switch (dataKind)
                    {
                        case ImportLog.DataKind.UDT: Log.AddLog(dataKind, LogList.LogKind.ERR, GetDBLogNameForStructMember(FullPath, Parent.DataTypeName), S7Def.GetString("IMPORT_CONTAINS_INVALID_SCOPE_NAME") + string.Format("({0})", TypeString));
                            Log[ImportLog.DataKind.UDT].ErrorCount++; break;
                        case ImportLog.DataKind.PLC_TAG: Log.AddLog(dataKind, LogList.LogKind.ERR, FullPath, S7Def.GetString("IMPORT_CONTAINS_INVALID_SCOPE_NAME") + string.Format("({0})", TypeString));
                            Log[ImportLog.DataKind.PLC_TAG].ErrorCount++; break;
                    }
                    return null;
                }
                // Covers every ancestor, so a node whose own name is fine is still rejected under
                // a parent whose name is too long.
                if (FullPathState == NAME_ERROR.TOOLONG)
                {
                    switch (dataKind)
                    {
                        case ImportLog.DataKind.UDT: Log.AddLog(dataKind, LogList.LogKind.ERR, GetDBLogNameForStructMember(Name, Parent.DataTypeName), S7Def.GetString("IMPORT_INVALID_SCOPE_NAME") + string.Format("({0})", TypeString));
                            Log[ImportLog.DataKind.UDT].ErrorCount++; break;
                        case ImportLog.DataKind.PLC_TAG: Log.AddLog(dataKind, LogList.LogKind.ERR, Name, S7Def.GetString("IMPORT_INVALID_SCOPE_NAME") + string.Format("({0})", TypeString));
                            Log[ImportLog.DataKind.PLC_TAG].ErrorCount++; break;
                    }
                    return null;
                }

                tagInfo.Type = (uint)DataType;
                tagInfo.Name = Name;
                tagInfo.TypeName = DataTypeName;
                // The scope name is the parent's dotted path with dots turned into '$'; for
                // example, 'DB1.Motor' becomes 'DB1$Motor'.
                tagInfo.ScopeName = Parent.FullPath.Replace('.', '$');

                // The data type is created through the helper only when the analyze list has no
                // type of that name yet. Many nodes of one type therefore create it once.
                if (this.AnalyzeList.GetDataTypeByName(this.agl_DataType.DataTypeName) == null)
                    this.agl_DataType.CreateTagDataType();

            }
            else
            {
                // An unsupported type is logged with its stripped type name and rejected before
                // any TagInfo field except Type is set.
                switch (dataKind)
                {
                    case ImportLog.DataKind.UDT: Log.AddLog(dataKind, LogList.LogKind.ERR, GetDBLogNameForStructMember(Name, Parent.DataTypeName), S7Def.GetString("MSG_UNSUPPORTED_DATA_TYPE") + string.Format("({0})", TypeString));
                        Log[ImportLog.DataKind.UDT].ErrorCount++; return null;

                    case ImportLog.DataKind.PLC_TAG: Log.AddLog(ImportLog.DataKind.PLC_TAG, LogList.LogKind.ERR, Name, S7Def.GetString("MSG_UNSUPPORTED_DATA_TYPE") + string.Format("({0})", TypeString));
                        Log[ImportLog.DataKind.PLC_TAG].ErrorCount++; break;
                }
                return null;
            }

            // UDT members and PLC tags get different messages when no type ID was found.
            if (tagInfo.Type == 0)
            {
                switch (dataKind)
                {
                    case ImportLog.DataKind.UDT: Log.AddLogWithResource(dataKind, LogList.LogKind.ERR, GetDBLogNameForStructMember(Name, Parent.DataTypeName), "MSG_ERROR_INVALID_SUB_ELEMENT");
                        Log[ImportLog.DataKind.UDT].ErrorCount++; break;
                    case ImportLog.DataKind.PLC_TAG: Log.AddLogWithResource(dataKind, LogList.LogKind.ERR, Name, "MSG_ERROR_UNKNOWN_DATATYPE");
                        Log[ImportLog.DataKind.PLC_TAG].ErrorCount++; break;
                }
                return null;
            }

            // A word conversion does not reject the tag. It only adds a warning before the TagInfo
            // is returned.
            if (IsChangedToWord)
            {

                switch (dataKind)
                {
                    case ImportLog.DataKind.UDT: Log.AddLog(dataKind, LogList.LogKind.WRN, GetDBLogNameForStructMember(Name, Parent.DataTypeName), S7Def.GetString("MSG_WARNNING_STRUCT_MEMBER_CHANGE_TO_WORD_TYPE")); break;
                    case ImportLog.DataKind.PLC_TAG: Log.AddLog(dataKind, LogList.LogKind.WRN, Name, S7Def.GetString("MSG_WARNNING_CHANGE_TO_WORD_TYPE")); break;
                }
            }

            return tagInfo;
        }

        /// <summary>
        /// Asks the helper for a type first. An unsupported node then gets an error and null.
        /// Otherwise a non-null type is added to the analyze list and logged as a UDT success. Null
        /// from the helper is passed back unchanged.
        /// </summary>
        protected TagDataType CreateTagDataType(string StructName)
        {
            TagDataType newDataType = agl_DataType.CreateTagDataType();

            if (IsUnsupportedDataType)
            {
                Log.AddLog(ImportLog.DataKind.UDT, LogList.LogKind.ERR, StructName, S7Def.GetString("MSG_UNSUPPORTED_DATA_TYPE"));
                Log[ImportLog.DataKind.UDT].ErrorCount++;
                return null;
            }

            if (newDataType != null)
            {
                this.AnalyzeList.AddDataType(newDataType);
                string NameForLog = StructName;
                Log.AddLogWithResource(ImportLog.DataKind.UDT, LogList.LogKind.INF, NameForLog, "XML_INFO_ANALYZE_SUCCESS");
                Log[ImportLog.DataKind.UDT].SuccessCount++;
            }
            return newDataType;
        }


        /// <summary>
        /// Registers a scope named scopeName with dots turned into '$'. With a clean path it goes
        /// to the scope list, otherwise to the error-scope list. Each entry is added and logged
        /// only when that list does not already contain it.
        /// </summary>
        protected void CreateScope(string scopeName)
        {
            ScopeInfo newScope;
            newScope = new S7_TIA_ScopeInfo(true);
            newScope.Info = 0;
            scopeName = scopeName.Replace('.', '$');
            newScope.Name = scopeName;

            if (FullPathState == NAME_ERROR.OK)
            {
                if (!this.AnalyzeList.ContainsScope(newScope))
                {
                    Log.AddLogWithResource(ImportLog.DataKind.PLC_SCOPE, LogList.LogKind.INF, scopeName, "XML_INFO_ANALYZE_SUCCESS");
                    Log[ImportLog.DataKind.UDT].SuccessCount++;
                    this.AnalyzeList.AddScope(newScope);
                }
            }
            else
            {
                if (!this.AnalyzeList.ContainsErrorScope(newScope))
                {
                    Log.AddLog(ImportLog.DataKind.PLC_SCOPE, LogList.LogKind.ERR, scopeName, S7Def.GetString("IMPORT_CONTAINS_INVALID_SCOPE_NAME"));
                    Log[ImportLog.DataKind.UDT].ErrorCount++;
                    this.AnalyzeList.AddErrorScope(newScope);
                }
            }
        }

        /// <summary>
        /// Looks up StructName in the analyze list and creates, registers and logs a new SDB_STRUCT
        /// type only when none exists. An existing type is returned as it is, and an unsupported
        /// node gets null.
        /// </summary>
        public TagDataType CreateStructure(string StructName)
        {
            TagDataType newDataType = null;
            if (IsUnsupportedDataType == false)
            {
                newDataType = this.AnalyzeList.GetDataTypeByName(StructName);
                if (newDataType == null)
                {
                    newDataType = TagFile.NewTagDataTypeHelper();
                    newDataType.Type = (CommonDefs.DataType.SDB_STRUCT);
                    newDataType.SubInfo = newDataType.CreateSubInfo(TagDataType.TypeID.SDB_STRUCT);
                    newDataType.SetUseNameFlag();
                    newDataType.Name = StructName;
                    this.AnalyzeList.AddDataType(newDataType);
                    string NameForLog = StructName;
                    Log.AddLogWithResource(ImportLog.DataKind.UDT, LogList.LogKind.INF, NameForLog, "XML_INFO_ANALYZE_SUCCESS");
                    Log[ImportLog.DataKind.UDT].SuccessCount++;

                }
            }
            return newDataType;
        }

        /// <summary>
        /// length counts characters and DataSize counts bits at 8 per character, so 20 gives 160. A
        /// zero length is logged as an error and returns null. If a type with the same name is
        /// already listed, that existing type is returned and the new one is dropped without
        /// logging.
        /// </summary>
        public TagDataType CreateString(int length)
        {
            TagDataType newDataType = TagFile.NewTagDataTypeHelper();

            newDataType.Name = this.DataTypeName;
            newDataType.DataSize = (uint)(length * 8);

            newDataType.Type = (CommonDefs.DataType.SDB_STRING);

            if (newDataType.DataSize == 0)
            {
                Log.AddLog(ImportLog.DataKind.UDT, LogList.LogKind.ERR, this.DataTypeName, S7Def.GetString("MSG_NO_SUPPORT_ZERO_LENGTH_STRING") + S7Def.GetString("MSG_FAIL_ANALYZE_DATA_BLOCK"));
                Log[ImportLog.DataKind.UDT].ErrorCount++;
                return null;
            }

            TagDataType AlreadyExistedUDT = this.AnalyzeList.GetDataTypeByName(newDataType.Name);

            if (AlreadyExistedUDT != null)
            {
                newDataType = AlreadyExistedUDT;
                return newDataType;
            }
            this.AnalyzeList.AddDataType(newDataType);

            Log.AddLogWithResource(ImportLog.DataKind.UDT, LogList.LogKind.INF, newDataType.Name, "XML_INFO_ANALYZE_SUCCESS");
            Log[ImportLog.DataKind.UDT].SuccessCount++;
            return newDataType;
        }

        /// <summary>
        /// Works like CreateString but uses 16 bits per character, so 20 gives 320. The type is
        /// still marked SDB_STRING.
        /// </summary>
        public TagDataType CreateWString(int length)
        {
            TagDataType newDataType = TagFile.NewTagDataTypeHelper();

            newDataType.Name = this.DataTypeName;
            newDataType.DataSize = (uint)(length * 16);

            newDataType.Type = (CommonDefs.DataType.SDB_STRING);

            if (newDataType.DataSize == 0)
            {
                Log.AddLog(ImportLog.DataKind.UDT, LogList.LogKind.ERR, this.DataTypeName, S7Def.GetString("MSG_NO_SUPPORT_ZERO_LENGTH_STRING") + S7Def.GetString("MSG_FAIL_ANALYZE_DATA_BLOCK"));
                Log[ImportLog.DataKind.UDT].ErrorCount++;
                return null;
            }

            TagDataType AlreadyExistedUDT = this.AnalyzeList.GetDataTypeByName(newDataType.Name);

            if (AlreadyExistedUDT != null)
            {
                newDataType = AlreadyExistedUDT;
                return newDataType;
            }
            this.AnalyzeList.AddDataType(newDataType);

            Log.AddLogWithResource(ImportLog.DataKind.UDT, LogList.LogKind.INF, newDataType.Name, "XML_INFO_ANALYZE_SUCCESS");
            Log[ImportLog.DataKind.UDT].SuccessCount++;
            return newDataType;

        }

        /// <summary>
        /// The listed composite types count as supported outright. Any other system type is
        /// supported only if ConvertS7TypeToTagType maps it to something other than UNKNOWN, so
        /// S7_Any is not supported.
        /// </summary>
        protected bool CheckSupported()
        {
            switch (this.agl4_SystemType)
            {
                case AGL4.SystemType.S7_CRef:
                case AGL4.SystemType.S7_ErrorStruct:
                case AGL4.SystemType.S7_IEC_Counter:
                case AGL4.SystemType.S7_IEC_DCounter:
                case AGL4.SystemType.S7_IEC_SCounter:
                case AGL4.SystemType.S7_IEC_Timer:
                case AGL4.SystemType.S7_IEC_UCounter:
                case AGL4.SystemType.S7_IEC_UDCounter:
                case AGL4.SystemType.S7_NRef:
                case AGL4.SystemType.S7_Struct:
                    return true;
            }

            if (ConvertS7TypeToTagType(this.agl4_SystemType) == TagDataType.TypeID.UNKNOWN)
                return false;

            return true;
        }

        /// <summary>
        /// UNDEFINED, UNICODESTRING (STRING16) and the value types without a case are left as UNKNOWN.
        /// </summary>
        public static TagDataType.TypeID GetTagTypeFromValueType(AGL4.ValueType agl_ValueType)
        {
            TagDataType.TypeID tagTypeID = TagDataType.TypeID.UNKNOWN;

            switch (agl_ValueType)
            {
                case AGL4.ValueType.UNDEFINED:
                    break;
                case AGL4.ValueType.UINT8:
                    tagTypeID = TagDataType.TypeID.SDB_UINT8;
                    break;
                case AGL4.ValueType.UINT16:
                    tagTypeID = TagDataType.TypeID.SDB_UINT16;
                    break;
                case AGL4.ValueType.UINT32:
                    tagTypeID = TagDataType.TypeID.SDB_UINT32;
                    break;
                case AGL4.ValueType.UINT64:
                    tagTypeID = TagDataType.TypeID.SDB_UINT64;
                    break;
                case AGL4.ValueType.INT8:
                    tagTypeID = TagDataType.TypeID.SDB_INT8;
                    break;
                case AGL4.ValueType.INT16:
                    tagTypeID = TagDataType.TypeID.SDB_INT16;
                    break;
                case AGL4.ValueType.INT32:
                    tagTypeID = TagDataType.TypeID.SDB_INT32;
                    break;
                case AGL4.ValueType.INT64:
                    tagTypeID = TagDataType.TypeID.SDB_INT64;
                    break;
                case AGL4.ValueType.STRING8:
                    tagTypeID = TagDataType.TypeID.SDB_STRING;
                    break;
                case AGL4.ValueType.STRING16:
                    break;
                case AGL4.ValueType.FLOAT32:
                    tagTypeID = TagDataType.TypeID.SDB_REAL;
                    break;
                case AGL4.ValueType.FLOAT64:
                    tagTypeID = TagDataType.TypeID.SDB_DOUBLE;
                    break;

            }

            return tagTypeID;

        }

        /// <summary>
        /// Byte-sized types such as Byte and Char map to SDB_BIN8. 16-bit ones such as Word, WChar,
        /// Counter, Timer and S5Time map to SDB_BIN16. References, instances and IEC counter and
        /// timer blocks map to SDB_STRUCT. Types without a case, including S7_Any, S7_LDT, S7_LTime
        /// and S7_LTOD, stay UNKNOWN.
        /// </summary>
        public static TagDataType.TypeID ConvertS7TypeToTagType(AGL4.SystemType agl4_SystemType)
        {
            TagDataType.TypeID res = TagDataType.TypeID.UNKNOWN;
            switch (agl4_SystemType)
            {
                case AGL4.SystemType.S7_Array:
                    res = TagDataType.TypeID.SDB_ARRAY;
                    break;
                case AGL4.SystemType.S7_Bool:
                    res = TagDataType.TypeID.SDB_BIT;
                    break;
                case AGL4.SystemType.S7_Byte:
                    res = TagDataType.TypeID.SDB_BIN8;
                    break;
                case AGL4.SystemType.S7_CRef:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_Char:
                    res = TagDataType.TypeID.SDB_BIN8;
                    break;
                case AGL4.SystemType.S7_Counter:
                    res = TagDataType.TypeID.SDB_BIN16;
                    break;
                case AGL4.SystemType.S7_DInt:
                    res = TagDataType.TypeID.SDB_INT32;
                    break;
                case AGL4.SystemType.S7_DWord:
                    res = TagDataType.TypeID.SDB_BIN32;
                    break;
                case AGL4.SystemType.S7_FB_Instance:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_Date:
                    res = TagDataType.TypeID.SDB_DATE;
                    break;
                case AGL4.SystemType.S7_Date_And_Time:
                    res = TagDataType.TypeID.SDB_DATEANDTIME;
                    break;
                case AGL4.SystemType.S7_ErrorStruct:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_Counter:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_DCounter:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_SCounter:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_Timer:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_UCounter:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_UDCounter:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_IEC_USCounter:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_Int:
                    res = TagDataType.TypeID.SDB_INT16;
                    break;
                case AGL4.SystemType.S7_LInt:
                    res = TagDataType.TypeID.SDB_INT64;
                    break;
                case AGL4.SystemType.S7_LReal:
                    res = TagDataType.TypeID.SDB_LREAL;
                    break;
                case AGL4.SystemType.S7_LWord:
                    res = TagDataType.TypeID.SDB_LWORD;
                    break;
                case AGL4.SystemType.S7_NRef:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_Real:
                    res = TagDataType.TypeID.SDB_REAL;
                    break;
                case AGL4.SystemType.S7_S5Time:
                    res = TagDataType.TypeID.SDB_BIN16;
                    break;
                case AGL4.SystemType.S7_SInt:
                    res = TagDataType.TypeID.SDB_INT8;
                    break;
                case AGL4.SystemType.S7_String:
                    res = TagDataType.TypeID.SDB_STRING;
                    break;
                case AGL4.SystemType.S7_Struct:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_Time:
                    res = TagDataType.TypeID.SDB_TIME;
                    break;
                case AGL4.SystemType.S7_Time_Of_Day:
                    res = TagDataType.TypeID.SDB_TIMEOFDAY;
                    break;
                case AGL4.SystemType.S7_Timer:
                    res = TagDataType.TypeID.SDB_BIN16;
                    break;
                case AGL4.SystemType.S7_UDInt:
                    res = TagDataType.TypeID.SDB_UINT32;
                    break;
                case AGL4.SystemType.S7_UDT_Instance:
                    res = TagDataType.TypeID.SDB_STRUCT;
                    break;
                case AGL4.SystemType.S7_UInt:
                    res = TagDataType.TypeID.SDB_UINT16;
                    break;
                case AGL4.SystemType.S7_ULInt:
                    res = TagDataType.TypeID.SDB_UINT64;
                    break;
                case AGL4.SystemType.S7_USInt:
                    res = TagDataType.TypeID.SDB_UINT8;
                    break;
                case AGL4.SystemType.S7_WChar:
                    res = TagDataType.TypeID.SDB_BIN16;
                    break;
                case AGL4.SystemType.S7_WString:
                    res = TagDataType.TypeID.SDB_STRING;
                    break;
                case AGL4.SystemType.S7_Word:
                    res = TagDataType.TypeID.SDB_BIN16;
                    break;
            }

            return res;
        }

        /// <summary>
        /// Comes from the helper picked in Create_AGL4_DataType, not from ConvertS7TypeToTagType.
        /// CreatetTagInfo stores this value as the tag's Type.
        /// </summary>
        public virtual TagDataType.TypeID DataType { get { return agl_DataType.TagDataTypeID; } }
    }
}
