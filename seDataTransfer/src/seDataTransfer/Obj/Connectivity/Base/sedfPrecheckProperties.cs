/*
 * Holds the migration properties for precheck entities, which are not base entities. They carry an
 * error message, an error kind and a flag for raising a general error; the kind defaults to Error
 * and the flag to false.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Db;
using Hercules.Libs;
using Hercules.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfPrecheckProperties : sedfEntityProperties
    {
        #region Properties

        public override bool BaseEntity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Stays null until set; the constructor gives no default message.
        /// </summary>
        private string entityErrorMessage;
        public virtual string EntityErrorMessage
        {
          get { return entityErrorMessage; }
          set { entityErrorMessage = value; }
        }


        private bool throwsGeneralError;
        public virtual bool ThrowsGeneralError
        {
          get { return throwsGeneralError; }
          set { throwsGeneralError = value; }
        }

        private poActionLoggerItemKind errorKind;
        public virtual poActionLoggerItemKind ErrorKind
        {
          get { return errorKind; }
          set { errorKind = value; }
        }
        #endregion

        public sedfPrecheckProperties()
            : base()
        {
            this.ErrorKind = poActionLoggerItemKind.Error;
            this.ThrowsGeneralError = false;
        }

    }
}
