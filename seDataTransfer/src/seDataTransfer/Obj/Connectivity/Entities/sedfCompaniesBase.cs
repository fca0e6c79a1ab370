/*
 * Company entity with no query or captions of its own: Init runs the base setup, then sets its
 * name and description, marks it IsSystem and sets ExecOrder to 99999.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfCompaniesBase : sedfEntityBase<sedfArrayProperties>
    {
        public sedfCompaniesBase() : base()
        {
        }

        public override void Init()
        {
            base.Init();
            this.Properties.Name = "Company";
            this.Properties.Description = seResources.sCompanyInfo;
            this.Properties.IsSystem = true;
            this.Properties.ExecOrder = 99999;
        }
    }
}
