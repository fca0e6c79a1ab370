/*
 * Registers a schema action named for the Hercules application in the Connectivity module, with
 * all of its behavior inherited from the generic transfer base action bound to the
 * sedfWinEraTransferF form type.
 */
using Poseidon.Libs.UI;
using Poseidon.Libs.UI.Resources;
using Poseidon.Win.Forms.Standard;
using Hercules.Libs.Base.Schema;
using Hercules.Win.Framework.SystemForms;
using Poseidon.Libs.Base.Schema;
using Poseidon.Win.Framework.SystemForms;
using Poseidon.Win.Framework.Utils;
using Poseidon.Win.Framework.WizardBases;
using Hercules.Win.Forms.Standard;
using seDataTransfer.Win.Connectivity.SystemForms;
using Poseidon.Win.Forms.SystemForms;
using Hercules.Win.Framework;
using Poseidon.Win.Framework;
using Poseidon.Win.Forms.Utils;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    /// <summary>
    /// The three attributes supply the action's name, module and package, and the class adds no
    /// members of its own.
    /// </summary>
    [poSchemaAction(applicationName: "Hercules", name: "sedfWinEraTransfer")]
    [poSchemaActionModule(heApplicationModules.Connectivity)]
    [poSchemaActionPackage(heApplicationPackages.HerculesDevelopmentServices)]
    public class sedfWinEraTransferAction : sedfTransferBaseAction<sedfWinEraTransferF>
    {
        /// <summary>
        /// Only chains to the base constructor, so any setup happens there.
        /// </summary>
        public sedfWinEraTransferAction() : base()
        {

        }
    }
}
