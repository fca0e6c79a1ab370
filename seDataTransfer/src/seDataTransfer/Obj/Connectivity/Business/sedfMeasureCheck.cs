/*
 * Reports AI_Prdct rows whose IDScMsr equals their IDMsr, at Fail severity, with one fixed message
 * for every returned row.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfMeasureCheck")]
	public class sedfMeasureCheck : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Fail;
			Properties.EntityErrorMessage = seResources.sChkMsg0002;
			Properties.Description = "Measurement Units";
			Properties.ExecOrder = 2;
			Properties.Name = "MeasurementUnits";
		}

		protected override string GetStatement()
		{
			// NOT EXISTS leaves out any product whose IDPrdct also appears as an IDAction in
			// F_Action. Only the remaining products with equal IDScMsr and IDMsr are returned.
			return @"select 
							p.IDPrdct, 
							p.cd, 
							p.Dscr 
						from AI_Prdct p 
						where not exists 
							(select 1 from F_Action actn where p.IDPrdct = actn.IDAction) and p.IDScMsr = p.IDMsr";
		}

		protected override string GetCustomErrorCore(DataRow row)
		{
			return Properties.EntityErrorMessage;
		}
	}
}
