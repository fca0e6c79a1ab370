/*
 * Describes one query parameter as a name, a value kept as a string, and a System.Type for it;
 * sedfSystemSetup keeps a list of these in QueryParams.
 */
namespace seDataTransfer.Obj.Connectivity.Helpers
{
    [System.Serializable]
    public class sedfQueryParams
    {
        private string _paramName;
        public string ParamName
        {
            get { return _paramName; }
            set { _paramName = value; }
        }

        private string _paramValue;
        public string ParamValue
        {
            get { return _paramValue; }
            set { _paramValue = value; }
        }

        private System.Type _paramType;
        public System.Type ParamType
        {
            get { return _paramType; }
            set { _paramType = value; }
        }
    }
}
