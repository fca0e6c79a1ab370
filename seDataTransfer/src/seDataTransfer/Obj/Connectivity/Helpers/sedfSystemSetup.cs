/*
 * Gathers the settings for one source-system connection and import: system type, server and
 * database names, the authentication kind with user and password, import mode, query parameters
 * and a command timeout in seconds. The class only stores these values; nothing here opens a
 * connection or checks them.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Helpers
{
    [System.Serializable]
    public class sedfSystemSetup
    {
        private sedfSystemType _systemType;
        public sedfSystemType SystemType
        {
            get { return _systemType; }
            set { _systemType = value; }
        }

        private string _dataSource;
        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        private string _dataBase;
        public string DataBase
        {
            get { return _dataBase; }
            set { _dataBase = value; }
        }

        /// <summary>
        /// The constructor leaves Auth, SystemType and ImpMode at their enums' zero value, and
        /// UserID and Password stay null.
        /// </summary>
        private AuthenticationType _auth;
        public AuthenticationType Auth
        {
            get { return _auth; }
            set { _auth = value; }
        }

        private string _userID;
        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private ImportMode _impMode;
        public ImportMode ImpMode
        {
            get { return _impMode; }
            set { _impMode = value; }
        }

        /// <summary>
        /// The constructor creates this list empty so parameters can be added at once, but the
        /// setter still accepts null.
        /// </summary>
        private List<sedfQueryParams> _queryParams;
        public List<sedfQueryParams> QueryParams
        {
            get { return _queryParams; }
            set { _queryParams = value; }
        }

        private int _commandTimeout;
        public int CommandTimeout
        {
            get { return _commandTimeout; }
            set { _commandTimeout = value; }
        }


        /// <summary>
        /// DataSource and DataBase start as empty strings rather than null.
        /// </summary>
        public sedfSystemSetup()
        {
            DataSource = string.Empty;
            DataBase = string.Empty;
            QueryParams = new List<sedfQueryParams>();
            CommandTimeout = 30; // default = 30 sec
        }
    }
}
