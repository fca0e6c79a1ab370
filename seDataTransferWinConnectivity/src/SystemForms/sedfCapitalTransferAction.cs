using Hercules.UI.Base;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.GlobalResources;
using Hercules.Libs.Base.Schema;
using Poseidon.Win.Controls.Drawing.GlobalResources;
using System;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    /// <summary>
    /// Action to initialize Capital transfer form
    /// </summary>
    [poSchemaAction("Hercules", "sedfCapitalTransfer")]
    [poSchemaActionModule( heApplicationModules.Connect)]
    [poSchemaActionPackage( heApplicationPackages.seDataTransfer )]
    public class sedfCapitalTransferAction : sedfTransferBaseAction<sedfCapitalTransferF>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public sedfCapitalTransferAction()
        {
        }
    }
}
