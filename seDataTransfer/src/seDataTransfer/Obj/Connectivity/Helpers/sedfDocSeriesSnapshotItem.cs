/*
 * Carries one serializable record of numbering settings for a document ID: four short values, a
 * nullable short CommonNumType and the string CommonNumDcsrID. Objects are filled either property
 * by property after the parameterless constructor, or all at once through the seven-argument one.
 */
namespace seDataTransfer.Obj.Connectivity.Helpers
{
    [System.Serializable()]
    public class sedfDocSeriesSnapshotItem
    {
        private string _docID;
        public string DocID
        {
            get { return _docID; }
            set { _docID = value; }
        }

        private short _autoNumbering;
        public short AutoNumbering
        {
            get { return _autoNumbering; }
            set { _autoNumbering = value; }
        }

        private short _codeGeneration;
        public short CodeGeneration
        {
            get { return _codeGeneration; }
            set { _codeGeneration = value; }
        }

        private short _continousNumbering;
        public short ContinousNumbering
        {
            get { return _continousNumbering; }
            set { _continousNumbering = value; }
        }

        private short _codeValidation;
        public short CodeValidation
        {
            get { return _codeValidation; }
            set { _codeValidation = value; }
        }

        /// <summary>
        /// This is the only nullable value here, so "not set" can be told apart from zero, and
        /// either constructor can leave it null.
        /// </summary>
        private short? _commonNumType;
        public short? CommonNumType
        {
            get { return _commonNumType; }
            set { _commonNumType = value; }
        }

        private string _commonNumDcsrID;
        public string CommonNumDcsrID
        {
            get { return _commonNumDcsrID; }
            set { _commonNumDcsrID = value; }
        }


        /// <summary>
        /// Gives a fully defined empty state: the strings become empty rather than null, the four
        /// shorts become zero and CommonNumType becomes null.
        /// </summary>
        public sedfDocSeriesSnapshotItem()
        {
            DocID = string.Empty;
            AutoNumbering = 0;
            CodeGeneration = 0;
            ContinousNumbering = 0;
            CodeValidation = 0;
            CommonNumType = null;
            CommonNumDcsrID = string.Empty;
        }

        /// <summary>
        /// Copies every argument unchecked, so null strings stay null. The this. prefix is needed
        /// because most parameters share their property's name.
        /// </summary>
        public sedfDocSeriesSnapshotItem(string DocId, short AutoNumbering, short CodeGeneration, short ContinousNumbering, short CodeValidation, short? CommonNumType, string CommonNumDcsrID)
        {
            this.DocID = DocId;
            this.AutoNumbering = AutoNumbering;
            this.CodeGeneration = CodeGeneration;
            this.ContinousNumbering = ContinousNumbering;
            this.CodeValidation = CodeValidation;
            this.CommonNumType = CommonNumType;
            this.CommonNumDcsrID = CommonNumDcsrID;
        }
    }
}
