/*
 * Supplies the SQL that reads suppliers with their addresses from the source database, renaming
 * columns to HE-prefixed target names. The attribute registers the class under the Business system
 * type. The statement has the same shape as the customer query, with the supplier table FS_Splr in
 * place of the customer table. It returns no salesman, price list or supplier-link columns.
 */
using Db = Poseidon.Libs.Db;
using Poseidon.Libs.Config;

using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// The registered name becomes "Business.sedfSuppliers", built from the system type, a dot and
    /// the name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfSuppliers")]
    public class sedfSuppliers : sedfSuppliersBase
    {
        /// <summary>
        /// A supplier is returned only if it has a primary address (ADDTP = 0), because that join
        /// is inner. The final address join matches on supplier only, so each address appears once
        /// per distinct currency the supplier uses. string.Format gets no arguments, so any brace
        /// added to the text must be written doubled.
        /// </summary>
        protected override string GetStatement()
        {
            // With two or more currencies, HECODE and HENAME carry " / " plus the currency short
            // code or description. With one currency they are the plain party values.
            // HEKEPYOSTATUS gives 2 for legal class 16, 3 for 64, and 1 otherwise. Unlike the
            // customer query, warnmessage is joined through each row's own address, not the
            // primary one. The discount still comes from the primary address. The tax office falls
            // back to the party's value when the address has none.
            return string.Format(@"select 
                  c.IDSplr HESUPPLIERID
                , adds.IDCoin HECURRENCYID
                , a.IDADDS HESUPPLIERBRANCHID
                , p.AFM HETIN,
                case when addsCnt.cnt > 1 then p.cd + ' / ' + cn.ShCut else p.cd end HECODE,
                case when addsCnt.cnt > 1 then p.Dscr + ' / ' + cn.Dscr else p.Dscr end HENAME
                ,p.Titl_1 HEDISTINCTIVETITLE, p.IDOccupation HEPROFID, isnull(cadds.Discount, 0) HEDISCOUNT, p.CMNT HECOMMENTS
                , c.IDCat HETRACCAT01NAME, c.IDSplrGrp HETREECATID01,
                case c.Kind when 0 then 0 else 1 end HEACTIVE,
                case bcls.LglCls when 0 then 1 when 16 then 2 when 32 then 1 when 64 then 3 else 1 end HEKEPYOSTATUS, 0 HEOPENITEM
                , p.CustomDate1 HEUSERDEFDATE01, p.CustomDate2 HEUSERDEFDATE02, p.CustomDecimal1 HEUSERDEFNUM01
                , p.CustomDecimal2 HEUSERDEFNUM02, p.CustomInt1 HEUSERDEFNUM03, p.CustomInt2 HEUSERDEFNUM04
                , p.CustomDscr1 HEUSERDEFTEXT01, p.CustomDscr2 HEUSERDEFTEXT02, p.CustomDscr3 HEUSERDEFTEXT03
                , p.CustomDscr4 HEUSERDEFTEXT04, p.CustomDscr5 HEUSERDEFTEXT05,
                a.cd HESUPPLIERBRANCHCODE, a.dscr HESUPPLIERBRANCHNAME, 1 HESUPPLIERBRANCHACTIVE, a.CdLedg HESUPPLIERBRANCHACCPREFIX01,
                a.CustomDscr1 HESUPPLIERBRANCHUSERDEFTEXT01, a.CustomDscr2 HESUPPLIERBRANCHUSERDEFTEXT02, a.CustomDscr3 HESUPPLIERBRANCHUSERDEFTEXT03, a.CustomDscr4 HESUPPLIERBRANCHUSERDEFTEXT04, a.CustomDscr5 HESUPPLIERBRANCHUSERDEFTEXT05,
                a.CustomDate1 HESUPPLIERBRANCHUSERDEFDATE01, a.CustomDate2 HESUPPLIERBRANCHUSERDEFDATE02,
                a.CustomDecimal1 HESUPPLIERBRANCHUSERDEFNUM01, a.CustomDecimal2 HESUPPLIERBRANCHUSERDEFNUM02, a.CustomInt1 HESUPPLIERBRANCHUSERDEFNUM03, a.CustomInt2 HESUPPLIERBRANCHUSERDEFNUM04,
                a.IDTZon HEVATSTATUSID, a.IDExm HENOFPAID, a.IDShpMnTw HEDELIVID, p.IDPWay HEPAYMODEID,
                a.IDFree1 HESUPPLIERBRANCHUSERDEFARRAY01ID, a.IDFree2 HESUPPLIERBRANCHUSERDEFARRAY02ID, a.IDFree3 HESUPPLIERBRANCHUSERDEFARRAY03ID, a.IDFree4 HESUPPLIERBRANCHUSERDEFARRAY04ID,
                case a.ADDTP when 0 then 1 else 0 end HESUPPLIERBRANCHPRIMARY, a.Strt HESTREET, a.StrtN HESTREETNUMBER, a.ZIP HEPOSTALCODE, a.IDCNTR HECOUNTRYID, a.IDCITY HECITIESID,
                2 HEPHONETYPE1, a.PHONE1 HEPHONE1, 2 HEPHONETYPE2, a.PHONE2 HEPHONE2, 4 HEPHONETYPE3, a.FAX HEPHONE3, a.EMail HEEMAIL, a.WebSite HEWEBSITE, ct.DSCR HECITY, a.IDArea HEDISTRICTSID, isnull(a.IDDOY, p.IDDOY) HEDOYID,
                vgadds.Dipethe HEOILREGNUMBER, vgadds.DeiCode HEDEHPAYMENTNUMBER
                ,APA_Message.Dscr warnmessage
                from AP_Party p
                join FS_Splr c on p.IDParty = c.IDSplr
                join (
	                select a.IDParty, a.IDCoin
	                from APA_ADDS a
	                group by a.IDParty, a.IDCoin
                ) adds on c.IDSplr = adds.IDParty
                join F_Coin cn on adds.IDCoin = cn.IDCoin
                join APA_ADDS cadds on c.IDSplr = cadds.IDParty and cadds.ADDTP = 0
                left join AP_BCls bcls on p.IDBCls = bcls.IDBCls
                join (
	                select count(t1.IDParty) cnt, t1.IDParty
	                from (
		                select a.IDParty, a.IDCoin
		                from APA_ADDS a
		                group by a.IDParty, a.IDCoin
	                ) t1
	                group by t1.IDParty
                ) addsCnt on c.IDSplr = addsCnt.IDParty
                join APA_ADDS a on c.IDSplr = a.IDParty --and cn.IDCoin = a.IDCoin
                left join APA_City ct on a.IDCITY = ct.IDCity
                left join VG_Adds vgadds on a.IDParty = vgadds.IDCstmr and a.IDADDS = vgadds.IDADDS
                left join APA_Message  on APA_Message.IDMessage =a.idmessage");
        }
    }
}
