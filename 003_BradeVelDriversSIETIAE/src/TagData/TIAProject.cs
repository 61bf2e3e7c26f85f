/*
 * Opens a TIA project file through the AGL4 API singleton, picks the program node to import and
 * analyzes it. The constructor tries to activate the API. Open retries that activation if it
 * failed, then opens the file and keeps the project handle. Analyze finds the program and runs a
 * TIAProgram on it. It then saves the project, with the program and PLC names, to a temp file
 * whose bytes become ExtraTagData, and Close releases the handle. For a new import with no tag
 * sample, the user may be asked to choose among several programs through the import control.
 * Otherwise the program is matched against the tag sample path.
 */
using System;
using System.Collections;

using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.Control;


using BradeVel.Drivers.SIE_TIAE.TagData.Controls;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    internal class TIAProject : ITagImport
    {
        /// <summary>
        /// Used only to raise the multiple-program choice in FindProgramForNew.
        /// </summary>
        S7_TagImpotControl importControl;
        #region Member Variable
        ImportLog _Log = null;
        bool _IsInit = false;
        /// <summary>
        /// 0 means no project is open. OpenProject fills the handle and Close resets it.
        /// </summary>
        long _ProjHandle = 0;
        AGL4_Branch _SelectedNodeHandle = null;
        TIAProgram _S7Program = null;
        S7_TagFile _TagFile = null;
        /// <summary>
        /// Extra names saved with the project in Analyze; a null entry ends the list.
        /// </summary>
        string[] _selectedPLC = null;
        string _selectedProgramName;
        bool _NewClicked;
        string selectedTagSample;
        byte[] _ExtraTagData;

        Counter _AnalyzeCounter = new Counter();
        #endregion


        #region Access
        public S7_TagFile TagFile { get { return this._TagFile; } }
        public ImportLog Log { get { return this._Log; } }
        public Counter AnalyzeCounter { get { return this._AnalyzeCounter; } }
        public byte[] ExtraTagData { get { return _ExtraTagData; } }

        #endregion

        #region Constructor
        public TIAProject( S7_TagImpotControl importControl, S7_TagFile File, ImportLog Log, bool newClicked, string selectedTagSample, string[] selectedPLC)
        {
            this.importControl = importControl;
            _TagFile = File;
            _Log = Log;
            // A failed activation does not throw here, because Open runs Initialize again before
            // opening.
            _IsInit = (Initialize() == 0);		// 初期化が済んでいるかどうか

            // アプリケーションハンドルをクリアする
            _ProjHandle = 0;

            _S7Program = null;
            _NewClicked = newClicked;
            this.selectedTagSample = selectedTagSample;

            _selectedPLC = selectedPLC;
        }
        #endregion
        public ImportLog GetLog()
        {
            return _Log;
        }


        /// <summary>
        /// Before Analyze has created a program, this returns a new empty list rather than null.
        /// </summary>
        public AnalyzeListWithScope AnalyzeList
        {
            get
            {
                if (_S7Program == null )
                {
                    return new AnalyzeListWithScope();
                }
                return _S7Program.AnalyzeList;
            }

        }

        public string GetSelectedProgramName()
        {
            return _selectedProgramName;
        }

        // ---------------------------------------
        //	Initialize
        // ---------------------------------------
        protected int Initialize()
        {
            // Returns 0 only when Active succeeds and the serial number equals the fixed value.
            // Otherwise it returns Active's own nonzero code or -1.
            int ret = -1;
            ret = AGL4_APIs.Instance.Active();

            if (ret == 0)
            {
                if (72144 == AGL4_APIs.Instance.GetSerialNumber())
                {
                    ret = 0;
                }
                else
                {
                    ret = -1;
                }
            }
            return ret;
        }


        #region IAnalyzeNode Member
        // ---------------------
        // OpenPlcProject
        // ---------------------
        public int Open(string filepath)
        {
            if (!_IsInit)
            {
                int ret = Initialize();
                if (ret != 0)
                {
                    return ret;
                }
            }

            // Any nonzero code from OpenProject is reported as -1.
            if (AGL4_APIs.Instance.OpenProject(filepath, ref _ProjHandle) != 0)
            {
                return -1;
            }

            return 0;
        }

        // -----------------------
        //	FindProgram
        // -----------------------
        public int FindProgram(ref string SelectedProgram)
        {
            // ------------
            // 初期化
            // ------------
            _SelectedNodeHandle = null;
            // The handle is reset first, so a match from an earlier call cannot remain when no
            // program matches now.
            int ret = -1;

            ArrayList ProgramList = new ArrayList();
            AGL4_Root rootTag = new AGL4_Root( new IntPtr( _ProjHandle ), this );

            ret = AGL4_APIs.Instance.FindPrograms( rootTag, ProgramList );
            if (ret != 0)
            {
                return -1;
            }

            // A new import with no tag sample lets the user pick the program; in every other case
            // the sample path selects it.
            if (_NewClicked && string.IsNullOrEmpty(selectedTagSample))
                return FindProgramForNew(ProgramList);
            else
                return FindProgramForEdit(ProgramList);
        }

        private int FindProgramForEdit( ArrayList ProgramList)
        {
            string[] programs = new string[ProgramList.Count];
            int progIndex = 0;
            foreach (AGL4_Branch P in ProgramList)
            {
                programs[progIndex] = P.Name;
                progIndex++;
            }
            // Each full path, with its dots turned into '$', must equal the sample cut at the
            // first '$' at or after the path's length. Example: path "A.B" gives "A$B" (3 chars),
            // and sample "A$B$T" is cut at index 3 to "A$B", which matches. Sample "A$BC$T" is cut
            // at index 4 to "A$BC", which does not. When no '$' follows, IndexOf gives -1 and the
            // cut falls at the path length. If several programs match, the last one wins.
            foreach (AGL4_Branch P in ProgramList)
            {
                string path = P.FullPath;
                path = path.Replace('.', '$');
                if (selectedTagSample.Length >= path.Length)
                {
                    int pos = selectedTagSample.IndexOf("$", path.Length);
                    if (pos < path.Length)
                        pos = path.Length;

                    string truncated = selectedTagSample.Substring(0, pos);

                    if (path == truncated)
                        _SelectedNodeHandle = P;
                }
            }

            // Returns -6 when no program path matches the sample.
            if (_SelectedNodeHandle == null)
                return -6;  //  Unknown program

            return 0;
        }

        private int FindProgramForNew(ArrayList ProgramList)
        {
            // With more than one program, the names are offered through the import control, and a
            // cancelled choice returns 1. The last program whose Name equals the returned name is
            // taken, and -1 is returned if none does.
            if (ProgramList.Count > 1)
            {
                string[] programs = new string[ProgramList.Count];
                int progIndex = 0;
                foreach (AGL4_Branch P in ProgramList)
                {
                    programs[progIndex] = P.Name;
                    progIndex++;
                }

                S7_TagImpotControl.MultipleProgramDiscoveredEventArg ae =
                    new S7_TagImpotControl.MultipleProgramDiscoveredEventArg(programs);

                string prog = importControl.OnMultipleProgramDiscovered(ae);

                if (ae.Canceled)
                    return 1;

                foreach (AGL4_Branch P in ProgramList)
                {
                    if (P.Name == prog)
                    {
                        _SelectedNodeHandle = P;
                    }
                }

                if (_SelectedNodeHandle == null)
                    return -1;
            }
            else if (ProgramList.Count == 1)
            {
                // A single program is taken without asking the user.
                _SelectedNodeHandle = (AGL4_Branch)ProgramList[0];
            } 
            else
            {
                //  No FB in current CPU/ES
                return -7;
            }

			return 0;
		}

		// --------------
		//	CloseProject
		// --------------
		public int Close()
		{
			// The handle is cleared whatever CloseProject returns.
			int ret = AGL4_APIs.Instance.CloseProject( _ProjHandle );
			_ProjHandle = 0;
			return ret;
		}
        #endregion


        public int Analyze()
        {
            int ret = -1;

            string SelectedProgram = String.Empty;

            // 選択したプログラムの検索
            ret = FindProgram(ref SelectedProgram);

            // A nonzero result from FindProgram, including 1 for a cancelled choice, returns
            // before anything is analyzed or saved.
            if (ret != 0)
            {
                return ret;
            }

            // 実際に解析を行う
            _S7Program = new TIAProgram(_SelectedNodeHandle, _TagFile, _Log);

            // Set before the analysis runs, so GetSelectedProgramName gives the full path even
            // when the analysis fails.
            _selectedProgramName = _SelectedNodeHandle.FullPath;

            ret = _S7Program.Analyze();

            // The project is saved and ExtraTagData is filled whatever the analysis result was;
            // ret is returned only afterwards. A failed save returns its own error.
            string filepath = System.IO.Path.GetTempFileName();
            // Names are kept between newline markers, so the IndexOf test matches whole names only
            // and skips duplicates. Example: program "P1" with PLC list {"P2", "P1", null} gives
            // "\nP1\nP2\n", where "P1" is skipped and null ends the loop.
            string AddName = "\n" + _SelectedNodeHandle.Name + "\n";
            foreach (string PLC in _selectedPLC)
            {
                if (PLC == null)
                    break;

                if (AddName.IndexOf("\n" + PLC + "\n") < 0)
                    AddName = AddName + PLC + "\n";
            }

            // Dropping the last newline and then the first one turns "\nP1\nP2\n" into "P1\nP2",
            // with the names joined by single newlines.
            AddName = AddName.Remove(AddName.LastIndexOf("\n"), "\n".Length);
            AddName = AddName.Remove(AddName.IndexOf("\n"), "\n".Length);

            int saveRet = AGL4_APIs.Instance.SaveProject(filepath, new IntPtr(_ProjHandle), AddName);
            if (saveRet != 0)
            {
                // On a failed save, the temp file is deleted and the save code is returned,
                // leaving ExtraTagData unchanged.
                System.IO.File.Delete(filepath);
                return saveRet;
            }
            // The whole saved file is read into memory before the temp file is deleted.
            _ExtraTagData = System.IO.File.ReadAllBytes(filepath);
            System.IO.File.Delete(filepath);

            return ret;
        }
    }
}
