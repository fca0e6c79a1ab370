/*
 * Describes VAT exemption laws read from heVATExemptions under the entity name VatExceptions. It
 * pairs the description column HENOFPADESCR with HENAME and maps description and code onto the
 * target object.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base.DataObjects;
using System.Data;
using Poseidon.Libs.Base;


namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfNoVatLawsBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "VatExceptions";
            Properties.Description = seResources.sNoVatLaws;
            Properties.InitProvider("Hercules;heVATExemptions;default");
            Properties.EntityMapping = new System.Tuple<string, string>("HENOFPADESCR","HENAME");
            Properties.ExecOrder = 70;
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Force;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HENOFPAID",seCaptions.sID);
            captions.Add("HENOFPACODE",seCaptions.sCode);
            // HENOFPADESCR gets the description caption here, yet it is the column mapped to Name
            // below.
            captions.Add("HENOFPADESCR",seCaptions.sDescription);
            captions.Add("HEARTICLENO",seCaptions.sArtNumber);
            Properties.Captions = captions;
        }
        /// <summary>
        /// Does not call base.MappingProperties, so this override sets only Name from HENOFPADESCR
        /// and Code from HENOFPACODE on the target object.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name",poSys.ConvertToStringOrNull(row["HENOFPADESCR"]));
            dtobejct.SetValue("Code",poSys.ConvertToStringOrNull(row["HENOFPACODE"]));
        }
    }
}
