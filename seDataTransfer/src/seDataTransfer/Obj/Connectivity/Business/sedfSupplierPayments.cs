/*
 * Defines the supplier payment migration as a query over the document types and series of system
 * 38. It lists each type and series combination backed by qualifying FP_Hd documents, with the map
 * mode forced during Init.
 */
using Hercules.Libs.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Config;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.DataBaseAccess;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfSupplierPayments))]
    public class sedfSupplierPayments : sedfSupplierPaymentsBase
    {
		public override void Init()
		{
			base.Init();
			// This is set after base.Init, so it replaces any MapMode the base assigns.
			this.Properties.MapMode = MappingMode.Force;
		}



	  	protected override string GetStatement()
		{
			// A combination qualifies only if some FP_Hd document with that type and series meets
			// two conditions. It must be dated from the start of the AM_Use period containing
			// @dateto up to @dateto. It must also not be linked through AM_XLAT to an FP_SSHd or
			// FR_CSHd document. GROUP BY collapses repeated movements into one row per group.
			return @"SELECT
							5 HEDOCSERIESSERIESTYPE,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HEDESCR,
							dctp.IsCnc HEDOCSERIESISCANCELLING,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							srl.ISHand HEDOCSERIESAUTONUMBER,
							sites.cd HECOMPANYBRANCHESCODE,
							sites.dscr HECOMPANYBRANCHESNAME
						FROM AMO_Mv amomv
						JOIN AM_DcTp dctp
							ON amomv.IDDcTp = dctp.IDDcTp
						JOIN AM_Sys amsys
							ON dctp.IDSys = amsys.IDSys
						JOIN AMO_Srl srl
							ON amomv.IDSrl = srl.IDSrl
						LEFT JOIN F_Sites sites
							ON srl.IDSite = sites.IDAdds
						WHERE dctp.IDSys = 38
						AND dctp.PrdTp != 2
						AND EXISTS (SELECT
							1
						FROM FP_Hd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_Use us
							ON @dateto BETWEEN us.DtFrom AND us.DtTo
						WHERE bs.IDDcTp = amomv.IDDcTp
						AND bs.IDSrl = amomv.IDSrl
						AND bs.dt BETWEEN us.DtFrom AND @dateto
						AND NOT EXISTS (SELECT
							1
						FROM FP_SSHd sshd
						JOIN AM_XLAT xl
							ON sshd.IDDoc = xl.IDInit
						WHERE hd.IDDoc = xl.IDDoc)
						AND NOT EXISTS (SELECT
							1
						FROM FR_CSHd cshd
						JOIN AM_XLAT xl
							ON cshd.IDDoc = xl.IDInit
						WHERE hd.IDDoc = xl.IDDoc))
						GROUP BY	amsys.cd,
							dctp.cd,
							dctp.Dscr,
							dctp.IsCnc,
							srl.cd,
							srl.DSCR,
							srl.ISAuth,
							srl.ISHand,
							sites.cd,
							sites.dscr";
		}
    }
}
