/*
 * Supplies the query that reads company bank accounts from F_BnkAcc, with their bank, branch,
 * currency and account numbers, for sedfCompanyBankAccountsBase.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCompanyBankAccounts")]
    public class sedfCompanyBankAccounts : sedfCompanyBankAccountsBase
    {
        protected override string GetStatement()
        {
            // The inner join on IDAdds keeps only accounts whose address belongs to a site of
            // company 1. An address with no such site drops the account, and an address with two
            // such sites returns the account twice.
            return
            @"select 
							bacc.IDBnkAcc HECOMPANYBANKACCOUNTSID, 
							s.IDComp HECOMPID, 
							bacc.IDAdds HECMBRID, 
							bacc.IDBank HEBANKID, 
							bacc.IDBnkSub HEBKBRID, 
							bacc.IDCoin HECURRID, 
							bacc.Dscr HENAME, 
							bacc.AccountNum HEACCOUNTNUMBER, 
							bacc.AccountNumIBAN HEIBAN
						from F_BnkAcc bacc
							join F_Sites s on bacc.IDAdds = s.IDAdds
						where
							s.IDComp = 1";
        }
    }
}
