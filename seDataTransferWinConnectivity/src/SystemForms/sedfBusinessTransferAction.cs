/*
 * Registers a schema action named sedfBusinessTransfer under the Connect module and seDataTransfer
 * package. All of its behaviour comes from sedfTransferBaseAction, with sedfBusinessTransferF as
 * the form type.
 */
using Hercules.UI.Base;
using Poseidon.Libs.Base.Schema;
using Hercules.Libs.Base.Schema;
using Poseidon.Libs.GlobalResources;
using Poseidon.Win.Controls.Drawing.GlobalResources;
using seDataTransfer.Obj.Connectivity.Business;
using System;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    /// <summary>
    /// Action to initialize Business transfer form
    /// </summary>
    [poSchemaAction("Hercules", "sedfBusinessTransfer")]
    [poSchemaActionModule( heApplicationModules.Connect)]
    [poSchemaActionPackage( heApplicationPackages.seDataTransfer )]
    public class sedfBusinessTransferAction : sedfTransferBaseAction<sedfBusinessTransferF>
    {
        /// <summary>
        /// The constructor is empty, so the base class decides how the form is created.
        /// </summary>
        public sedfBusinessTransferAction()
        {
        }
    }
}
