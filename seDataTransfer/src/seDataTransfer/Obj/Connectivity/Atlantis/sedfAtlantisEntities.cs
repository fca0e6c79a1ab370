/*
 * Reads one company's data from a source database through SQL statements, for migration items that
 * return rows to transfer and for checks run before migration that return rows marking problems.
 * Each class is registered by an attribute and overrides some of Init, GetStatement,
 * SetColumnCaptions and GetCustomErrorCore, so its base class decides when they run. Init sets
 * fields on the shared Properties object, GetStatement returns SQL text taking @CompanyId and, in
 * some classes, a @dateFrom to @dateTo range, and SetColumnCaptions labels the result columns by
 * name. Every check class gives each returned row the same fixed message.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;


namespace seDataTransfer.Obj.Connectivity.Atlantis
{

    /// <summary>
    /// Charge definitions come from two SQL branches joined by union all, lines of documents and
    /// cash expenses, told apart by the first column, 1 or 2. In the first branch the account comes
    /// from ACCOUNT when the company's bookcategory is 0 or 4 and from sxaccount otherwise, because
    /// the two join conditions exclude each other. With no ACCOUNT match, atype is 0 and btype is
    /// 'none'. deductiveexp is 1 when the line's vatvctid points to a groupvalue 1 row of the same
    /// company whose accmask starts with 6.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCharges")]
    public class sedfCharges : seDataTransfer.Obj.Connectivity.Entities.sedfChargesBase
    {
        /// <summary>
        /// Only AutoSize is changed here; the rest of the setup comes from the charges base Init.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Turned off after base.Init so this setting wins over whatever the base class chose.
            this.Properties.AutoSize = false;
        }

        /// <summary>
        /// union all matches the branches by position and takes column names from the first branch,
        /// so both must list the same number of columns in the same order. The second branch's
        /// aliases ChargeKind and deductacc are not the result names; the last column is
        /// dedaccmask. distinct acts on the first branch only. str pads codeid to ten characters,
        /// right-aligned, so ltrim turns codeid 15 into '15'. In the second branch debitmode 2
        /// becomes -1, while 0 and 1 pass through unchanged.
        /// </summary>
        protected override String GetStatement()
        {
            // The first branch keeps only customer (3), supplier (4) and bank (20) documents whose
            // line group is 0 or 2, skips the two special codes 9901 and 9902, and drops any
            // document whose series equals an equivalence series in the matching params table; the
            // CASE yields 0 for those and the filter keeps only 1.
            return @"select distinct
                 1 chargekind
                ,vctr.groupvalue 
                ,0 FinEntriesAllowed 
                ,coalesce(b.code,c.numcode,c.code,ltrim(str(vctr.codeid))) heItemCode
                ,coalesce(b.descr,c.descr,vctr.descr) heItemName
                ,vctr.kepyoupd
                ,coalesce(b.atype,0) atype
                ,case coalesce(b.atype ,0)
                  when 1 then 'Πάγια'
                  when 2 then 'Είδη'
                  when 3 then 'Πελάτες'
                  when 4 then 'Προμηθευτές'
                  when 5 then 'Απαιτήσεις'
                  when 6 then 'Υποχρεώσεις'
                  when 7 then 'Χρηματικά Διαθέσιμα'
                  when 8 then 'Φόροι'
                  when 9 then 'Έξοδα'
                  when 10 then 'Έσοδα'
                  when 11 then 'Αποτελέσματα χρήσεων'
                  when 12 then 'Τάξεως'
                  when 13 then 'Αναλυτική Λογιστική'
                 else 'none'
                end btype
                ,ftr.source
                ,b.balancetransfer
                ,vctid
                ,0 PartInEntityTrans
                ,vctr.subjecttovat
                ,a.vtcid
                ,case when (assosiates.codeid is not null ) then 1 else 0 end deductiveexp
                ,assosiates.accmask dedaccmask
                from comtradelines a
                inner join fintrade ftr on ftr.comid=a.comid and ftr.id = a.ftrid
                inner join varcomtrades vctr on vctr.codeid=a.vctid and vctr.comid=a.comid
                inner join company on company.codeid=a.comid
                left join ACCOUNT b on b.ID = a.accid and (company.bookcategory = 0 or company.bookcategory = 4 )
                left join sxaccount c on c.id = a.accid and ( company.bookcategory <> 0 and  company.bookcategory <> 4 )
                left join custparams on custparams.comid = ftr.comid and ftr.source=3
                left join supparams on supparams.comid=ftr.comid and ftr.source=4
                left join bankaccparams on bankaccparams.comid=ftr.comid and ftr.source=20
                left join bankaccount as bac on ftr.bnaid = bac.id
                left join (
                select 
                va.codeid,va.vatvctid,va.accmask
                from varcomtrades va 
                  where va.comid = @CompanyId and va.groupvalue =1  and va.accmask like '6%'
                ) assosiates on assosiates.codeid = vctr.vatvctid
                where 
                (a.comid=@CompanyId ) and
                (ftr.ftrdate >= @dateFrom and ftrdate <= @dateTo) and
                ( vctr.groupvalue =0 or vctr.groupvalue = 2)  and
                (ftr.source=3 or ftr.source=4 or ftr.source=20 ) and 
                (vctr.codeid <> 9901 and vctr.codeid <> 9902 ) and
                ((case 
                  when((
                  (ftr.source=3 and ftr.dsrid = custparams.equivpldsrid ) or 
                  (ftr.source=3 and ftr.dsrid = custparams.equivmndsrid )) or
                  (ftr.source=4 and ftr.dsrid = supparams.equivpldsrid ) or 
                  (ftr.source=4 and ftr.dsrid = supparams.equivmndsrid ) or
                  (ftr.source=20 and ftr.dsrid = bankaccparams.equivmndsrid ) or 
                  (ftr.source=20 and ftr.dsrid = bankaccparams.equivpldsrid )) then 0 
                  else 1 end   ) = 1 )
                union all
                select
                 2 ChargeKind
                ,0 groupvalue
                ,1 FinEntriesAllowed 
                ,coalesce(accmask,ltrim(str(cae.codeid))) heItemCode
                ,descr heItemName
                ,0 kepyoupd
                ,999 atype
                ,'Cash Expenses' btype
                ,999 source
                ,0 balancetransfer
                ,codeid vctid
                ,case debitmode when 2 then -1 else debitmode end PartInEntityTrans
                ,0 subjecttovat
                ,99 vtcid
                ,0 deductiveexp
                ,null deductacc
                from cashexpense cae
                where comid=@CompanyId";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Adds captions for two columns on top of those set by the base class, so the base
            // call must come first.
            this.Properties.Captions.Add("HEVATCATEGORYID", seCaptions.sVATCategoryId);
            this.Properties.Captions.Add("HEKEPYOEXCEPTION", seCaptions.sKepyoException);
        }

    } ;


    /// <summary>
    /// Lists each distinct combination of up to five surcharges set on the company's items as a
    /// code and a name. It derives from the generic entity base with array properties, so its own
    /// Init sets the name, description, provider and order.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfItemChargesGroups")]
    public class sedfItemChargesGroups : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Every setting follows base.Init, so any value the base gives these properties is
        /// replaced.
        /// </summary>
        public override void Init()
        {
            base.Init();
            this.Properties.Name = "ItemChargesGroups";
            this.Properties.Description = seResources.sItemChargesGroups;
            this.Properties.InitProvider("Hercules;heAddDocChargesGroups;ItemAddDocChargesGroups");
            this.Properties.StorePylonID = true;
            // Execution order among the migration items; changing it changes what has already been
            // transferred when this runs.
            this.Properties.ExecOrder = 141;
            this.Properties.ResolveDifferences = 1;
            this.Properties.MapMode = MappingMode.Force;
        }


        /// <summary>
        /// Only the order of the ids that are set counts, not their slot. An item with only surid2
        /// = 12 gets code '[12]', the same as an item with only surid1 = 12, and distinct merges
        /// their rows when the names also match. The trailing comma goes because ',]' is replaced
        /// by ']', so '[3,12,]' becomes '[3,12]'. The name joins descriptions with no separator, so
        /// 'A' and 'B' give '[AB]'. An id with no spsurcharges row adds nothing to the name. Items
        /// with all five ids null are filtered out, so '[]' never appears.
        /// </summary>
        protected override String GetStatement()
        {
            // The code and name are built by joining up to five surcharge ids and descriptions
            // inside brackets, the ids separated by commas as in sedfItems' surchargegroupcodes;
            // for example surid1 = 3 and surid2 = 12 give "[3,12]".
            return @"select distinct
                 replace('['+case when m1.surid1 is null then '' else cast(coalesce(m1.surid1,'') as varchar(15))+',' end+
                     case when m1.surid2 is null then '' else cast(coalesce(m1.surid2,'') as varchar(15))+',' end+
	                 case when m1.surid3 is null then '' else cast(coalesce(m1.surid3,'') as varchar(15))+',' end+
	                 case when m1.surid4 is null then '' else cast(coalesce(m1.surid4,'') as varchar(15))+',' end+
	                 case when m1.surid5 is null then '' else cast(coalesce(m1.surid5,'') as varchar(15))+',' end+']',',]',']') hecode
                ,'['+coalesce(cha1.descr,'')+coalesce(cha2.descr,'')+coalesce(cha3.descr,'')+coalesce(cha4.descr,'')+coalesce(cha5.descr,'')+']' hename
                from material m1 
                left join spsurcharges cha1 on cha1.codeid=m1.surid1 and cha1.comid =m1.comid and m1.surid1 is not null
                left join spsurcharges cha2 on cha2.codeid=m1.surid2 and cha2.comid =m1.comid and m1.surid2 is not null
                left join spsurcharges cha3 on cha3.codeid=m1.surid3 and cha3.comid =m1.comid and m1.surid3 is not null
                left join spsurcharges cha4 on cha4.codeid=m1.surid4 and cha4.comid =m1.comid and m1.surid4 is not null
                left join spsurcharges cha5 on cha5.codeid=m1.surid5 and cha5.comid =m1.comid and m1.surid5 is not null
                where 
                m1.comid=@CompanyId and
                (
                 m1.surid1 is not null or
                 m1.surid2 is not null or
                 m1.surid3 is not null or
                 m1.surid4 is not null or
                 m1.surid5 is not null 
                )";
        }

        protected override void SetColumnCaptions()
        {
            // Replaces the caption dictionary completely rather than adding to it, so only code
            // and name have captions.
            Dictionary<String, String> dlg = new Dictionary<String, String>();
            dlg.Add("HECODE", seCaptions.sCode);
            dlg.Add("HENAME", seCaptions.sName);
            this.Properties.Captions = dlg;
        }
    } ;


    /// <summary>
    /// Lists the company's lots together with their item. Only GetStatement and SetColumnCaptions
    /// are overridden, so Init comes unchanged from the lots base class.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfLotNumbers")]
    public class sedfLotNumbers : seDataTransfer.Obj.Connectivity.Entities.sedfLotNumbersBase
    {

        /// <summary>
        /// The inner join drops any lot whose item is missing or has a different comid. Columns
        /// without an alias, such as boundqty1 or purchable, keep their source names. For saleable,
        /// 0 gives heblocksales 1 and null gives 0.
        /// </summary>
        protected override String GetStatement()
        {
            // HEBLOCKSALES inverts saleable: a null saleable counts as 1 and gives 0, while any
            // value other than 1 gives 1.
            return @"select 
                 lot.id helotid
                ,lot.code hecode
                ,lot.iteid heitemid
                ,mat.code heitemcode
                ,mat.[description] heitemname
                ,lot.inputdate hereceivedate
                ,lot.[expiredate] heexpirationdate
                ,lot.boundqty1
                ,lot.boundqty2
                ,lot.remarks HECOMMENT
                ,lot.accsalmask
                ,lot.accpurmask
                ,lot.purchable
                ,lot.consumable
                ,case coalesce(lot.saleable,1) when 1 then 0 else 1 end heblocksales
                from [partition] lot
                inner join material mat on lot.iteid = mat.id and lot.comid=mat.comid
                where lot.comid = @CompanyId";
        }


        protected override void SetColumnCaptions()
        {
            // Adds to the captions already present; adding a key that is already in the dictionary
            // throws an ArgumentException.
            this.Properties.Captions.Add("HELOTID", seCaptions.sID);
            this.Properties.Captions.Add("HECODE", seCaptions.sCode);
            this.Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            this.Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            this.Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
            this.Properties.Captions.Add("HERECEIVEDATE", seCaptions.sInputDate);
            this.Properties.Captions.Add("HEEXPIRATIONDATE", seCaptions.sExpirationdate);
            // The keys for columns without an HE alias are their source names in upper case.
            this.Properties.Captions.Add("BOUNDQTY1", seCaptions.sBoundQuantity1);
            this.Properties.Captions.Add("BOUNDQTY2", seCaptions.sBoundQuantity2);
            this.Properties.Captions.Add("HECOMMENT", seCaptions.sComment);
            this.Properties.Captions.Add("ACCSALMASK", seCaptions.sSalesaccprefix);
            this.Properties.Captions.Add("ACCPURMASK", seCaptions.sPurchAccprefix);
            this.Properties.Captions.Add("PURCHABLE", seCaptions.sPurchable);
            this.Properties.Captions.Add("CONSUMABLE", seCaptions.sConsumable);
            this.Properties.Captions.Add("HEBLOCKSALES", seCaptions.sBlockSales);
        }
    } ;


    /// <summary>
    /// This check returns the company's items with MTRMODE 3 and reports them with the sChkMtrmode3
    /// message. The other item checks and the warehouse check below follow the same shape and
    /// differ only in statement, message and ExecOrder.
    /// </summary>
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Atlantis, "sedfMtrmode3Check")]
    public class sedfMtrmode3Check : sedfEntityBase<sedfPrecheckProperties>
    {


        public override void Init()
        {
            base.Init();
            // Critical: any row returned by this check is reported as an error at that level.
            this.Properties.ErrorKind = poActionLoggerItemKind.Critical;
            this.Properties.EntityErrorMessage = seResources.sChkMtrmode3;
            this.Properties.Description= "Items";
            // The six checks here take ExecOrder 1 to 6, and this one has the lowest.
            this.Properties.ExecOrder = 1;
            // Name and Description are both 'Items', as in the other four item checks, so only
            // ExecOrder and the message tell these checks apart.
            this.Properties.Name = "Items";

        }


        protected override String GetStatement()
        {
            // Lists every item with MTRMODE 3; each returned row is one item that the check flags.
            return
            @"SELECT 
                 CODE HECODE,DESCRIPTION HENAME
                FROM MATERIAL MAT WHERE MAT.COMID=@COMPANYID AND MTRMODE=3";
        }

        protected override string GetCustomErrorCore(DataRow row)
        {
            // Every flagged row shows the same message, whatever the row contents.
            return Properties.EntityErrorMessage;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // The dictionary built here replaces the one the base call set up, so the base
            // captions are discarded.
            Dictionary<string, string> dlg = new Dictionary<string, string>();
            dlg.Add("hecode", seCaptions.sCode);
            dlg.Add("hename", seCaptions.sName);
            Properties.Captions = dlg;
        }
    } ;


    /// <summary>
    /// Same as the MTRMODE 3 check except for MTRMODE 5, the sChkMtrmode5 message and ExecOrder 2.
    /// </summary>
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Atlantis, "sedfMtrmode5Check")]
    public class sedfMtrmode5Check : sedfEntityBase<sedfPrecheckProperties>
    {


        public override void Init()
        {
            base.Init();
            this.Properties.ErrorKind = poActionLoggerItemKind.Critical;
            this.Properties.EntityErrorMessage = seResources.sChkMtrmode5;
            this.Properties.Description= "Items";
            this.Properties.ExecOrder = 2;
            this.Properties.Name = "Items";

        }


        protected override String GetStatement()
        {
            // Same check as the MTRMODE 3 one, for MTRMODE 5.
            return
           @"SELECT 
                 CODE HECODE,DESCRIPTION HENAME 
                FROM MATERIAL MAT WHERE MAT.COMID=@COMPANYID AND MTRMODE=5";
        }

        protected override string GetCustomErrorCore(DataRow row)
        {
            return Properties.EntityErrorMessage;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Dictionary<string, string> dlg = new Dictionary<string, string>();
            dlg.Add("hecode", seCaptions.sCode);
            dlg.Add("hename", seCaptions.sName);
            Properties.Captions = dlg;
        }
    } ;

    /// <summary>
    /// Same check for MTRMODE 6, with the sChkMtrmode6 message and ExecOrder 3.
    /// </summary>
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Atlantis, "sedfMtrmode6Check")]
    public class sedfMtrmode6Check : sedfEntityBase<sedfPrecheckProperties>
    {

        public override void Init()
        {
            base.Init();
            this.Properties.ErrorKind = poActionLoggerItemKind.Critical;
            this.Properties.EntityErrorMessage = seResources.sChkMtrmode6;
            this.Properties.Description= "Items";
            this.Properties.ExecOrder = 3;
            this.Properties.Name = "Items";
        }


        protected override String GetStatement()
        {
            // Same check as the MTRMODE 3 one, for MTRMODE 6.
            return
            @"SELECT 
                 CODE HECODE,DESCRIPTION HENAME 
                FROM MATERIAL MAT WHERE MAT.COMID=@COMPANYID AND MTRMODE=6";
        }

        protected override string GetCustomErrorCore(DataRow row)
        {
            return Properties.EntityErrorMessage;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Dictionary<string, string> dlg = new Dictionary<string, string>();
            dlg.Add("hecode", seCaptions.sCode);
            dlg.Add("hename", seCaptions.sName);
            Properties.Captions = dlg;
        }
    } ;

    /// <summary>
    /// Same check for MTRMODE 7, with the sChkMtrmode7 message and ExecOrder 4, the last of the
    /// MTRMODE checks.
    /// </summary>
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Atlantis, "sedfMtrmode7Check")]
    public class sedfMtrmode7Check : sedfEntityBase<sedfPrecheckProperties>
    {

        public override void Init()
        {
            base.Init();
            this.Properties.ErrorKind = poActionLoggerItemKind.Critical;
            this.Properties.EntityErrorMessage = seResources.sChkMtrmode7;
            this.Properties.Description= "Items";
            this.Properties.ExecOrder = 4;
            this.Properties.Name = "Items";
        }


        protected override String GetStatement()
        {
            // Same check as the MTRMODE 3 one, for MTRMODE 7.
            return
           @"SELECT 
                 CODE HECODE,DESCRIPTION HENAME 
                FROM MATERIAL MAT WHERE MAT.COMID=@COMPANYID AND MTRMODE=7";
        }

        protected override string GetCustomErrorCore(DataRow row)
        {
            return Properties.EntityErrorMessage;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Dictionary<string, string> dlg = new Dictionary<string, string>();
            dlg.Add("hecode", seCaptions.sCode);
            dlg.Add("hename", seCaptions.sName);
            Properties.Captions = dlg;
        }
    } ;


    /// <summary>
    /// Item check with ExecOrder 5 that compares each item's MU1 and MU2 and reports matches with
    /// the sChkMM message.
    /// </summary>
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Atlantis, "sedfMMCheck")]
    public class sedfMMCheck : sedfEntityBase<sedfPrecheckProperties>
    {

        public override void Init()
        {
            base.Init();
            this.Properties.ErrorKind = poActionLoggerItemKind.Critical;
            this.Properties.EntityErrorMessage = seResources.sChkMM;
            this.Properties.Description = "Items";
            this.Properties.ExecOrder = 5;
            this.Properties.Name = "Items";
        }


        protected override String GetStatement()
        {
            // Flags every item whose MU1 equals MU2; a row where either is null is not flagged,
            // because a comparison with null is never true.
            return
           @"SELECT 
                 CODE HECODE,DESCRIPTION HENAME 
                FROM MATERIAL MAT WHERE MAT.COMID=@COMPANYID AND MAT.MU1 = MAT.MU2";
        }

        protected override string GetCustomErrorCore(DataRow row)
        {
            return Properties.EntityErrorMessage;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Dictionary<string, string> dlg = new Dictionary<string, string>();
            dlg.Add("hecode", seCaptions.sCode);
            dlg.Add("hename", seCaptions.sName);
            Properties.Captions = dlg;
        }
    } ;
    

    /// <summary>
    /// Warehouse check with ExecOrder 6, the highest here. Unlike the item checks, it returns
    /// counts of documents grouped by fiscal year and source rather than single records.
    /// </summary>
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Atlantis, "sedfWarehouseDocumentsCheck")]
    public class sedfWarehouseDocumentsCheck : sedfEntityBase<sedfPrecheckProperties>
    {

        public override void Init()
        {
            base.Init();
            this.Properties.ErrorKind = poActionLoggerItemKind.Critical;
            this.Properties.EntityErrorMessage = seResources.sChkWarehouses;
            this.Properties.Description = "Warehouses";
            this.Properties.ExecOrder = 6;
            this.Properties.Name = "Warehouses";
        }


        protected override String GetStatement()
        {
            // Counts, per fiscal year and source, the documents in the date range that have a
            // header or a line where STOID equals SECSTOID; sources other than 5, 6 and 7 get a
            // null domain.
            return 
            @"SELECT 
                 FTR.FYEID HEFISCALYEAR
                ,CASE FTR.[SOURCE]
                 WHEN 5 THEN 'Πωλήσεις'
                 WHEN 6 THEN 'Αγορές'
                 WHEN 7 THEN 'Αποθήκη'
                 END HEDOMAIN,
                COUNT(FTR.TRADECODE) COUNTNUM
                FROM FINTRADE FTR
                WHERE 
                FTR.COMID=@COMPANYID AND
                FTR.FTRDATE >= @DATEFROM  AND 
                FTR.FTRDATE <= @DATETO AND
                ( EXISTS (SELECT FTRID FROM STORETRADE 
                  WHERE STOID=SECSTOID AND STORETRADE.FTRID = FTR.ID ) OR
                 EXISTS (SELECT FTRID FROM STORETRADELINES 
                 WHERE STOID=SECSTOID AND STORETRADELINES.FTRID=FTR.ID ) )
                 GROUP BY FTR.FYEID, FTR.[SOURCE]";
        }

        /// <summary>
        /// Each returned row is one fiscal year and source group. A year with 40 matching sales
        /// documents therefore gives one row and one message, not 40. Two sources other than 5, 6
        /// and 7 in the same year give two rows, both with a null HEDOMAIN. COUNT(FTR.TRADECODE)
        /// skips documents whose TRADECODE is null.
        /// </summary>
        protected override string GetCustomErrorCore(DataRow row)
        {
            return Properties.EntityErrorMessage;
        }

        /// <summary>
        /// COUNTNUM gets no caption here, because the replacing dictionary holds only the year and
        /// domain keys.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Dictionary<string, string> dlg = new Dictionary<string, string>();
            dlg.Add("HEFISCALYEAR", seCaptions.sFiscalYearId);
            dlg.Add("HEDOMAIN", seCaptions.sDomain);
            Properties.Captions = dlg;
        }
    } ;

    /// <summary>
    /// Builds supplier opening balances. The inner query groups by trn.addid as stored but shows
    /// coalesce(addid,0), so movements with a null address and movements with address 0 form two
    /// rows that both show supplier branch 0. Only GetStatement and SetColumnCaptions are
    /// overridden; Init comes from the supplier stock-taking base.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSuppStockTaking")]
    public class sedfSuppStockTaking : seDataTransfer.Obj.Connectivity.Entities.sedfSuppStockTakingBase
    {

        /// <summary>
        /// Window functions run after the where clause, so rnk counts only fiscal years that pass
        /// it. Years beginning on days A &lt; B get 1 and 2, and all rows of one year share its
        /// rank. begindate and enddate are the year's bounds moved back one year, while hedatetrans
        /// keeps the real begin date. A year with no earlier movements gives outer apply one
        /// all-null row, which the hesupplierid is not null test removes. A movement of 100 with
        /// creditupd 1 and debitupd 0 adds 100 to hecredit and 0 to hedebit.
        /// </summary>
        protected override String GetStatement()
        {
            // For each fiscal year starting inside the date range, sums supplier movements dated
            // before its begin date per supplier, supplier address and company branch; a missing
            // address becomes 0 and falls back to the head-office name.
            return
            @"select 
                 fy.codeid fiscyearid
                ,dense_rank() over (order by begindate ) rnk
                ,convert(date,begindate) hedatetrans
                ,dateadd(year,-1,convert(date,fy.begindate)) begindate
                ,dateadd(year,-1,convert(date,fy.enddate)) enddate
                ,supltrans.hesupplierid
                ,supltrans.hesuppliercode
                ,supltrans.hesuppliername
                ,supltrans.hesupplierbranchid
                ,coalesce(suppaddress.descr,'Έδρα') hesupplierbranchname
                ,supltrans.hedebit 
                ,supltrans.hecredit
                ,supltrans.braid heCompanybranchid
                ,coalesce(branch.[name],'Έδρα')  heCompanyBranchName
                from fiscyear fy 
                outer apply
                (
                select 
                 sup.id hesupplierid
                ,sup.code hesuppliercode
                ,sup.[name] hesuppliername
                ,trn.braid 
                ,coalesce(trn.addid,0) hesupplierbranchid
                ,trn.comid
                ,sum(trn.ltrnvalue * trn.creditupd ) as hecredit
                ,sum(trn.ltrnvalue * trn.debitupd ) as hedebit
                  from suppliertrans trn
                  inner join supplier sup on trn.perid=sup.id
                  where trn.trndate < fy.begindate and trn.comid=fy.comid
                  group by 
                  trn.comid,trn.braid,sup.id ,sup.code,sup.[name],trn.addid
                ) supltrans
                left join suppaddress on suppaddress.id = supltrans.hesupplierbranchid
                left join branch on branch.codeid = supltrans.braid and branch.comid = supltrans.comid
                where 
                fy.comid=@CompanyId and 
                hesupplierid is not null AND 
                (convert(date,begindate) >= @dateFrom AND convert(date,begindate) <= @dateTo ) and
                (hecredit <> 0 or hedebit <> 0 )";
        }

        /// <summary>
        /// Adds captions for the rank, the shifted dates and the branch columns on top of the base
        /// set, which has to exist first.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("RNK", seCaptions.sRank);
            Properties.Captions.Add("BEGINDATE", seCaptions.sBeginDate);
            Properties.Captions.Add("ENDDATE", seCaptions.sEndDate);
            Properties.Captions.Add("HESUPPLIERBRANCHNAME", seCaptions.sSplrBranch);
            Properties.Captions.Add("HECOMPANYBRANCHID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECOMPANYBRANCHNAME", seCaptions.sCompBranchName);
        }

    }



    /// <summary>
    /// Customer opening balances, built the same way as the supplier ones. The customer id comes
    /// from trn.perid, which the inner join makes equal to cus.id.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCustStockTaking")]
    public class sedfCustStockTaking : seDataTransfer.Obj.Connectivity.Entities.sedfCustStockTakingBase
    {

        protected override String GetStatement()
        {
            // Same structure as the supplier opening balances, applied to customer movements; here
            // the group by uses coalesce(addid,0), so a null address and address 0 fall into one
            // group.
            return
            @"select 
                 fy.codeid fiscyearid
                ,dense_rank() over (order by begindate ) rnk
                ,convert(date,begindate) hedatetrans
                ,dateadd(year,-1,convert(date,fy.begindate)) begindate
                ,dateadd(year,-1,convert(date,fy.enddate)) enddate
                ,custrans.hecustomerid
                ,custrans.hecustomercode
                ,custrans.hecustomername
                ,custrans.hecustomerbranchid
                ,coalesce(custaddress.descr,'Έδρα') heCustomerBranchName
                ,custrans.hedebit
                ,custrans.hecredit
                ,custrans.braid heCompanybranchid
                ,coalesce(branch.[name],'Έδρα')  heCompanyBranchName
                from fiscyear fy 
                outer apply
                (
                select 
                 trn.perid hecustomerid
                ,cus.code hecustomercode
                ,cus.[name] hecustomername
                ,trn.braid 
                ,coalesce(trn.addid,0) hecustomerbranchid
                ,trn.comid
                ,sum(trn.ltrnvalue * trn.debitupd ) as hedebit
                ,sum(trn.ltrnvalue * trn.creditupd) as hecredit
                  from customertrans trn
                  inner join customer cus on trn.perid=cus.id
                  where trn.trndate < fy.begindate and trn.comid=fy.comid
                  group by 
                  trn.comid,trn.braid ,trn.perid , cus.code,cus.[name]  ,coalesce(trn.addid,0)
                ) custrans
                left join custaddress on custaddress.id = custrans.hecustomerbranchid
                left join branch on branch.codeid = custrans.braid and branch.comid = custrans.comid
                where fy.comid=@CompanyId and hecustomerid is not null AND 
                convert(date,begindate) >= @dateFrom  AND convert(date,begindate) <= @dateTo and
                (hecredit <> 0 or hedebit <> 0 )";
        }

        /// <summary>
        /// Unlike the supplier version, this also adds a caption for HECUSTOMERNAME.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("RNK", seCaptions.sRank);
            Properties.Captions.Add("BEGINDATE", seCaptions.sBeginDate);
            Properties.Captions.Add("ENDDATE", seCaptions.sEndDate);
            Properties.Captions.Add("HECUSTOMERNAME", seCaptions.sCustomerName);
            Properties.Captions.Add("HECUSTOMERBRANCHNAME", seCaptions.sCstmBranch);
            Properties.Captions.Add("HECOMPANYBRANCHID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECOMPANYBRANCHNAME", seCaptions.sCompBranchName);
        }
    }
}
