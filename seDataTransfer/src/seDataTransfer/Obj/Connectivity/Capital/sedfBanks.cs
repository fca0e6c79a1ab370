/*
 * Supplies the query that reads every BANKS row as an id, a description and the BankGLCod value,
 * and adds the description to the normalized columns.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfBanks")]
	public class sedfBanks : seDataTransfer.Obj.Connectivity.Entities.sedfBanksBase
	{

		protected override string GetStatement()
		{
			return @"SELECT
                     BANKS.BanFileIdNo AS HEBANKID
                     , BANKS.BankDescr AS HEBANKDESCR
                    , BANKS.BankGLCod AS HEBANKGLCODE
                FROM BANKS";
		}

		protected override void SetNormalizedColumns()
		{
			// The base fills its list first, and this method only appends to it.
			base.SetNormalizedColumns();
			this.Properties.NormalizeColumns.Add("HEBANKDESCR");
		}
	}
}
