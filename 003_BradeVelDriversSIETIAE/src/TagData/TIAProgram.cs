/*
 * Runs the analysis of one selected program node for a TIA project import. The constructor takes
 * the node, the tag file and the log, and creates an empty analyze list and counter. Analyze then
 * collects the node's children, checks their state and builds the tag file data, in that order.
 * The counter is exposed both as AnalyzeCounter and through ICounterOwner.
 */
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    internal class TIAProgram : ICounterOwner, ITagImport
    {

        #region Member Variable
        AnalyzeListWithScope    _AnalyzeList = null;
        AGL4_Branch             _SelectedNodeHandle = null;
        S7_TagFile              _TagFile = null;
        ImportLog               _Log = null;
        Counter _AnalyzeCounter;
        #endregion


        #region Access
        public S7_TagFile TagFile { get { return this._TagFile; } }
        public ImportLog Log { get { return this._Log; } }
        public Counter AnalyzeCounter { get { return this._AnalyzeCounter; } }
        public AnalyzeListWithScope AnalyzeList { get { return this._AnalyzeList; } }
        #endregion

        #region Constructor
        public TIAProgram( AGL4_Branch ProjHandle, S7_TagFile File, ImportLog Log )
        {
            this._SelectedNodeHandle = ProjHandle;
            this._TagFile = File;
            this._Log = Log;
            this._AnalyzeList = new AnalyzeListWithScope();
            this._AnalyzeCounter = new Counter();
        }
        #endregion


        /// <summary>
        /// Returns 0 on success, or else the first nonzero code from the steps in
        /// AnalyzeSymbolTable.
        /// </summary>
        public int Analyze()
        {
            return this.AnalyzeSymbolTable();
        }

        // ------------------------------------------
        //	AnalyzeSymbolTable
        // ------------------------------------------
        private int AnalyzeSymbolTable()
        {
            int ret = 0;

            // Each step builds on the one before it, so a nonzero code ends the analysis at once
            // and the later steps do not run.
            ret = AGL4_APIs.Instance.CollectNodes( _SelectedNodeHandle );
            if (ret != 0)
            {
                return ret;
            }

            // secure to set all nodes as "ok"
            ret = _SelectedNodeHandle.CheckNodeState();
            if (ret != 0)
            {
                return ret;
            }

            ret = _SelectedNodeHandle.CreateTagFileData();
            if (ret != 0)
            {
                return ret;
            }

            return 0;
        }



        #region ICounterOwner Member

        /// <summary>
        /// This is the same object as AnalyzeCounter, so both views see one count.
        /// </summary>
        Counter ICounterOwner.Counter
        {
            get { return _AnalyzeCounter; }
        }

        #endregion
    }
}
