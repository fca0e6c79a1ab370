/*
 * Supplies the Atlantis-side source query for currencies: every row of the currency table, with
 * codeid, code, descr and symbol renamed to hecurrid, hecode, HECURRDESCR and heisosymbol.
 */
using System.Linq;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCurrencies")]
    public class sedfCurrencies : sedfCurrenciesBase
    {
        protected override string GetStatement()
        {
            var comp = @"select 
                 codeid hecurrid
                ,code hecode
                ,descr HECURRDESCR
                ,symbol heisosymbol
                from currency";
            return comp;
        }
    }
}
