/*
 * Supplies the Atlantis-side source query for bank branches. It reads every row of the bankbranch
 * table, renaming codeid, bnkid and name to hecode, bankid and hename, while the other columns
 * keep their names. SetColumnCaptions adds captions for those extra columns, and Init turns
 * automatic sizing off after the base setup.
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
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfBankBranches")]
    public class sedfBankBranches : sedfBankBranchesBase
    {
        protected override string GetStatement()
        {
            var comp = @"select 
                 codeid hecode
                ,bnkid bankid
                ,[name] hename
                ,[phone1]
                ,[phone2]
                ,[faxnumber]
                ,[street]
                ,[district]
                ,[zipcode]
                ,[cntid]
                ,[remarks]
                ,[bic]
                 from [bankbranch]";
            return comp;
        }

        protected override void SetColumnCaptions()
        {
            // Base captions go in first, so these keys add to them; each key is the upper-case
            // form of a column name from the query.
            base.SetColumnCaptions();

            Properties.Captions.Add("BANKID", seCaptions.sBankid);
           Properties.Captions.Add("PHONE1", seCaptions.sPhone1);
           Properties.Captions.Add("PHONE2", seCaptions.sPhone2);
          Properties.Captions.Add("FAXNUMBER", seCaptions.sFax);
          Properties.Captions.Add("STREET", seCaptions.sStreet);
          Properties.Captions.Add("DISTRICT", seCaptions.sDistrict);
          Properties.Captions.Add("ZIPCODE", seCaptions.sZipCode);
         Properties.Captions.Add("REMARKS", seCaptions.sRemarks);
        Properties.Captions.Add("BIC", seCaptions.sBic);
        Properties.Captions.Add("CNTID", seCaptions.sContactID);
        }
        public override void Init()
        {
            base.Init();
            // Set after base.Init so that this value overrides whatever the base setup chose.
            Properties.AutoSize = false;
        }
    }
}
