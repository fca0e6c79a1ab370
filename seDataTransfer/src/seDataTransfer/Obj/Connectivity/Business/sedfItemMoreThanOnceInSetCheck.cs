/*
 * Finds set products in AI_SetItems that list the same item more than once. It reports them at
 * Fail severity with one fixed message for every returned row.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfItemMoreThanOnceInSetCheck")]
	public class sedfItemMoreThanOnceInSetCheck : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Fail;
			Properties.EntityErrorMessage = seResources.sChkMsg0005;
			Properties.Description = "Items";
			Properties.ExecOrder = 5;
			Properties.Name = "Items";
		}

		protected override string GetStatement()
		{
			// Grouping by set and item turns each duplicate into a single row that carries its
			// count in setItmCnt. For example, a set holding item X three times gives one row with
			// setItmCnt 3. Items listed only once are dropped by the HAVING clause.
			return @"select 
							sp.IDPrdct setIDPrdct, 
							sp.cd setCd, 
							sp.Dscr setDscr, 
							sip.IDPrdct setItmIDPrdct, 
							sip.cd setItmCd, 
							sip.Dscr setItmDscr, 
							count(sip.IDPrdct) setItmCnt 
						from AI_SetItems si 
						join AI_Prdct sp on si.IDPrdct = sp.IDPrdct 
						join AI_Prdct sip on si.IDItem = sip.IDPrdct 
						group by sp.IDPrdct, sp.cd, sp.Dscr, sip.IDPrdct, sip.cd, sip.Dscr 
						having count(sip.IDPrdct) > 1";
		}

		protected override string GetCustomErrorCore(DataRow row)
		{
			return Properties.EntityErrorMessage;
		}
	}
}
