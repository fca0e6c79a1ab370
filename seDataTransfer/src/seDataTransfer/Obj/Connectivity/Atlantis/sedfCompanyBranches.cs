/*
 * Supplies the Atlantis-side source query for the branches of one company together with their
 * country. It adds two column captions and turns automatic sizing off. After the base mapping, it
 * sets each data object's Code from the source code id.
 */
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.INF.DataObjects.Companies;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCompanyBranches")]
    public class sedfCompanyBranches : sedfCompanyBranchesBase
    {
        protected override string GetStatement()
        {
            // The left join keeps a branch whose CNTID has no matching COUNTRY row; its three
            // country columns then come back null. Only branches whose COMID equals the @CompanyId
            // parameter are returned.
            var comp = @"SELECT 
                BRANCH.CODEID HECODE
                ,BRANCH.[NAME] HENAME
                ,BRANCH.SHORTCUT
                ,BRANCH.DOYID
                ,BRANCH.STREET [HESTREET]
                ,BRANCH.ZIPCODE
                ,BRANCH.CITY [HECITY]
                ,BRANCH.PHONE1
                ,BRANCH.PHONE2
                ,BRANCH.CNTID
                ,BRANCH.VATSTATUS HEVATSTATUS
                ,branch.headquarters hePrimary
                ,COUNTRY.CODEID COUNTRYCODEID
                ,COUNTRY.CODE COUNTRYCODE
                ,COUNTRY.[DESCR] COUNTRYNAME
                FROM BRANCH 
                LEFT JOIN COUNTRY ON COUNTRY.CODEID=BRANCH.CNTID
                WHERE COMID=@CompanyId";
            return comp;
        }

        public override void Init()
        {
            base.Init();
            Properties.AutoSize = false;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("SHORTCUT", seCaptions.sDescription);
            Properties.Captions.Add("COUNTRYCODEID", seCaptions.sCodeID);

        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Runs after the base mapping, so this Code assignment replaces anything the base put
            // there.
            base.MappingProperties(dtobejct, row);
            (dtobejct as heCompanyBranchesDataObject).Code = poSys.ConvertToStringOrNull(row["HECODE"]);
        }
    }
}
