/*
 * Lists the F_BnkAcc bank accounts that have no IDBnkSub value, at Fail severity, with the same
 * fixed resource message for every returned row.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfBankAccountCheck")]
	public class sedfBankAccountCheck : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Fail;
			Properties.EntityErrorMessage = seResources.sChkMsg0004;
			Properties.Description = "Bank Accounts";
			Properties.ExecOrder = 4;
			Properties.Name = "BankAccounts";
		}

		protected override string GetStatement()
		{
			// Only a NULL IDBnkSub matches. An account whose IDBnkSub is set to any value, even
			// one with no matching row elsewhere, is not returned.
			return @"select 
							ba.IDBnkAcc, 
							ba.Cd, ba.Dscr 
						from F_BnkAcc ba 
						where ba.IDBnkSub is null";
		}

		protected override string GetCustomErrorCore(DataRow row)
		{
			return Properties.EntityErrorMessage;
		}
	}
}
