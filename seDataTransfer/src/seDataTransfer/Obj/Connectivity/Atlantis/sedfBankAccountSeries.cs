/*
 * Describes the bank account document series for migration from an Atlantis source. Init sets the
 * name, provider and mapping rules, SetColumnCaptions gives the grid headers, and GetStatement
 * supplies the SQL that picks the series. The SQL keeps series of domain type 7 only when at least
 * one trade uses the series and that trade is for @CompanyId, of domain type 3, from source 11 or
 * 12, approved, not cancelled, not cancelling another trade, and dated between @dateFrom and
 * @dateTo inclusive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Poseidon.Base.Framework;
using Poseidon.Base.Framework.BaseObjects;

using Hercules.Base.Localization;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfBankAccountSeries")]
    public class sedfBankAccountSeries : sedfDocSeriesBase
    {

        #region METHODS

        /// <summary>
        /// base.Init runs first, so the values set below replace whatever it left in Properties.
        /// </summary>
        public override void Init()
        {
            base.Init();

            Properties.Name = "BankAccountSeries";
            Properties.Description = seResources.sBankAccountSeries;
            Properties.InitProvider("Hercules;heDocSeries;BankAccountMoves");
            // Pairs the statement's description column HEDESCR with HENAME rather than pairing
            // codes.
            Properties.EntityMapping = new Tuple<string, string>("HEDESCR", "HENAME");
            Properties.StorePylonID = true;
            Properties.ResolveDifferences = sedfResolveDifferences.Manual;
            Properties.MapMode = MappingMode.Force;
        }

        protected override void SetColumnCaptions()
        {
            // Headers and Captions
            Dictionary<string, string> lCaptions = new Dictionary<string, string>();
            lCaptions.Add("CODEID", seCaptions.sCodeID);
            lCaptions.Add("HECODE", seCaptions.sCode);
            lCaptions.Add("HEDESCR", seCaptions.sDescription);
            lCaptions.Add("COMPANYBRANCHNAME", seCaptions.sCompBranchName);
            lCaptions.Add("HANDMODEDESCR", seCaptions.sHandMode);
            // A new dictionary replaces any captions set before it, so only these five keys get
            // headers and the tnacode column gets none.
            Properties.Captions = lCaptions;
        }


        protected override string GetStatement()
        {
            // handmodedescr is 'Χειρόγραφη' only when handmode is 1 and AUTONUMBERING and
            // TRADEGENERATE are not both 1. For example, handmode 1 with AUTONUMBERING 1 and
            // TRADEGENERATE 0 gives 'Χειρόγραφη', and with both at 1 it gives ''. tnacode takes
            // the customer doc type's code and falls back to the supplier one, and a series with
            // no branch shows 'ανευ'.
            return @"SELECT 
                 dos.codeid
                ,dos.code hecode
                ,dos.descr hedescr
                ,coalesce(branch.[name],'ανευ') CompanyBranchName
                ,case dos.handmode when 1 then case when (dos.AUTONUMBERING = 1 and dos.tradegenerate = 1) then '' else  'Χειρόγραφη' end else '' end handmodedescr
                ,coalesce(fdt.tnacode,fds.tnacode ) tnacode
                FROM docseries dos 
                left join fincustdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                left join finsupdoctype fds on fds.codeid =dos.doctypeid and fds.comid = dos.comid 
                left join branch on branch.codeid = dos.braid and branch.comid = dos.comid
                where domaintype  = 7 and 
                exists(
                select dsrid 
                from fintrade f
                where 
                ( f.[source] = 11 or f.[source]=12 )  and f.domaintype=3
                and 
                f.comid=@CompanyId and 
                dos.codeid = f.dsrid and 
                f.ISCANCELLED = 0 and
                f.APPROVED = 1 and
                f.FTRIDCANCELLING is null and
                (f.ftrdate >= @dateFrom and f.ftrdate <= @dateTo )
                )";
        }
        #endregion

        #region CONSTRUCTORS

        public sedfBankAccountSeries()
        {
        }
        #endregion
    }
}
