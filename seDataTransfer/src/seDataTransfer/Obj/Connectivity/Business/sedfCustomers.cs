/*
 * Supplies the SQL that reads customers with their addresses from the source database and renames
 * each column to the HE-prefixed target name. The attribute registers the class under the Business
 * system type. The GetStatement override returns a fixed query and takes no parameters. Each
 * result row pairs a customer with one of its addresses, and the customer-level values come from
 * the party and customer tables.
 */
using Db = Poseidon.Libs.Db;
using Poseidon.Libs.Config;

using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// The attribute constructor builds the registered name as "Business.sedfCustomers" from the
    /// enum value, a dot and the name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCustomers")]
    public class sedfCustomers : sedfCustomersBase
    {
        /// <summary>
        /// The query inner-joins four things: the party, its customer row, the distinct
        /// party/currency pairs from the address table, and the primary address (ADDTP = 0). A
        /// customer with no primary address therefore returns no rows. addsCnt counts how many
        /// distinct currencies a party's addresses use. The final address join matches on party
        /// only, so every address is joined with every currency pair. string.Format receives no
        /// arguments, so any brace added to the text must be doubled.
        /// </summary>
        protected override string GetStatement()
        {
            // When a party has more than one currency, the currency is appended to code and name,
            // so code C01 becomes "C01 / " plus the currency short code, keeping each currency
            // variant distinct. HEKEPYOSTATUS maps legal class 16 to 2 and 64 to 3. Every other
            // value maps to 1, including 0, 32 and a missing AP_BCls row. HEACTIVE is 0 only for
            // Kind 0. Salesman and tax office fall back to the party's value when the address has
            // none. The discount and the warning message come from the primary address.
            return string.Format(@"select 
                 c.IDCSTMR HECUSTOMERID
                ,adds.IDCoin HECURRENCYID
                ,a.IDADDS HECUSTOMERBRANCHID
                ,p.AFM HETIN
                ,case when addsCnt.cnt > 1 then p.cd + ' / ' + cn.ShCut else p.cd end HECODE
                ,case when addsCnt.cnt > 1 then p.Dscr + ' / ' + cn.Dscr else p.Dscr end HENAME
                ,p.Titl_1 HEDISTINCTIVETITLE, c.IDSplr HESUPPLIERID, p.IDOccupation HEPROFID
                ,isnull(cadds.Discount, 0) HEDISCOUNT, p.CMNT HECOMMENTS, c.IDCat HECATEGORIES01NAME
                ,c.IDCstmrGrp HETREECATID02, p.IDGrp HETREECATID01, case c.Kind when 0 then 0 else 1 end HEACTIVE
                , case bcls.LglCls when 0 then 1 when 16 then 2 when 32 then 1 when 64 then 3 else 1 end HEKEPYOSTATUS
                ,0 HEOPENITEM
                ,p.CustomDate1 HEUSERDEFDATE01
                ,p.CustomDate2 HEUSERDEFDATE02
                ,p.CustomDecimal1 HEUSERDEFNUM01
                ,p.CustomDecimal2 HEUSERDEFNUM02
                ,p.CustomInt1 HEUSERDEFNUM03
                ,p.CustomInt2 HEUSERDEFNUM04
                ,p.CustomDscr1 HEUSERDEFTEXT01
                ,p.CustomDscr2 HEUSERDEFTEXT02
                ,p.CustomDscr3 HEUSERDEFTEXT03
                ,p.CustomDscr4 HEUSERDEFTEXT04
                ,p.CustomDscr5 HEUSERDEFTEXT05
                ,a.cd HECUSTOMERBRANCHCODE
                ,a.dscr HECUSTOMERBRANCHNAME
                ,1 HECUSTOMERBRANCHACTIVE
                ,a.CdLedg HECUSTOMERBRANCHACCPREFIX01
                ,a.CustomDscr1 HECUSTOMERBRANCHUSERDEFTEXT01
                ,a.CustomDscr2 HECUSTOMERBRANCHUSERDEFTEXT02
                ,a.CustomDscr3 HECUSTOMERBRANCHUSERDEFTEXT03
                ,a.CustomDscr4 HECUSTOMERBRANCHUSERDEFTEXT04
                ,a.CustomDscr5 HECUSTOMERBRANCHUSERDEFTEXT05
                ,a.CustomDate1 HECUSTOMERBRANCHUSERDEFDATE01
                ,a.CustomDate2 HECUSTOMERBRANCHUSERDEFDATE02
                ,a.CustomDecimal1 HECUSTOMERBRANCHUSERDEFNUM01
                ,a.CustomDecimal2 HECUSTOMERBRANCHUSERDEFNUM02
                ,a.CustomInt1 HECUSTOMERBRANCHUSERDEFNUM03
                ,a.CustomInt2 HECUSTOMERBRANCHUSERDEFNUM04
                ,a.IDTZon HEVATSTATUSID, a.IDExm HENOFPAID
                ,isnull(a.IDSMan, p.IDSMan) HESALESMANID
                ,a.IDShpMnTw HEDELIVID, p.IDPWay HEPAYMODEID
                ,c.IDList HEPRICELISTID
                ,a.IDFree1 HECUSTOMERBRANCHUSERDEFARRAY01ID
                ,a.IDFree2 HECUSTOMERBRANCHUSERDEFARRAY02ID
                ,a.IDFree3 HECUSTOMERBRANCHUSERDEFARRAY03ID
                ,a.IDFree4 HECUSTOMERBRANCHUSERDEFARRAY04ID
                ,case a.ADDTP when 0 then 1 else 0 end HECUSTOMERBRANCHPRIMARY
                ,a.Strt HESTREET
                ,a.StrtN HESTREETNUMBER
                ,a.ZIP HEPOSTALCODE
                ,a.IDCNTR HECOUNTRYID, a.IDCITY HECITIESID
                ,2 HEPHONETYPE1
                ,a.PHONE1 HEPHONE1
                ,2 HEPHONETYPE2
                ,a.PHONE2 HEPHONE2
                ,4 HEPHONETYPE3
                ,a.FAX HEPHONE3
                ,a.EMail HEEMAIL
                ,a.WebSite HEWEBSITE
                ,ct.DSCR HECITY
                ,a.IDArea HEDISTRICTSID
                , isnull(a.IDDOY, p.IDDOY) HEDOYID,
                vgadds.Dipethe HEOILREGNUMBER
                ,vgadds.DeiCode HEDEHPAYMENTNUMBER
                ,APA_Message.Dscr warnmessage
                from AP_Party p
                join FC_CSTMR c on p.IDParty = c.IDCSTMR
                join (
	                select a.IDParty, a.IDCoin
	                from APA_ADDS a
	                group by a.IDParty, a.IDCoin
                ) adds on c.IDCSTMR = adds.IDParty
                join F_Coin cn on adds.IDCoin = cn.IDCoin
                join APA_ADDS cadds on c.IDCSTMR = cadds.IDParty and cadds.ADDTP = 0
                left join AP_BCls bcls on p.IDBCls = bcls.IDBCls
                join (
	                select count(t1.IDParty) cnt, t1.IDParty
	                from (
		                select a.IDParty, a.IDCoin
		                from APA_ADDS a
		                group by a.IDParty, a.IDCoin
	                ) t1
	                group by t1.IDParty
                ) addsCnt on c.IDCSTMR = addsCnt.IDParty
                join APA_ADDS a on c.IDCSTMR = a.IDParty --and cn.IDCoin = a.IDCoin
                left join APA_City ct on a.IDCITY = ct.IDCity
                left join VG_Adds vgadds on a.IDParty = vgadds.IDCstmr and a.IDADDS = vgadds.IDADDS
                left join APA_Message  on APA_Message.IDMessage = cadds.idmessage");
        }
    }
}
