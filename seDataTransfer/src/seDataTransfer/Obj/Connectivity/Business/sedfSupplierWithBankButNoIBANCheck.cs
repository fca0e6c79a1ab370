/*
 * Reports suppliers whose party record has a bank but no IBAN, at Fail severity, with one fixed
 * message for every returned row.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfSupplierWithBankButNoIBANCheck")]
	public class sedfSupplierWithBankButNoIBANCheck : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Fail;
			Properties.EntityErrorMessage = seResources.sChkMsg0006;
			Properties.Description = "IBANs";
			Properties.ExecOrder = 6;
			Properties.Name = "IBAN";
		}

		protected override string GetStatement()
		{
			// FS_Splr links to AP_Party through IDSplr, so only parties that are suppliers are
			// tested. A party with IDBank set and AccountNumIBAN NULL is returned. An empty-string
			// IBAN is not NULL, so it is not returned.
			return @"select 
							p.IDParty, 
							p.cd, 
							p.Dscr 
						from FS_Splr s 
						join AP_Party p on s.IDSplr = p.IDParty 
						where p.AccountNumIBAN is null and p.IDBank is not null";
		}

		protected override string GetCustomErrorCore(DataRow row)
		{
			return Properties.EntityErrorMessage;
		}
	}
}
