/*
 * Reads every PAYMODES row as a payment mode with its code, name, BAYModes cpmGCode value and
 * several discount and instalment columns. It resets two mapping properties after base
 * initialization and marks code and name for normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfPayModes")]
	public class sedfPayModes : seDataTransfer.Obj.Connectivity.Entities.sedfPayModesBase
	{

		public override void Init()
		{
			base.Init();
			// Set after base.Init so ResolveDifferences 0 and a null MapMode win over the base
			// values.
			Properties.ResolveDifferences = 0;
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT  
                     payModeId  AS HEPAYMODEID
                    ,payMode AS  HEPAYCODE
                    ,cpmDescr AS HEPAYNAME
                    ,cpmGCode AS HEGLCODE
                    ,cpmPsDisc AS HESPECIALDISC
                    ,cpmPsTotal AS HETOTALDISC
                    ,cpmDiscOn AS HEDISCOUNT
                    ,cpmAdvance AS HEINADVANCE
                    ,cpmDoses AS HENOOFPAYMENTS
                    ,cpmPayDays AS HEPAYMENTDAYS
                    ,cpmStartDos AS HESTARTPAYMENTS
                    FROM  PAYMODES";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			// Only the two text columns are added. The remaining nine selected columns are not.
			Properties.NormalizeColumns.Add("HEPAYCODE");
			Properties.NormalizeColumns.Add("HEPAYNAME");
		}
	}
}
