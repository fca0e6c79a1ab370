/*
 * Supplies the SQL for payment-way detail rows, which sedfPayModes queries by HEPAYID to build its
 * payment method lines.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfPaymentMethodLines))]
    public class sedfPaymentMethodLines : sedfPaymentMethodLinesBase
    {
        protected override string GetStatement()
        {
            // HEFUNDTYPE keeps PayKind 0, 1 and 2 as they are, maps 3 to 1 and maps anything else
            // to 0. HETIMEDEFINITION wraps the day count, so 30 days gives '0;30;0;0;0'.
            return @"Select 
						pdet.IDPWay HEPAYID,
						pdet.Pcnt HEPERCENTAGE,
						case pknd.PayKind when 0 then 0 when 1 then 1 when 2 then 2 when 3 then 1 else 0 end HEFUNDTYPE,
						'0;' + convert(varchar, pdet.Days) + ';0;0;0' HETIMEDEFINITION 
						from FR_PWayDet pdet 
						join FR_PKind pknd on pdet.IDPKind = pknd.IDPKind";
        }
    }
}
