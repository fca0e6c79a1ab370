using Hercules.Libs.Base.Schema;
using Hercules.Libs.UI.Schema;
using Poseidon.Libs.Base.Schema;

namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// Registers the entity-details form under the name the wizard opens it by
    /// (FormShowDialog("Hercules", "sedfEntityDetails", ...)).
    /// </summary>
    [poSchemaAction("Hercules", "sedfEntityDetails")]
    [poSchemaActionModule(heApplicationModules.Connect)]
    [poSchemaActionPackage(heApplicationPackages.seDataTransfer)]
    public class sedfEntityDetailsAction : heActionForm<sedfEntityDetailsF>
    {
        public sedfEntityDetailsAction() : base(false) { }
    }
}
