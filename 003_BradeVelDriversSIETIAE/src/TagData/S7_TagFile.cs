/*
 * Implements a series-specific tag file on top of TagFile. It adds WSTRING handling to type
 * naming, size checks and device-list building, removes user-defined data types that no tag uses
 * after an import, and runs a GUI import that pulls in data types as they are needed.
 * ImportViaTagImportDlg sets m_ImportViaGUI and the import-time fields before it calls
 * ImportScopeInfo and ImportTagData. While that flag is set, the GetDataTypeNo override resolves
 * unknown or changed type names through ImportDataTypeHelper, which may ask the user, compare
 * structure members and add the type with AddTagDataType. SetDeviceList and SetDeviceList_Array
 * walk arrays, structures, timers and counters recursively and fill DeviceItemSet entries until
 * the caller's array is full. Removing a data type cascades through
 * RemoveTagDataTypeIncludingFollowers to the types it references once they are no longer used.
 */
using System;
using System.Collections;
using BradeVel.BaseClasses.EditDriver;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.TagData.Form;
using BradeVel.BaseClasses.EditDriver.TagData;
using System.Drawing;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	/// <summary>
	/// ｼﾘｰｽ7のタグファイルクラスです。
	/// </summary>
	public class S7_TagFile : TagFile
	{
		#region 宣言
		/// <summary>
		/// Driver API interface cached by GetDriverAPIs; it is filled from the base DriverAPIs on
		/// first request.
		/// </summary>
		private IDriverAPIs _DrvAPIs;
		/// <summary>
		/// Series information handed to the constructor; it is only stored here.
		/// </summary>
		private ISeriesInformation m_iS7Series;
		/// <summary>
		/// True only while ImportViaTagImportDlg runs, and cleared in its outer finally. It
		/// switches GetDataTypeNo and SetTagInfoInformation into their import-aware behaviour.
		/// </summary>
		private bool m_ImportViaGUI = false;
		/// <summary>
		/// Copy made by BackupLists(false) through Duplicate. BackupLists(true) reassigns this
		/// file's lists from it, so a restore needs an earlier backup call.
		/// </summary>
		private S7_TagFile m_BackupListFile = null;
		/// <summary>
		/// Progress counter created for each GUI import; SetTagInfoInformation advances it once per
		/// tag.
		/// </summary>
		private ImportCounter m_ImportCounter;

		// インポート中に制御が必要なリスト
		private ArrayList m_DataTypeList;
		/// <summary>
		/// Address information passed to GetAddressInfoList when a data type is imported on demand.
		/// </summary>
		private ArrayList m_AddrInfoList;
		/// <summary>
		/// Keyed by data type name. It records the types already handled in the current GUI import
		/// (imported, kept or skipped), so ImportDataTypeHelper returns at once for them.
		/// Hashtable.Add throws on a duplicate key.
		/// </summary>
		private Hashtable m_FinishedList;
		/// <summary>
		/// Overwrite policy for the current import. It starts as the caller's mode and can become
		/// Skip or OverWrite from the user's answer in ImportDataTypeHelper, so later conflicts
		/// reuse that choice.
		/// </summary>
		private TagFile.OverWriteMode m_OverWrite;
		/// <summary>
		/// Log of the running GUI import, shared with ImportDataTypeHelper for its data type
		/// entries.
		/// </summary>
		private ImportLog m_Log;

		// 名前が"WSTRING"となる型番号
		private const uint WSTRING_NAME_TYPE_ID = 32;
		// バイト単位で読み出す文字列型の型番号
		private const uint BYTE_READ_STRING_TYPE_ID = 20;
		#endregion

		/// <summary>
		/// 先頭のタグの名前を返します。
		/// </summary>
		public	string	TagNameSample
		{
			get	{
				// Only the first scope's name is used; with no scopes the result is an empty
				// string.
				if (ScopeInfos.Count>0) {	// スコープ有リスト
					return ((ScopeInfo)((ArrayList)ScopeInfos)[0]).Name;
				} else {					// グローバルリスト
					return string.Empty;
				}
			}
		}
		/// <summary>
		/// クラスを初期化します。
		/// </summary>
		/// <param name="UseUnicode">Unicode対応の有無</param>
		public S7_TagFile(bool UseUnicode, ISeriesInformation iS7Series)
			: base(UseUnicode)
		{
			// The Unicode flag goes to the base constructor; only the series interface is kept
			// here.
			this.m_iS7Series = iS7Series;
		}
		/// <summary>
		/// スコープ情報情報を使用する場合はTrueを返します。
		/// </summary>
		/// <value>スコープ情報を使用する場合はTrue、さもなくばFalse</value>
		public override bool IsSuportScopeInfo
		{
			// Always true, so CleanExistingTag never re-adds a default scope.
			get { return true; }
		}

		/// <summary>
		/// このタグファイルのシリーズで利用出来る
		/// TagInfoクラスのインスタンスを取得します。
		/// </summary>
		/// <returns>インスタンス</returns>
		public override TagInfo NewTagInfoHelper()
		{
			// Tags created through this helper are S7_TagInfo objects carrying this file's Unicode
			// setting.
			return new S7_TagInfo(_UseUnicode);
		}

		/// <summary>
		/// このタグファイルのシリーズで利用出来る
		/// TagDataTypeクラスのインスタンスを取得します。
		/// </summary>
		/// <returns>インスタンス</returns>
		public override TagDataType NewTagDataTypeHelper()
		{
			return new S7_TagDataType(this.IsUseUnicodeString);
		}

		/// <summary>
		///  指定されたエントリをインポートし、
		///  インポート結果を返します。
		/// </summary>
		/// <param name="DataTypeList"></param>
		/// <param name="TagList"></param>
		/// <param name="ScopeList"></param>
		/// <param name="AddrInfoList"></param>
		/// <param name="OverWrite">上書き有無</param>
		/// <returns></returns>
		public override ImportLog Import(ArrayList DataTypeList, ArrayList TagList, ArrayList ScopeList, ArrayList AddrInfoList, OverWriteMode OverWrite)
		{
			// The base import runs first; afterwards every data type left unused is removed, and a
			// single warning is logged if anything went.
			ImportLog Log = base.Import(DataTypeList,TagList,ScopeList,AddrInfoList,OverWrite);
			if (RemoveUnusedTagDataTypes()) {
				Log.AddLog(ImportLog.DataKind.DataType,LogList.LogKind.Warning,S7Def.GetString("OBJECTNAME_WARNNING_REMOVE_UNUSED_DATATYPE"),S7Def.GetString("MSG_WARNNING_REMOVE_UNUSED_DATATYPE"));
			}
			return Log;
		}

		/// <summary>
		/// タグファイルが保持する現在のタグとデータタイプの情報を削除します。
		/// </summary>
		public virtual void CleanExistingTag()
		{
			// Clear list
			DataTypes.Clear();
			// Clears all five tag lists, the scopes and the address info. Because
			// IsSuportScopeInfo is true, no default scope is added back, so the file is left
			// empty.
			Tag8BitType.Clear();
			Tag16BitType.Clear();
			Tag32BitType.Clear();
			Tag64BitType.Clear();
			TagUdefType.Clear();
			ScopeInfos.Clear();
			AddressInfo.Clear();

			// Add default data
			if(!this.IsSuportScopeInfo) AddDefaultScope();
		}

		#region Unloadサポート
		/// <summary>
		/// リストの使われていないデータタイプを要素と共に削除します
		/// </summary>
		/// <returns></returns>
		protected bool RemoveUnusedTagDataTypes()
		{
			bool Removed = false;
			if (DataTypes!=null && DataTypes.Count>0) {
				// Iterates over a snapshot array because RemoveTagDataTypeIncludingFollowers
				// deletes entries from DataTypes during the loop.
				object[] tmpdtypes = ((ArrayList)DataTypes).ToArray();
				foreach (TagDataType DataType in tmpdtypes) {
					if (DataType!=null) {
						// Each call removes only a user-defined type that nothing uses, so the
						// result is true as soon as at least one removal succeeded.
						Removed |= RemoveTagDataTypeIncludingFollowers(DataType.Name);
					}
				}
			}
			return Removed;
		}

		/// <summary>
		/// 指定されたタグ情報を削除し、フォーマッターのデータを再計算します(複数指定のためのオーバーロードです)
		/// </summary>
		/// <param name="tagInfo">消去操作するタグ情報</param>
		/// <returns>タグ情報の削除に成功した場合、true</returns>
		public bool RemoveTagInfoIncludeLinkageDataType(TagInfo tagInfo)
		{
			// A null tag returns false without touching any list.
			if (tagInfo == null) {
				return false;
			}

			//削除するタグ情報のタグ型名を保持する。
			string typeName = tagInfo.TypeName;

			// The type name was read before removal. Once the tag is gone, the type and its
			// followers are removed only if no remaining tag uses them. The return value reflects
			// only the tag removal.
			bool deleted = RemoveTagInfo(tagInfo.HashKey);
			if (deleted) {
				RemoveTagDataTypeIncludingFollowers(typeName);
			}

			return deleted;
		}
		/// <summary>
		/// 指定したデータ型を保持するデータ型リストから削除します(MD間のバックアップ&リストアのためのオーバーライド)
		/// </summary>
		/// <param name="DataTypeName">削除するデータ型の名前</param>
		/// <returns></returns>
		public override uint RemoveDataType(string DataTypeName)
		{
			ArrayList ReleaseMemberList = GetMemberList(DataTypeName);
			// オーバーライド元
			return base.RemoveDataType(DataTypeName);
		}
		#endregion

		#region タグファイル名のチェック

		/// <summary>
		/// 有効なタグファイル名かチェックします。
		/// </summary>
		/// <param name="TagFileName">タグファイル名</param>
		/// <returns>有効な場合はTrue,無効な場合はFalse</returns>
		public override bool IsValidName(string TagFileName)
		{
			// The base rules are checked first; the checks below only narrow what the base
			// accepts.
			if (!base.IsValidName(TagFileName)) return (false);

			// Besides these characters, names that begin or end with a half-width or full-width
			// space are rejected. For example, "Tag.A" fails on '.' and " Tag" fails on its
			// leading space.
			char[] InvalidChars = {
									  '"', '&', '\\', '|', ':',
									  '*', '<', '>', '.', '/', '?'
								  };

			// 無効な文字列をチェック
			if (TagFileName.IndexOfAny(InvalidChars) != -1)
				return (false);

			// 前後のスペースと全角スペースをチェック
			if (TagFileName.StartsWith(" ") ||
				TagFileName.EndsWith(" ") ||
				TagFileName.StartsWith("　") ||
				TagFileName.EndsWith("　"))
				return (false);

			return (true);
		}
		#endregion

		#region GetXXX
		/// <summary>
		/// データタイプ情報を再計算します。(SIM型アレイ対応)
		/// </summary>
		/// <param name="DataType"></param>
		/// <returns></returns>
		public override bool CalcDataSize(TagDataType DataType)
		{
			// For a STRUCT with a nonzero DataSize, and for every WSTRING, the stored size is
			// accepted without the base recalculation, and the result is true when that size is
			// nonzero. A STRUCT whose size is 0 falls through to base.CalcDataSize.
			if(DataType.Type==(uint)TagDataType.TypeID.STRUCT)
				if(DataType.DataSize!=0)
					return !((DataType.DataSize==0)||(uint.MaxValue<DataType.DataSize));
			if(DataType.Type==(uint)TagDataType.TypeID.WSTRING)
				return !((DataType.DataSize==0)||(uint.MaxValue<DataType.DataSize));
			return base.CalcDataSize(DataType);
		}

		/// <summary>
		/// 現在のシリーズのデータタイプ名を返します。
		/// </summary>
		/// <param name="TypeID"></param>
		/// <returns></returns>
		public override string GetDataTypeName(uint TypeID)
		{
			// Basic types take their names from the S7 name table, WSTRING_NAME_TYPE_ID is named
			// "WSTRING", and every other ID defers to the base naming.
			if (IsBaseDataType(TypeID)) {
				return S7_TagDataType.GetBaseDataTypeName((TagDataType.TypeID)TypeID);
			} else if (TypeID == WSTRING_NAME_TYPE_ID) {
				return "WSTRING";
			} else {
				return base.GetDataTypeName(TypeID);
			}
		}

		/// <summary>
		/// 指定したデータタイプのDWORD単位のリーフ点数を計算し
		/// 設定ファイルに保存します。
		/// </summary>
		/// <param name="DataType"></param>
		/// <returns></returns>
		public override bool CalcLeafCount(TagDataType DataType)
		{
			// Leaf counting is the base calculation unchanged.
			return base.CalcLeafCount(DataType);
		}

		/// <summary>
		/// オフセットからデータタイプ情報へのマップ
		/// </summary>
		/// <param name="Type">型番号</param>
		/// <param name="Offset">オフセット</param>
		/// <returns>データタイプ情報ヘマップ。</returns>
		protected override TAGINFO GetTypeInfoHelper(uint Type, uint Offset)
		{
			// 基本型
			if (IsBaseDataType(Type))
				return TagDataType.GetBaseDataTypeInfo((TagDataType.TypeID)Type);

			// ユーザー定義型
			TagDataType dt				= GetUserDefinedDataType(Type);
			// An unknown user-defined type number yields the error type info rather than null.
			if (dt==null) return TagDataType.GetErrorDataTypeInfo();
			uint OffsetFound			= 0;
			// Finds the member type at Offset. A zero type, or a found offset beyond the requested
			// one, means no member starts there, so the error info is returned.
			uint t						= GetTypeIdFromOffset(dt,Offset,out OffsetFound);
			if (t==0 || (OffsetFound > Offset))
				return TagDataType.GetErrorDataTypeInfo();
			// A WSTRING member takes its info from the user type itself; every other member goes
			// through the base lookup with the original arguments.
			if(t==(uint)TagDataType.TypeID.WSTRING) {
				return dt.GetTypeInfo(t);
			} else {
				return base.GetTypeInfoHelper (Type,Offset);
			}
		}

		#endregion

		#region デバイス情報取得メソッド

		// ↓オーバーライド

		/// <summary>
		/// Arrayタイプのタグが内部に保持している
		/// デバイス情報の数を再帰処理で取得する
		/// </summary>
		/// <param name="DataType">戻す配列の基底型</param>
		/// <param name="ElementCount">要素数</param>
		/// <returns></returns>
		protected override decimal GetDeviceItemSetCount_Array(TagDataType DataType, decimal ElementCount)
		{
			// Peels TIMER, COUNTER and ARRAY layers, multiplying nested array sizes. For example,
			// ElementCount 3 with a base array of 4 over a struct becomes 12, and the result is 12
			// times the struct's count.
			TagDataType BaseType = GetUserDefinedDataType(DataType.BaseType);
			while (BaseType!=null && (BaseType.Type==(uint)TagDataType.TypeID.TIMER ||
										BaseType.Type==(uint)TagDataType.TypeID.COUNTER ||
										BaseType.Type==(uint)TagDataType.TypeID.ARRAY)) {
				if (BaseType.Type==(uint)TagDataType.TypeID.ARRAY)
					ElementCount*= BaseType.SubInfo.GetElementCount();
				BaseType	= GetUserDefinedDataType(BaseType.BaseType);
			}
			decimal Result			= 0;
			if (BaseType!=null && BaseType.Type==(uint)TagDataType.TypeID.STRUCT) {
				Result			+= GetDeviceItemSetCount(BaseType)*ElementCount;
			} else if (BaseType!=null && BaseType.Type==(uint)TagDataType.TypeID.WSTRING){
				// A WSTRING gives one set per element. Any other base, including a basic type or
				// an unresolved type, collapses into a single set, matching the single entry
				// SetDeviceList_Array writes for such arrays.
				Result			+= ElementCount;
			} else {
				Result			+= (decimal)1;
			}
			return Result;
		}

		/// <summary>
		///  指定されたデバイス情報リストに、指定されたデータタイプのデバイス
		///  情報セットをコピーし、最終要素の次の次へのインデックスを返します。
		///  このコード中で制御構文として利用されています
		/// </summary>
		/// <param name="DataType">配列の基底型</param>
		/// <param name="DevItem">デバイスアドレスの初期値</param>
		/// <param name="DeviceList">デバイス情報リスト</param>
		/// <param name="ListPos">追加を開始するデバイス情報リスト上の位置</param>
		/// <returns>デバイス情報が実際に足された数</returns>
		protected override uint SetDeviceList(TagDataType DataType, TagDeviceItem DevItem, ref DeviceItemSet[] DeviceList, uint ListPos)
		{
			// A full list accepts nothing, which is how the recursive callers stop.
			if (ListPos>=DeviceList.Length)
				return 0;
			// With no type, one single-count entry is written at the current address and the
			// address moves on by 1.
			if (DataType==null) {
				DeviceList[ListPos]
						= GetDeviceItemSetByDeviceItem(DevItem,1);
				DevItem.AddressNo++;
				return 1;
			}
			TagDataType BaseType = GetUserDefinedDataType(DataType.BaseType);
			// TIMER and COUNTER are passed straight through to their base type, skipping the
			// address reset below.
			if (DataType.Type==(uint)TagDataType.TypeID.TIMER ||
				DataType.Type==(uint)TagDataType.TypeID.COUNTER) {
				return SetDeviceList(BaseType,DevItem,ref DeviceList,ListPos);
			}
			uint StartPos			= ListPos;
			// The start address is kept so that the address can be set to start plus LeafCount
			// after the switch, however far the recursive calls moved it.
			uint OriginalAddress	=  DevItem.AddressNo;
			switch(DataType.Type) {
				case (uint)TagDataType.TypeID.ARRAY:
					ListPos
						+= SetDeviceList_Array(DataType,DevItem,ref DeviceList,ListPos,
								((ArrayInfo)DataType.SubInfo).GetElementCount());
					break;
				// A WSTRING becomes one entry covering all of its LeafCount.
				case (uint)TagDataType.TypeID.WSTRING:
					DeviceList[ListPos++]
						= GetDeviceItemSetByDeviceItem(DevItem,DataType.LeafCount);
					break;
				case (uint)TagDataType.TypeID.STRUCT:
					StructureInfo Struct	= (StructureInfo)DataType.SubInfo;
					// Each member recurses with the shared DevItem, so each call advances the
					// address for the next member; the loop stops once the list is full.
					for(int i = 0;i < Struct.MemberList.Count; i++) {
						if (ListPos>=DeviceList.Length)
							break;
						// データインスタンス
						TagInfo member		= (TagInfo)Struct.MemberList[i];
						ListPos
							+= SetDeviceList(GetUserDefinedDataType(member.Type),DevItem,ref DeviceList,ListPos);
					}
					break;
				default:
					// Any other type becomes one typed entry, provided there is still room.
					if (ListPos<DeviceList.Length) {
						DeviceList[ListPos++]
							= GetDeviceItemSetByDeviceItem(DevItem,(TagDataType.TypeID)DataType.Type,IsUseUnicodeString);
					}
					break;
			}
			// For example, start address 100 and LeafCount 5 leave DevItem at 105 for the caller.
			DevItem.AddressNo		= (uint)(OriginalAddress+DataType.LeafCount);
			// Returns the number of entries written, not the number of addresses used.
			return ListPos-StartPos;
		}

		/// <summary>
		/// ArrayのためのSetDeviceList
		/// </summary>
		/// <param name="DataType"></param>
		/// <param name="DevItem"></param>
		/// <param name="DeviceList"></param>
		/// <param name="ListPos"></param>
		/// <param name="ElementCount"></param>
		/// <returns>追加されたデバイス配置情報数</returns>
		protected override uint SetDeviceList_Array(TagDataType DataType, TagDeviceItem DevItem, ref DeviceItemSet[] DeviceList, uint ListPos, decimal ElementCount)
		{
			if (ListPos>=DeviceList.Length)
				return 0;
			TagDataType BaseType	= GetUserDefinedDataType(DataType.BaseType);
			// Unwraps TIMER and COUNTER and multiplies through nested arrays. A flag left true
			// marks the first base that is none of these. For example, ElementCount 3 over an
			// array of 2 becomes 6.
			while(BaseType!=null) {
				bool flag			= true;
				switch (BaseType.Type) {
					case (uint)TagDataType.TypeID.TIMER:
					case (uint)TagDataType.TypeID.COUNTER:
						flag		= false;
						break;
					case (uint)TagDataType.TypeID.ARRAY:
						ElementCount*= BaseType.SubInfo.GetElementCount();
						flag		= false;
						break;
				}
				if (flag)
					break;
				BaseType		= GetUserDefinedDataType(BaseType.BaseType);
			}
			
			uint StartPos		= ListPos;
			// A STRUCT or WSTRING element gets its own entries through SetDeviceList, one element
			// at a time. Any other base becomes one entry whose count is the whole element total;
			// 6 basic elements give one entry of count 6.
			if (BaseType!=null &&
				(BaseType.Type==(uint)TagDataType.TypeID.STRUCT ||
				BaseType.Type==(uint)TagDataType.TypeID.WSTRING)) {
				for (decimal i = 0; i < ElementCount; i++) {
					if (ListPos>=DeviceList.Length)
						break;
					ListPos		+= SetDeviceList(BaseType,DevItem,ref DeviceList,ListPos);
				}
			} else {
				DeviceList[ListPos++]
					= GetDeviceItemSetByDeviceItem(DevItem,(uint)ElementCount);
			}
			return ListPos-StartPos;
		}

		#endregion

		#region データタイプのアップデート(再帰処理もある)
		/// <summary>
		/// データタイプのフォロワー( 含む自分) を削除する
		/// </summary>
		/// <param name="typeName">削除のきっかけになったデータタイプ名</param>
		/// <returns></returns>
		public bool RemoveTagDataTypeIncludingFollowers(string typeName)
		{
			bool	Removed			= false;
			// Only a user-defined type that nothing uses is removed. Its referenced names are
			// collected first because the type is gone afterwards. A RemoveDataType result of 0
			// counts as success, and each referenced type is then tried in turn. For example,
			// removing struct A whose member has type B next tries B, which goes only if it is now
			// unused.
			if (!IsBaseDataType(typeName) && !IsUsingDataType(typeName)) {
				ArrayList UsingTypeList	= GetLinkageDataTypeName(typeName);
				if (RemoveDataType(typeName)==0) {
					Removed				= true;
					foreach (string DataTypeName in UsingTypeList) {
						RemoveTagDataTypeIncludingFollowers(DataTypeName);
					}
				}
			}
			return Removed;
		}
		/// <summary>
		/// 指定したデータタイプに使用(依存)しているデータタイプを取得するメソッド
		/// </summary>
		/// <param name="TypeName">元になるデータ型の名前</param>
		/// <returns>依存する事が分かっているデータ型の名前が格納された配列</returns>
		protected ArrayList GetLinkageDataTypeName(string TypeName)
		{
			// An ARRAY yields its non-basic base type name, and a STRUCT yields the type name of
			// each non-basic member, once per member that uses it. Any other kind, or an unknown
			// name, yields an empty list.
			ArrayList List			= new ArrayList();
			if (IsBaseDataType(TypeName)) {
				return List;
			}
			TagDataType DataType	= GetUserDefinedDataType(TypeName);
			if(DataType==null) return List;
			switch((TagDataType.TypeID)DataType.Type)
			{
				case TagDataType.TypeID.ARRAY:
					string BaseName	= GetDataTypeName(DataType.BaseType);
					if (!IsBaseDataType(BaseName))
						List.Add(BaseName);
					break;
				case TagDataType.TypeID.STRUCT:
					if (DataType.MemberList!=null) {
						foreach (TagInfo tag in DataType.MemberList) {
							if (!IsBaseDataType(tag.TypeName))
								List.Add(tag.TypeName);
						}
					}
					break;
			}
			return List;
		}

		/// <summary>
		/// 構造体メンバの情報リストを取得
		/// </summary>
		/// <param name="TypeName">構造体名</param>
		/// <returns></returns>
		private ArrayList GetMemberList(string TypeName)
		{
			// Returns a new list holding the members of a STRUCT; any other type, or an unknown
			// name, gives an empty list.
			ArrayList MemberList	= new ArrayList();
			TagDataType DataType	= GetUserDefinedDataType(TypeName);
			if(DataType==null) return MemberList;
			if (DataType.Type==(uint)TagDataType.TypeID.STRUCT) {
				if (DataType.MemberList!=null) {
					foreach (TagInfo member in DataType.MemberList) {
						MemberList.Add(member);
					}
				}
			}
			return MemberList;
		}

		#endregion

		#region アプリケーション通信メソッド

		/// <summary>
		/// アプリケーション通信用IFライブラリDLLのインターフェース
		/// </summary>
		/// <returns></returns>
		private IDriverAPIs GetDriverAPIs()
		{
			// すでに接続されている場合は何もしない
			if(_DrvAPIs==null) {
				// The interface is cached on the first call and reused afterwards.
				_DrvAPIs=DriverAPIs;
			}
			return(_DrvAPIs);
		}
		#endregion

		#region 型ID調整メソッド

		/// <summary>
		/// 構造体・配列のベース型を得るメソッド
		/// </summary>
		/// <param name="TagType"> 構造体・配列情報を取得したいデータ型のID</param>
		/// <returns></returns>
		public uint GetBaseTypeForStructArrray(uint TagType)
		{
			// IDs that are not user-defined are returned unchanged.
			if(IsUserDefinedDataType(TagType)==false)
			{
				return (TagType);
			}
			// User type IDs start at USERDEF_BASE, so subtracting it gives the index into
			// DataTypes, the reverse of GetDataTypeNoProc.
			int index=((int)TagType)-(int)TagDataType.TypeID.USERDEF_BASE;
			TagDataType dt=(TagDataType)DataTypes[index];
			// Arrays follow their base type and structures follow their first member, which relies
			// on the structure having one. The recursion ends at the first type that is neither.
			if((dt.Type==(uint)TagDataType.TypeID.ARRAY))
			{
				ArrayInfo arrayInfo=(ArrayInfo)dt.SubInfo;
				return GetBaseTypeForStructArrray(arrayInfo.BaseType);
			}
			else if((dt.Type==(uint)TagDataType.TypeID.STRUCT))
			{
				StructureInfo structInfo=(StructureInfo)dt.SubInfo;
				TagInfo subInfo=(TagInfo)structInfo.MemberList[0];
				return GetBaseTypeForStructArrray(subInfo.Type);
			}
			else
			{
			    return (dt.Type);
			}
		}
		#endregion

		#region データタイプ判定メソッド

		/// <summary>
		/// データ型が基本データ型かどうか
		/// </summary>
		/// <param name="DataTypeName">データ型名</param>
		/// <returns></returns>
		public override bool IsBaseDataType(string DataTypeName)
		{
			// Both IsBaseDataType overloads delegate to the static TagDataType checks.
			return TagDataType.IsBaseDataType(DataTypeName);
		}

		/// <summary>
		/// データ型IDが基本データ型かどうか
		/// </summary>
		/// <param name="TypeID">データ型のID</param>
		/// <returns></returns>
		public override bool IsBaseDataType(uint TypeID)
		{
			return TagDataType.IsBaseDataType((TagDataType.TypeID)TypeID);
		}

		/// <summary>
		/// ﾃﾞﾊﾞｲｽ名とのマッチ状態をチェック
		/// </summary>
		/// <param name="tagInfo">チェックするﾃﾞﾊﾞｲｽ情報</param>
		/// <param name="DevItem">ﾃﾞﾊﾞｲｽ名</param>
		/// <returns>true:ﾃﾞﾊﾞｲｽ指定が存在でないか、ﾏｯﾁする場合 / false:ﾏｯﾁしない場合</returns>
		private bool IsMatchDeviceName(TagInfo tagInfo, byte[] DevItem)
		{
			// Only basic types are compared: the second byte of DevItem must equal the read-size
			// code from GetReadSize. Non-basic types always match.
			bool IsMatch = true;
			if (IsBaseDataType(tagInfo.TypeName)) {
				if (GetReadSize(tagInfo)!=DevItem[1]) {
					IsMatch = false;
				}
			}
			return IsMatch;
		}

		/// <summary>
		/// 取得するデータサイズ取得
		/// </summary>
		/// <param name="tagInfo">取得するﾃﾞｰﾀﾀｲﾌﾟ</param>
		/// <returns>取得するﾃﾞｰﾀｻｲｽﾞ(1byte=ﾋﾞｯﾄ単位、2byte=ﾊﾞｲﾄ単位、3byte=ﾜｰﾄﾞ単位、4byte=ﾀﾞﾌﾞﾙﾜｰﾄﾞ単位、5byt=ｽﾄﾘﾝｸﾞ単位)</returns>
		private byte GetReadSize(TagInfo tagInfo)
		{
			// Codes: 1 bit, 2 byte, 3 word, 4 dword, 5 time. An unknown name, a STRING, or a group
			// outside these five gives 3.
			TagDataType.TypeID	typeID	= S7_TagDataType.GetBaseDataTypeID(tagInfo.TypeName, true);
			if (typeID==TagDataType.TypeID.NONE) {
				return 3; //Word
			}
			byte ReadSize= 3; //Word
			if (typeID== TagDataType.TypeID.STRING) {
				// PLCの仕様上STRINGは必ずﾜｰﾄﾞ型となる
				ReadSize = 3; //Word
			} else if ((uint)typeID== BYTE_READ_STRING_TYPE_ID) {
				// The type numbered BYTE_READ_STRING_TYPE_ID is read in bytes, unlike STRING.
				ReadSize = 2; //Byte
			} else {
				switch (TagDataType.GetDataTypeGroup(typeID)) {
					case TagDataType.TypeGroup.Bit: 
						ReadSize = (byte)1; //Bit
						break; 
					case TagDataType.TypeGroup.Byte: 
						ReadSize = (byte)2; //Byte
						break; 
					case TagDataType.TypeGroup.Word: 
						ReadSize = (byte)3; //Word
						break; 
					case TagDataType.TypeGroup.DWord: 
						ReadSize = (byte)4; //DWord
						break;
					case TagDataType.TypeGroup.Time: 
						ReadSize = (byte)5; //Time
						break;
				}
			}
			return ReadSize;
		}

		/// <summary>
		/// データ型からデータ型ID番号を正規化して取得します。
		/// </summary>
		/// <param name="TypeName"></param>
		/// <returns></returns>
		public uint GetBaseTypeID(string TypeName, ArrayList DataTypeList)
		{
			// Resolution runs in order: the S7 basic type ID when it is nonzero, then WSTRING by
			// either name compared in upper case, then a user type found in DataTypeList. At the
			// last step an array follows its base type name, a structure follows its first
			// member's type name, and a WSTRING returns its own type. An unknown name, or another
			// kind of type, returns 0.
			uint baseTypeID = (uint)S7_TagDataType.GetBaseDataTypeID(TypeName, true);

			// 基本型
			if (baseTypeID != 0) return baseTypeID;

			if (TypeName.ToUpper() == "WSTRING") {
				baseTypeID = (uint)TagDataType.TypeID.WSTRING;
			} else if (TypeName.ToUpper() == TagDataType.GetTypeName(TagDataType.TypeID.WSTRING)) {
				baseTypeID = (uint)TagDataType.TypeID.WSTRING;
			} else {
				// ユーザー定義型
				TagDataType dt 	= GetTagDataType(TypeName, DataTypeList);
				if (dt == null) return baseTypeID;

				switch (dt.Type) {
					case (uint)TagDataType.TypeID.ARRAY :
						ArrayInfo aryInf = dt.SubInfo as ArrayInfo;
						if (aryInf != null) {
							return GetBaseTypeID(aryInf.BaseTypeName, DataTypeList);
						}
						return dt.Type;
					case (uint)TagDataType.TypeID.STRUCT :
						StructureInfo strInf = dt.SubInfo as StructureInfo;
						if (strInf != null && 0 < strInf.MemberList.Count) {
							TagInfo subMemInf = strInf.MemberList[0] as TagInfo;
							if (subMemInf != null) {
								return GetBaseTypeID(subMemInf.TypeName, DataTypeList);
							}
						}
						return dt.Type;
					case (uint)TagDataType.TypeID.WSTRING:
						return dt.Type;
				}
			}

			return baseTypeID;
		}

		/// <summary>
		/// 指定した TagInfoで使われているデータタイプを返します。
		/// </summary>
		/// <param name="tagInfo"></param>
		/// <returns></returns>
		private TagDataType GetTagDataType(TagInfo tagInfo, ArrayList DataTypeList)
		{
			return GetTagDataType(tagInfo.TypeName, DataTypeList);
		}

		/// <summary>
		/// 指定したデータタイプ名をのデータタイプを返します。
		/// </summary>
		/// <param name="BaseTypeName"></param>
		/// <returns></returns>
		private TagDataType GetTagDataType(string BaseTypeName, ArrayList DataTypeList)
		{
			// A null or empty list finds nothing.
			if (DataTypeList==null||DataTypeList.Count==0)
				return null;
			if (DataTypeList is TagDataList) {
				// A TagDataList is indexed by name directly; any other list is scanned for the
				// first exact name match.
				return (TagDataType)(((TagDataList)DataTypeList)[BaseTypeName]);
			} else {
				foreach (TagDataType dataType in DataTypeList) {
					if (dataType.Name==BaseTypeName)
						return dataType;
				}
				return null;
			}
		}

		/// <summary>
		/// 型解析実無しで自身のコピーを生成します
		/// シリーズ依存性の高いメソッドなので、シリーズ別に定義します。
		/// </summary>
		/// <returns></returns>
		public S7_TagFile Duplicate()
		{
			// Without a loaded buffer there is nothing to copy, so the result is null.
			if (Buffer==null || Buffer.Length==0)
				return null;

			//引数の初期値にThisデータを転送する。
			byte[]			TagFileData	= new byte[ Buffer.Length ];

			// MemberwiseClone shares list references, so each list below is replaced with a new
			// list of cloned entries. Otherwise the copy and this file would edit the same lists.
			S7_TagFile tagFile			= this.MemberwiseClone() as S7_TagFile;
			//アドレス情報
			tagFile.AddressInfo			= new ArrayList(); 
			foreach (byte[] addInfo in AddressInfo) {
				// Each address info byte array is cloned, so the copy's arrays are separate from
				// this file's.
				tagFile.AddressInfo.Add(addInfo.Clone());
			}
			//データタイプ情報
			tagFile.DataTypes			= new TagDataList(_UseUnicode);
			foreach (TagDataType dataType in DataTypes) {
				tagFile.DataTypes.Add(TagFile.Clone(dataType));
			}
			//スコープ情報
			tagFile.ScopeInfos			= new ScopeInfoList(_UseUnicode);
			foreach (ScopeInfo scopeInfo in ScopeInfos) {
				tagFile.ScopeInfos.Add(TagFile.Clone(scopeInfo));
			}
			//型情報
			tagFile.Tag16BitType		= new TagInfoList(_UseUnicode);
			foreach (TagInfo tagInfo in Tag16BitType) {
				tagFile.Tag16BitType.Add(TagFile.Clone(tagInfo));
			}
			tagFile.Tag8BitType		= new TagInfoList(_UseUnicode);
			foreach (TagInfo tagInfo in Tag8BitType) {
				tagFile.Tag8BitType.Add(TagFile.Clone(tagInfo));
			}
			tagFile.Tag32BitType		= new TagInfoList(_UseUnicode);
			foreach (TagInfo tagInfo in Tag32BitType) {
				tagFile.Tag32BitType.Add(TagFile.Clone(tagInfo));
			}
			tagFile.Tag64BitType		= new TagInfoList(_UseUnicode);
			foreach (TagInfo tagInfo in Tag64BitType) {
				tagFile.Tag64BitType.Add(TagFile.Clone(tagInfo));
			}
			tagFile.TagUdefType		= new TagInfoList(_UseUnicode);
			foreach (TagInfo tagInfo in TagUdefType) {
				tagFile.TagUdefType.Add(TagFile.Clone(tagInfo));
			}
			//タグファイルの保存
			this.Save(ref TagFileData);

			//Buffer作成
			tagFile.Load(ref TagFileData, (uint)TagFileData.Length);

			return tagFile;
		}

		/// <summary>
		/// タグ・データタイプリストのバイトデータを一旦保存します
		/// </summary>
		/// <param name="DataTypeList"></param>
		/// <param name="TagList"></param>
		/// <param name="restore"></param>
		private void BackupInfo(ArrayList DataTypeList, ArrayList TagList, bool restore)
		{
			// Every member of every data type and every tag calls BackupInfo with the same flag.
			// The elements must be S7_TagDataType and S7_TagInfo, or the cast in the loop throws.
			foreach (S7_TagDataType dataType in DataTypeList) {
				if (dataType.MemberList != null) {
					foreach(S7_TagInfo info in dataType.MemberList) {
						info.BackupInfo(restore);
					}
				}
			}
			foreach(S7_TagInfo info in TagList) {
				info.BackupInfo(restore);
			}
		}

		/// <summary>
		/// plcとのやり取りで必要になりそうなTagFileクラスのメンバ情報を現時点の状態で退避するよ
		/// を出力次第状態を呼び戻すことで、データタイプ情報を出力アドレスを考慮して再構築しないで済むよん。
		/// </summary>
		/// <param name="restore">取ってあるデータを呼び戻すときにtrue</param>
		private void BackupLists(bool restore)
		{
			// Restoring reassigns the backup's list objects themselves, so later edits go into the
			// backup's lists.
			if (restore) {
				TagUdefType		= m_BackupListFile.TagUdefType;
				Tag64BitType	= m_BackupListFile.Tag64BitType;
				Tag32BitType	= m_BackupListFile.Tag32BitType;
				Tag8BitType		= m_BackupListFile.Tag8BitType;
				Tag16BitType	= m_BackupListFile.Tag16BitType;
				AddressInfo		= m_BackupListFile.AddressInfo;
				DataTypes		= m_BackupListFile.DataTypes;
			} else {
				m_BackupListFile	= Duplicate();
			}
		}
		#endregion

		#region インポート

		/// <summary>
		/// タグインポートGUIファサード
		/// </summary>
		/// <param name="importKind"></param>
		/// <param name="guiOwner"></param>
		/// <param name="DataTypeList"></param>
		/// <param name="TagList"></param>
		/// <param name="ScopeList"></param>
		/// <param name="AddrInfoList"></param>
		/// <param name="OverWrite"></param>
		/// <returns></returns>
		public ImportLog ImportViaTagImportDlg(ImportKind importKind, System.Windows.Forms.Form guiOwner, ArrayList DataTypeList, ArrayList TagList, ArrayList ScopeList,ArrayList AddrInfoList, OverWriteMode OverWrite)
		{
			// The log is created before the try, so the caller gets it even when the import stops
			// early.
			ImportLog Log			= new S7_ImportLog();
			try {
				// Set first so that type lookups during the import trigger on-demand data type
				// import; the outer finally clears it even on an exception.
				m_ImportViaGUI			= true;
				// Title and message come from the TagDataString resources of the S7 namespace and
				// depend on whether this is an import or a size check.
				ResourceManager res		= new ResourceManager(string.Format("{0}.TagDataString",TagData.TagDefs.S7_TAG_FILE_NAME_SPACE),AssemblyCore.GetMethodBase().Module.Assembly);
				string Title			= res.GetString((importKind==ImportKind.Import)?"TITLE_IMPORT":"TITLE_SIZE_CHECK");
				string Message			= string.Format(res.GetString((importKind==ImportKind.Import)?"MESSAGE_IMPORT":"MESSAGE_SIZE_CHECK"));

				// For Import only, MaxSize is lifted to uint.MaxValue and tag info is backed up;
				// the inner finally restores both. Calculate changes neither.
				uint originalSiz		= MaxSize;
				try {
					if(importKind==ImportKind.Import) {
						MaxSize				= uint.MaxValue;
						BackupInfo(DataTypeList,TagList, false);
					}
					using (TagDataProgressForm Dlg = new TagDataProgressForm(Title,Message)) {
						// The counter's range is the tag count; the dialog is shown modeless with
						// guiOwner as its owner.
						m_ImportCounter			= new ImportCounter(TagList.Count,Dlg);
						Dlg.SetCounterOwner(m_ImportCounter);
						Dlg.Owner				= guiOwner;
						Dlg.Show();

						// 比較用
						m_DataTypeList			= DataTypeList;
						m_Log					= Log;
						m_AddrInfoList			= AddrInfoList;
						m_FinishedList			= new Hashtable();
						m_OverWrite				= OverWrite;

						// Scopes go before tags. m_OverWrite is passed by reference, so changes
						// made by the base methods and by ImportDataTypeHelper act on the same
						// field.
						ImportScopeInfo(Log,ScopeList,ref m_OverWrite);
						ImportTagData(Log,TagList,AddrInfoList,ref m_OverWrite);

						// The timestamp is updated only when both imports finished without an
						// exception.
						UpdateTimestamp();
						Dlg.Close();
					}
				} finally {
					if(importKind==ImportKind.Import) {
						MaxSize				= originalSiz;
						BackupInfo(DataTypeList,TagList,true);
					}
				}
			} finally {
				m_ImportViaGUI	= false;
			}
			return Log;
		}

		/// <summary>
		/// インポートできないデータタイプの不整合を解決してからインポートします
		/// </summary>
		/// <returns></returns>
		private bool ImportDataTypeHelper(string typeName, uint TypeID)
		{
			// すでに完了しているなら何もしない（生成済み）
			if (m_FinishedList.Contains(typeName)) {
				// A type already handled in this import is treated as done.
				return true;
			}
			// インポート候補から検索
			int index					= m_DataTypeList.BinarySearch(typeName,new DataTypeSearch());
			if(index<0) {
				return false;
			}
			TagDataType dt				= ((TagDataType)m_DataTypeList[index]);

			// 置き換え・スキップの判定
			if (ContainsDataType(dt.Name)) {
				// These start as defaults and are decided below only when a type with the same
				// name already exists.
				bool needRemove	= true;	// データ型は削除可
				bool hasConflict= false;	// データ型の形が違ってる
				// In Question mode a modal dialog decides. DONT_OVERWRITE and OVERWRITE also fix
				// m_OverWrite for later types, OK and DONT_CARE replace only this type, and CANCEL
				// keeps only this type.
				if (m_OverWrite==TagFile.OverWriteMode.Question) {
					TagDataConfirmForm.TagDataDialogResult dialogResult
						= TagDataConfirmForm.TagDataDialogResult.NONE;
					string Message	= string.Format(TagDef.GetString("MSG_ERROR_REPLACE_EXISTED_DATA"),
													dt.Name,TagDef.GetString("CONFLICT_TYPE_NAME_DATATYPE"));
					using (TagDataConfirmForm Dlg
							= new TagDataConfirmForm(TagDef.GetString("DIALOG_TITLE_TAG_IMPORT"),
													Message,SystemIcons.Exclamation)) {
						Dlg.ShowDialog();
						dialogResult= Dlg.DlgResult;
					}
					switch (dialogResult) {
						case TagDataConfirmForm.TagDataDialogResult.DONT_OVERWRITE:
							m_OverWrite	= TagFile.OverWriteMode.Skip;
							needRemove	= false;
							break;
						case TagDataConfirmForm.TagDataDialogResult.OVERWRITE:
							m_OverWrite	= TagFile.OverWriteMode.OverWrite;
							needRemove	= true;
							break;
						case TagDataConfirmForm.TagDataDialogResult.OK:
						case TagDataConfirmForm.TagDataDialogResult.DONT_CARE:
							needRemove	= true;
							break;
						case TagDataConfirmForm.TagDataDialogResult.CANCEL:
							needRemove	= false;
							break;
						default:break;
					}
				} else {
					// Without asking, the existing type is replaced unless the mode is Skip.
					needRemove			= (m_OverWrite!=TagFile.OverWriteMode.Skip);
				}
				// A kept type is marked finished and reported as success, so the caller reads back
				// the existing number.
				if (!needRemove) {
					m_FinishedList.Add(typeName,dt);
					return	true;
				}
				// 帰属しているデータタイプも置換対象に含めるかで、データタイプ形の一致不一致判定を分ける
				bool isUsingTagInOtherDataType	= S7_IsUsingDataTypeInTag(TypeID);
				while(!isUsingTagInOtherDataType && IsUsingDataTypeInDataType(TypeID,out TagDataType usingDtInfo)) {
					TypeID				= GetDataTypeNo(usingDtInfo.Name);	// 上位のタイプIDに更新
					isUsingTagInOtherDataType
						= S7_IsUsingDataTypeInTag(TypeID);
				}
				if (isUsingTagInOtherDataType) {
					TagDataType existedDataType
						= GetDataType(dt.Name);
					// Members are matched by name; the same name with a different Type marks a
					// conflict. Without both member lists there is no conflict.
					if (existedDataType.MemberList!=null && dt.MemberList!=null) {
						int existedDataTypeMemberCount
							= existedDataType.MemberList.Count;
						int existedDataTypeMemberIndex;
						int importDataTypeMemberCount
							= dt.MemberList.Count;
						int importDataTypeMemberIndex;
						for(existedDataTypeMemberIndex = 0; existedDataTypeMemberIndex < existedDataTypeMemberCount; existedDataTypeMemberIndex++) {
							TagInfo exist	= (TagInfo)existedDataType.MemberList[existedDataTypeMemberIndex];
							for(importDataTypeMemberIndex = 0; importDataTypeMemberIndex < importDataTypeMemberCount; importDataTypeMemberIndex++) {
								TagInfo import	= (TagInfo)dt.MemberList[importDataTypeMemberIndex];
								if (exist.Name==import.Name && exist.Type!=import.Type) {
									hasConflict	= true;
								}
							}
						}
					} else {	// この時点でエラー扱いでよい。置き換えが有効な場合、置き換えをスキップ。
						hasConflict	= false;
					}
				}
				// On a conflict the existing type is kept and logged as skipped. Otherwise an
				// in-use type is logged as overwritten and the replacement continues.
				if (hasConflict) {
					m_FinishedList.Add(typeName,dt);
					m_Log.AddLog(ImportLog.DataKind.DataType,LogList.LogKind.Complete,typeName,S7Def.GetString("XML_INFO_SKIP_EXIST_TYPECHG"));
					return	true;
				} else if (isUsingTagInOtherDataType) {
					m_Log.AddLog(ImportLog.DataKind.DataType,LogList.LogKind.Complete,typeName,S7Def.GetString("XML_INFO_OVERWRITE_USEDTYPE"));
				}
			}
			// Both type ID settings must succeed before the type is added; otherwise false is
			// returned.
			if (SetBaseTypeID(dt) && SetMemberTypeID(dt)) {
				// この時点でデータタイプ一覧にdtがいないと成立しない前提があります
				// データタイプを置換する(データ型の追加が成功している場合は、置換完了)
				ArrayList addrInfoList	= GetAddressInfoList(dt,m_AddrInfoList);
				// The type is added with its own address info, and the result code 0 means
				// success.
				uint Result				= AddTagDataType(dt,addrInfoList,true);
				// この時点でデータタイプの余分な部分を消しておかないと、フォローするタグに不正が起こることもあるかも。
				m_FinishedList.Add(dt.Name,dt);
				if (Result==0) {
					// 成功としてログに出力
					m_Log.AddLogWithResource(ImportLog.DataKind.DataType,LogList.LogKind.Complete,dt.Name,"XML_INFO_IMPORT_SUCCESS");
					// Only the success and error counts of the data type section change here.
					m_Log[ImportLog.DataKind.DataType].SuccessCount++;
					return true;
				} else {
					// エラーとしてログに出力
					m_Log.AddLog(ImportLog.DataKind.DataType,LogList.LogKind.Error,dt.Name,Result);
					m_Log[ImportLog.DataKind.DataType].ErrorCount++;
					return false;
				}
			} else {
				return false;
			}
		}

		/// <summary>
		/// 使われているタグインスタンスあればtrue
		/// </summary>
		/// <param name="TypeID"></param>
		/// <returns></returns>
		public bool S7_IsUsingDataTypeInTag(uint TypeID)
		{
			TagInfo tagUsing; 
			// True only when a tag uses the type and that tag's using flag is set.
			if (IsUsingDataTypeInTag(TypeID,out tagUsing) && tagUsing.GetUsingFlag()) {
				return true;
			}
			return false;
		}

		/// <summary>
		///  指定したデータタイプ名からタグファイルのデータタイプ一覧における型番号を得ます。
		/// </summary>
		/// <param name="DataTypeName">データタイプ名</param>
		public override uint GetDataTypeNo(string DataTypeName)
		{
			// Outside a GUI import this plain lookup is the whole result.
			uint TypeID				= GetDataTypeNoProc(DataTypeName);
			if (m_ImportViaGUI) {
				// An unknown name is imported from the candidates and then looked up again; if the
				// import fails, 0 is returned.
				if (TypeID==0) {
					if (ImportDataTypeHelper(DataTypeName,TypeID)) {	// データタイプリスト内検索
						TypeID		= GetDataTypeNoProc(DataTypeName);	// 成功したらこの中に格納済みのはず
					}
				} else if(!IsBaseDataType(DataTypeName)){
					int index				= m_DataTypeList.BinarySearch(DataTypeName,new DataTypeSearch());
					if(index>=0) {
						TagDataType dt				= ((TagDataType)m_DataTypeList[index]);
						TagDataType existedDataType	= GetUserDefinedDataType(DataTypeName);
						if(dt.DataSize==0){
							dt.DataSize	=existedDataType.DataSize;	// データタイプの再計算が必要
						}
						if (existedDataType!=dt
								&& ImportDataTypeHelper(DataTypeName,TypeID)) {	// データタイプリスト内検索
							TypeID		= GetDataTypeNoProc(DataTypeName);	// 成功したらこの中に格納済みのはず
						}
					}
				}
			}
			return TypeID;
		}

		/// <summary>
		/// インポートしたタグ情報を各情報により設定します。
		/// </summary>
		/// <param name="tag"></param>
		/// <returns></returns>
		protected override uint SetTagInfoInformation(TagInfo tag)
		{
			// Each imported tag advances the progress counter shown in the dialog.
			if (m_ImportViaGUI) {
				m_ImportCounter.Counter.Increment();
			}
			return base.SetTagInfoInformation(tag);
		}

		/// <summary>
		/// こちらがIEC準拠型参照メソッド。
		/// この参照メソッドではエンジン側で使用する派生型S7拡張型およびIEC拡張基本型の参照は出来ない
		/// </summary>
		/// <param name="DataTypeName"></param>
		/// <returns></returns>
		public uint GetDataTypeNoProc(string DataTypeName)
		{
			// Basic types use the S7 table, the WSTRING name uses the added S7 table, and user
			// types map to USERDEF_BASE plus their index in DataTypes; anything else gives 0. For
			// example, index 2 maps to USERDEF_BASE + 2.
			if(IsBaseDataType(DataTypeName))
			{
				return (uint)S7_TagDataType.GetBaseDataTypeID(DataTypeName, true);
			}
			if(DataTypeName==S7_TagDataType.AdditionalUserDefinedDataTypes_byCnS[(int)S7_TagDataType.UserDefinedType.WSTRING])
			{
				return (uint)TagDataType.TypeID.WSTRING;
			}
			int index = DataTypes.IndexOf(DataTypeName);
			if(index>=0)
			{
				return (uint)((uint)TagDataType.TypeID.USERDEF_BASE + index);
			}
			else
			{
				return 0;
			}
		}
		#endregion
		#region クラス
		/// <summary>
		/// インポート時のグローバル変数カウンター to IMPORT
		/// </summary>
		public class ImportCounter : ICounterOwner
		{
			#region 宣言
			private Counter	m_Counter;
			#endregion
			#region プロパティ

			/// <summary>
			/// カウンター
			/// </summary>
			public	Counter	Counter { get { return m_Counter; } }
			#endregion
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="max"></param>
			public ImportCounter(int max, TagDataProgressForm progDlg)
			{
				// The counter runs from 0 to max, where max is the number of tags to import.
				m_Counter		= new Counter();
				progDlg.SetCounterOwner(this);
				m_Counter.Initialize(0,max);
			}
		}
		#endregion
		#region DataTypeSearch
		/// <summary>
		/// Used only with BinarySearch, where x is a list element and y is the searched name; any
		/// other argument types fail the casts. string.Compare is culture-sensitive, so the list
		/// must be sorted the same way.
		/// </summary>
		private class DataTypeSearch : IComparer
		{
			/// <summary>
			/// データタイプ名で比較する
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public int Compare(object x, object y)
			{
				TagDataType	dt		= (TagDataType)x;
				string dataType		= (string)y;
				return string.Compare(dt.Name,dataType);
			}
		}
		#endregion
		#region AGL_ERROR

		/// <summary>
		/// The state of the analysed symbol nodes (AGL4_Branch.CheckNodeState), in the return codes of the analysis.
		/// </summary>
		public enum AGL_ERROR : int
		{
			/// <summary>
			/// Each state takes its value from a RETURN_CODE member, so the two convert to each
			/// other by cast.
			/// </summary>
			NORMAL_NODE = RETURN_CODE.SUCCESS,
			AGL_ERROR_INVALIDATED_NODE = RETURN_CODE.NOT_COMPILED,
			AGL_ERROR_PREVIEW_NODE = RETURN_CODE.PROJECT_INVALID,
			AGL_ERROR_ERROR_TYPE_NODE = RETURN_CODE.PROJECT_UNSUPPORTED
		};
		#endregion
		#region ImportKind

		/// <summary>
		/// インポート処理をタグインポートダイアログで実行するとき,
		/// 最大サイズ計算、データタイプ情報とタグの情報についてのバックアップと書き戻し、
		/// アップデートイベントを制御
		/// </summary>
		public enum ImportKind : int
		{
			/// <summary>
			///  最大サイズ計算（インポート外）
			/// </summary>
			Calculate,
			/// <summary>
			/// インポート（XMLから取得）
			/// </summary>
			Import
		};
		#endregion
	}
}
