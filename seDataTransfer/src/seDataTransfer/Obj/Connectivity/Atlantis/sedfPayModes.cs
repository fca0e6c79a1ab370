/*
 * Maps the current company's payment terms to Hercules pay-mode columns. Init keeps the base setup
 * and also turns on StorePylonID.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfPayModes))]
    public class sedfPayModes : sedfPayModesBase
    {
        protected override string GetStatement()
        {
            // The source id is returned as HEPAYMODEID, separate from the visible code HEPAYCODE.
            return $@"select 
                 id HEPAYMODEID
                ,codeid HEPAYCODE
                ,descr HEPAYNAME
                  from paymentterms
                  where comid = @CompanyId";
        }

        public override void Init()
        {
            base.Init();
            Properties.StorePylonID = true;
        }

    }

}
