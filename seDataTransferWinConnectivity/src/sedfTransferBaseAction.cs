using Hercules.Libs.UI.Attributes;
using Hercules.Libs.UI.Schema;
using Hercules.Win.Forms;
using Poseidon.Libs.Base.Dynamics;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Win.Forms;

namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// The sedfTransferBaseAction class.
    /// </summary>
    /// <typeparam name="T">The T type parameter.</typeparam>
    /// <seealso cref="heActionForm{T}"/>
    public class sedfTransferBaseAction<T> : heActionForm<T>
        where T : IpoForm 
    {
        public sedfTransferBaseAction() : base (false)
        {
            // The action runs only with a company selected.
            this.RequiredCompany = true;
        }

        /// <summary>
        /// Forms create.
        /// </summary>
        /// <param name="args">The form arguments.</param>
        /// <returns>An IpoForm.</returns>
        protected override IpoForm FormCreate(poFormArgs args)
        {
            var form = base.FormCreate(args);

            // The form must expose a ResolveMigrationProcess method returning bool; the call goes
            // by name, so renaming it breaks only at run time.
            var result =((IpoObject)form).InvokeMethod<bool>("ResolveMigrationProcess");

            // A false result aborts the action, so the wizard opens only when a migration process
            // resolves; the form is still returned.
            this.AbortAction = !result;

            return form;
        }
    }
}
