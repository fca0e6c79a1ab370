/*
 * Registers a schema action for the control transfer form in the customizations package and system
 * module. It adds no members, so everything comes from the generic base action.
 */
namespace seDataTransfer.Win.Connectivity.SystemForms
{
    using Poseidon.Libs.Base.Schema;
    using Hercules.Libs.Base.Schema;

    [poSchemaActionPackage(heApplicationPackages.Customizations)]
    [poSchemaAction("Hercules", "sedfControlTransfer")]
    [poSchemaActionModule(heApplicationModules.System)]
    public class sedfControlTransferAction : sedfTransferBaseAction<sedfControlTransferF>
    {
    }
}
