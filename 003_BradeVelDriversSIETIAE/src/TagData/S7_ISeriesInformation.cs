/*
 * Adapts the base tag import and tag info types to the S7 driver. S7_TagImport stamps its model
 * number on each tag file it initializes. For the import dialog it hands the work to the S7 tag
 * file and collects the outcome in an S7 import log. S7_TagInfo adds a one-slot backup of Info1
 * and checks tag names with the S7 data type's basic name rule.
 */
using System;

using BradeVel.BaseClasses.EditDriver;

using BradeVel.Drivers.SIE_TIAE.TagData.Controls;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.Control;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	public class S7_TagImport : BradeVel.BaseClasses.EditDriver.TagData.TagImport
	{
		private ushort _model;
		private ISeriesInformation m_iS7Series;


		public S7_TagImport( ushort model, IDriverProperty dp, ISeriesInformation iS7Series ) : base(dp)
		{
			m_iS7Series = iS7Series;
			_model = model;
		}


        /// <summary>
        /// Only the Model property of the tag file is set here.
        /// </summary>
        protected override void InitTagFile( TagFile tagFile )
        {
            tagFile.Model = _model;
        }

        // ----------------------------------------------------
        // TagImportDlg から
        // GUI から呼ばれる.
        // ----------------------------------------------------
        public ImportLog ImportViaTagImportDlg
        (
            S7_TagFile.ImportKind    importKind,
            System.Windows.Forms.Form guiOwner,
            TagFile                  tag,
            ExportDriverInfo        ExportInfo,
            System.Collections.ArrayList  DataTypeList,
            System.Collections.ArrayList  TagList,
            System.Collections.ArrayList  ScopeList,
            System.Collections.ArrayList  AddrInfoList,
            TagFile.OverWriteMode    OverWrite
        )
        {
            // The caller must pass an S7_TagFile; the cast takes it as that type.
            S7_TagFile file = (S7_TagFile)tag;

            // A new log is made on each call, so results from earlier imports are not carried
            // over.
            ImportLog importLog = new S7_ImportLog( ImportLog.WorkKind.Import, "" );

            try
            {
                // それぞれの TAG FILE によるアドレスと名前のマッチング
                importLog.AddLog(
                            file.ImportViaTagImportDlg(
                                    importKind,
                                    guiOwner,
                                    DataTypeList,
                                    TagList,
                                    ScopeList,
                                    AddrInfoList,
                                    OverWrite
                                    )
                                )
                                ;
            }
            catch( Exception exp )
            {
                // Any exception from the file import becomes an error code on FatalError, and the
                // log is still returned rather than the exception being rethrown.
                importLog.FatalError = TagDef.GetErrorCodeFromErrorException( exp );
            }

            return importLog;
        }

    }


	public class S7_TagInfo : TagInfo
	{
		private uint m_Info1_backup;

		
		/// <summary>
		/// Passing false saves Info1 and passing true restores it. Only one value is kept, so a
		/// second save overwrites the first.
		/// </summary>
		public void BackupInfo(bool restore)
		{
			if (restore)
			{
				Info1 = m_Info1_backup;
			}
			else
			{
				m_Info1_backup = Info1;
			}
		
		}


		public S7_TagInfo( bool UseUnicode ) : base(UseUnicode)
		{
		}

		public override bool IsValidName( string strName, int MaxNameLength )
		{
			// The basic check receives an empty string as its last argument.
			return S7_TagDataType.IsValidName_BasicCheck( strName, MaxNameLength, _UseUnicode, string.Empty );
		}

	}
}
