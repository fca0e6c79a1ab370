/*
 * Flags products that have an AI_PrdctMsr row repeating the product's own IDMsr or IDScMsr. It
 * reports them at Fail severity, and every returned row gets the same fixed resource message.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfAlternativeMeasureCheck")]
	public class sedfAlternativeMeasureCheck : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Fail;
			Properties.EntityErrorMessage = seResources.sChkMsg0003;
			Properties.Description = "Alternative Measurement Units";
			Properties.ExecOrder = 3;
			Properties.Name = "AltMeasUnits";
		}

		protected override string GetStatement()
		{
			// EXISTS returns a product once even when several AI_PrdctMsr rows match it, so the
			// result holds at most one row per product, identified by IDPrdct, cd and Dscr.
			return @"select 
							p.IDPrdct, 
							p.cd, 
							p.Dscr 
						from AI_Prdct p where exists 
							(select 1 from AI_PrdctMsr pmsr where p.IDPrdct = pmsr.IDPrdct and (p.IDMsr = pmsr.IDMsr or p.IDScMsr = pmsr.IDMsr))";
		}

		protected override string GetCustomErrorCore(DataRow row)
		{
			return Properties.EntityErrorMessage;
		}
	}
}
