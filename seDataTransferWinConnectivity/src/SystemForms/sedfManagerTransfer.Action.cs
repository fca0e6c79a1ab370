/*
 * Registers the schema action for the manager transfer form and extends base validation so the
 * action refuses to run unless the process pointer size is four bytes.
 */
namespace seDataTransfer.Win.Connectivity.SystemForms
{
    using Poseidon.Libs.Base.Schema;
    using global::System;
    using Hercules.Libs.Base.Schema;

    [poSchemaAction("Hercules", "sedfManagerTransfer")]
    [poSchemaActionPackage(heApplicationPackages.Customizations)]
    [poSchemaActionModule(heApplicationModules.System)]
    public class sedfManagerTransferAction : sedfTransferBaseAction<sedfManagerTransferF>
    {
                
        protected override void ValidateCore()
        {
            base.ValidateCore();

            // IntPtr.Size is 4 only in a 32-bit process, so in a 64-bit process (size 8) this
            // throws after the base checks have passed.
            if(IntPtr.Size != 4)
                throw new Poseidon.Libs.Base.poException(Poseidon.Libs.Base.poExceptionType.Undefined, seResources.sMsg00006);

        }
       
    }
}
