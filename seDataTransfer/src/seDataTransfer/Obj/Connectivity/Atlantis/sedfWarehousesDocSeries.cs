/*
 * Describes warehouse document series read from an Atlantis source. Init sets the name, provider
 * and mapping rules, SetColumnCaptions builds the grid headers, and GetStatement returns the SQL
 * that picks the series for @CompanyId. Unlike the bank account series, this statement tests the
 * date range against the trade's approval date, not its trade date. Like the other series, it
 * marks a series as manual in handmodedescr when handmode is 1, unless AUTONUMBERING and
 * TRADEGENERATE are both 1.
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
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfWarehousesDocSeries")]
    public class sedfWarehousesDocSeries : sedfDocSeriesBase
    {

        #region METHODS

        public override void Init()
        {
            // base.Init runs first, so the properties set below take precedence over its defaults.
            base.Init();

            Properties.Name = "WarehousesDocSeries";
            Properties.Description = seResources.sWarehousesDocSeries;
            Properties.InitProvider("Hercules;heDocSeries;Item");
            Properties.StorePylonID = true;
            // Maps the code column HECODE to itself, whereas the bank account series pairs HEDESCR
            // with HENAME.
            Properties.EntityMapping = new Tuple<string, string>("HECODE", "HECODE");
            Properties.ResolveDifferences = sedfResolveDifferences.Manual;
            Properties.MapMode = MappingMode.Force;
        }

        protected override void SetColumnCaptions()
        {
            // Headers and Captions
            Dictionary<string, string> lCaptions = new Dictionary<string, string>();
            lCaptions.Add("CODEID", seCaptions.sCodeID);
            lCaptions.Add("HECODE", seCaptions.sCode);
            lCaptions.Add("HEDESCR", seCaptions.sName);
            lCaptions.Add("DOCTYPEID", seCaptions.sDocSeriesType);
            lCaptions.Add("DESCR", seCaptions.sDescription);
            lCaptions.Add("HANDMODEDESCR", seCaptions.sHandMode);
            // A new dictionary replaces any captions set before it, so only these six keys have
            // headers.
            Properties.Captions = lCaptions;
        }


        /// <summary>
        /// Inside the exists subquery, the unqualified dsrid and comid bind to fintrade's own
        /// columns, because SQL resolves a name against the innermost table first. This ties each
        /// trade to the outer series and company. tnadescr has no else branch, so any code outside
        /// the eight listed gives null; for example, 305 gives 'Δελτίο Ανάλωσης' and 302 gives
        /// null. The date bounds are inclusive at both ends.
        /// </summary>
        protected override string GetStatement()
        {
            // Warehouse series of domain type 9 are kept only if a trade with source 7 approved in
            // the range (the trades sedfWarehouseTransactions reads) is not cancelled and not
            // cancelling another trade. The doc type join is a left join, so a series whose type is
            // missing still appears with an empty type description.
            return @"select 
                 dos.CODEID
                ,dos.code HECODE
                ,dos.descr HEDESCR
                ,case dos.handmode when 1 then case when (dos.AUTONUMBERING = 1 and dos.TRADEGENERATE = 1) then '' else  'Χειρόγραφη' end else '' end handmodedescr
                ,case tnacode 
                 when 300 then 'Δελτίο Εσωτερικής Διακίνησης'
                 when 301 then 'Πιστωτικό Δελτίου Εσωτερικής Διακίνησης'
                 when 303 then 'Γενική Εισαγωγή'
                 when 304 then 'Δελτίο Παραγωγής'
                 when 305 then 'Δελτίο Ανάλωσης'
                 when 306 then 'Γενική Εξαγωγή'
                 when 309 then 'Παραγωγή'
                 when 312 then 'Ανάλωση'
                end tnadescr
                from docseries dos
                left join finstoredoctype dt on dt.codeID = dos.DOCTYPEID and dt.comid=dos.comid 
                left join branch on branch.codeid = dos.braid and branch.comid = dos.comid
                where 
                domaintype = 9 and 
                dos.comid=@CompanyId and
                exists (
                select dsrid 
                from fintrade ftr
                where ftr.[source] = 7 and 
                dsrid = dos.codeid and 
                comid=dos.comid and 
                (ftr.approvaldate >= @dateFrom and 
                 ftr.approvaldate <= @dateTo and 
                 ftr.approved = 1 and 
                 ftr.iscancelled = 0 and 
                 ftr. ftridcancelling is null  
                ) )";
        }
        #endregion

        #region CONSTRUCTORS

        public sedfWarehousesDocSeries()
        {
        }
        #endregion
    }
}
