/*
 * Holds one import entry as four plain settable values: an integer ExecOrder and three strings,
 * ID, Description and ImportKind. No constructor sets them, so the strings start null and
 * ExecOrder starts at zero.
 */
namespace seDataTransfer.Obj.Connectivity.Helpers
{
    public class sedfAppImport
    {
        private int _execOrder;
        public int ExecOrder
        {
            get { return _execOrder; }
            set { _execOrder = value; }
        }

        private string _id;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _importKind;
        public string ImportKind
        {
            get { return _importKind; }
            set { _importKind = value; }
        }
    }
}
