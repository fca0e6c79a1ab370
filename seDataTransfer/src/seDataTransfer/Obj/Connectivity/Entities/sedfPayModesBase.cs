/*
 * Describes payment methods read from hePaymentMethods as the PayModes entity. Init sets the
 * provider, ExecOrder 40 and a pairing of HEPAYNAME with HENAME. SetColumnCaptions labels eleven
 * columns covering codes, discounts and instalment terms, and MappingProperties copies name and
 * code.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base.DataObjects;
using System.Data;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfPayModesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "PayModes";
            Properties.Description = seResources.sPaymentMethods;
            Properties.InitProvider("Hercules;hePaymentMethods;default");
            // The pairing uses HEPAYNAME, the same column MappingProperties reads for Name, so
            // both agree on which column holds the name.
            Properties.EntityMapping = new System.Tuple<string, string>("HEPAYNAME","HENAME");
            Properties.ExecOrder = 40;
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Force;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HEPAYMODEID",seCaptions.sID);
            captions.Add("HEPAYCODE",seCaptions.sCode);
            captions.Add("HEPAYNAME",seCaptions.sName);
            captions.Add("HEGLCODE",seCaptions.sGLCode);
            captions.Add("HESPECIALDISC",seCaptions.sSpecialDiscount);
            captions.Add("HETOTALDISC",seCaptions.sTotalDiscount);
            captions.Add("HEDISCOUNT",seCaptions.sDiscount);
            captions.Add("HEINADVANCE",seCaptions.sPercAdvanced);
            captions.Add("HENOOFPAYMENTS",seCaptions.sPaymentsNum);
            captions.Add("HEPAYMENTDAYS",seCaptions.sPeriods);
            captions.Add("HESTARTPAYMENTS",seCaptions.sStartPayment);
            Properties.Captions = captions;
        }
        /// <summary>
        /// The base mapping is not invoked, so Name from HEPAYNAME and Code from HEPAYCODE are the
        /// only values this override sets on the target object.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name",poSys.ConvertToStringOrNull(row["HEPAYNAME"]));
            dtobejct.SetValue("Code",poSys.ConvertToStringOrNull(row["HEPAYCODE"]));
        }
    }
}
