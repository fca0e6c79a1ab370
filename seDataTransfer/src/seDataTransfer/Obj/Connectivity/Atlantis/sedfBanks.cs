/*
 * Supplies the Atlantis-side source query for banks, adds captions for code, account mask, BIC and
 * active flag, and turns automatic sizing on after the base Init.
 */
using System.Linq;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Hercules.Obj.INF.DataObjects;


namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfBanks")]
    public class sedfBanks : sedfBanksBase
    {
        protected override string GetStatement()
        {
            // The first select adds one fixed placeholder bank ahead of every row from the bank
            // table: code and id -1, null mask and BIC, and isactive 0. Union all keeps it even if
            // a real row matches, and the column names come from this first select.
            var comp = @"select 
                 -1 hecode
                ,-1 hebankid
                ,'Άγνωστη Τράπεζα' HEBANKDESCR
                ,null accmask
                ,null bic
                ,0  isactive
                union all
                select 
                 bank.codeid hecode
                ,bank.id hebankid
                ,bank.[name] HEBANKDESCR
                ,accmask
                ,bank.bic
                ,bank.isactive
                  from bank ";
            return comp;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("ACCMASK", seCaptions.sAccPrefix01);
            Properties.Captions.Add("BIC", seCaptions.sBic);
            Properties.Captions.Add("ISACTIVE", seCaptions.sActive);

        }
        public override void Init()
        {
            base.Init();
            Properties.AutoSize = true;
        }
    }
}
