/*
 * Migration item for supplier receipts that reads 77 columns from PL_SupplierReceipts. Each row
 * carries document header fields, five-slot user-defined fields, and line fields for bank notes,
 * credit cards and value, plus a second HEFENL set of user-defined fields. Init names the item and
 * picks its description after the base Init. GetStatement gives the SELECT, and SetColumnCaptions
 * adds a caption for every selected column after the base method's own entries. The caption block
 * lists the payment and HEFENL columns first and the header columns after, which is a different
 * order from the SELECT.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSupplierReceipts")]
    public class sedfSupplierReceipts : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            // Name keeps the sedf prefix, so it equals the class name and the attribute's third
            // argument. Sibling items such as SupplierBranches drop the prefix.
            Properties.Name = "sedfSupplierReceipts";
            // The resource key is spelled sSupplierReciepts and must be used as written.
            Properties.Description = seResources.sSupplierReciepts;
        }

        protected override string GetStatement()
        {
            // The columns fall into groups. First come 13 header columns from HEMIGRKEY to
            // HECOLLAGNTID. Next are 30 header user-defined columns: five each of text, number,
            // date, array code, array name and bool. Then come HELINENUM and HELINETYPE, then four
            // payment columns, then 25 HEFENL user-defined columns with no bool group. HEUID,
            // HEMARK and HECOBAID close the list.
            return "SELECT \r\n      HEMIGRKEY\r\n      ,HECMBRID\r\n      ,HEDCSRID\r\n      ,HEDOCCODE\r\n      ,HEDOCNUM\r\n      ,HEOFFICIALDATE\r\n      ,HEENTRYDATE\r\n      ,HEJUSTIFICATION\r\n      ,HEJUSTIFICATION2\r\n      ,HEBILLSPLRID\r\n      ,HEBILLSBPRID\r\n      ,HEAGNTID\r\n      ,HECOLLAGNTID\r\n      ,HEUSERDEFTEXT01\r\n      ,HEUSERDEFTEXT02\r\n      ,HEUSERDEFTEXT03\r\n      ,HEUSERDEFTEXT04\r\n      ,HEUSERDEFTEXT05\r\n      ,HEUSERDEFNUM01\r\n      ,HEUSERDEFNUM02\r\n      ,HEUSERDEFNUM03\r\n      ,HEUSERDEFNUM04\r\n      ,HEUSERDEFNUM05\r\n      ,HEUSERDEFDATE01\r\n      ,HEUSERDEFDATE02\r\n      ,HEUSERDEFDATE03\r\n      ,HEUSERDEFDATE04\r\n      ,HEUSERDEFDATE05\r\n      ,HEUSERDEFARRAY01CODE\r\n      ,HEUSERDEFARRAY02CODE\r\n      ,HEUSERDEFARRAY03CODE\r\n      ,HEUSERDEFARRAY04CODE\r\n      ,HEUSERDEFARRAY05CODE\r\n      ,HEUSERDEFARRAY01NAME\r\n      ,HEUSERDEFARRAY02NAME\r\n      ,HEUSERDEFARRAY03NAME\r\n      ,HEUSERDEFARRAY04NAME\r\n      ,HEUSERDEFARRAY05NAME\r\n      ,HEUSERDEFBOOL01\r\n      ,HEUSERDEFBOOL02\r\n      ,HEUSERDEFBOOL03\r\n      ,HEUSERDEFBOOL04\r\n      ,HEUSERDEFBOOL05\r\n      ,HELINENUM\r\n      ,HELINETYPE\r\n      ,HEBANKNOTEID\r\n      ,HEBANKNOTETRANSTYPE\r\n      ,HEFENLCREDITCARDID\r\n      ,HEFENLVALUE\r\n      ,HEFENLUSERDEFTEXT01\r\n      ,HEFENLUSERDEFTEXT02\r\n      ,HEFENLUSERDEFTEXT03\r\n      ,HEFENLUSERDEFTEXT04\r\n      ,HEFENLUSERDEFTEXT05\r\n      ,HEFENLUSERDEFNUM01\r\n      ,HEFENLUSERDEFNUM02\r\n      ,HEFENLUSERDEFNUM03\r\n      ,HEFENLUSERDEFNUM04\r\n      ,HEFENLUSERDEFNUM05\r\n      ,HEFENLUSERDEFDATE01\r\n      ,HEFENLUSERDEFDATE02\r\n      ,HEFENLUSERDEFDATE03\r\n      ,HEFENLUSERDEFDATE04\r\n      ,HEFENLUSERDEFDATE05\r\n      ,HEFENLUSERDEFARRAY01CODE\r\n      ,HEFENLUSERDEFARRAY02CODE\r\n      ,HEFENLUSERDEFARRAY03CODE\r\n      ,HEFENLUSERDEFARRAY04CODE\r\n      ,HEFENLUSERDEFARRAY05CODE\r\n      ,HEFENLUSERDEFARRAY01NAME\r\n      ,HEFENLUSERDEFARRAY02NAME\r\n      ,HEFENLUSERDEFARRAY03NAME\r\n      ,HEFENLUSERDEFARRAY04NAME\r\n      ,HEFENLUSERDEFARRAY05NAME\r\n      ,HEUID\r\n      ,HEMARK\r\n      ,HECOBAID\r\n  FROM PL_SupplierReceipts";
        }

        protected override void SetColumnCaptions()
        {
            // Base captions are added first, and all 77 entries below follow them.
            base.SetColumnCaptions();
            // Line-level payment columns and the HEFENL user-defined set are captioned first. The
            // header captions start at HEMIGRKEY further down.
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Properties.Captions.Add("HEBANKNOTEID", seCaptions.sBankNoteID);
            Properties.Captions.Add("HEBANKNOTETRANSTYPE", seCaptions.sBankNoteTransType);
            Properties.Captions.Add("HEFENLCREDITCARDID", seCaptions.sCreditCard);
            Properties.Captions.Add("HEFENLVALUE", seCaptions.sValue);
            // The HEFENLUSERDEF keys reuse the same caption resources as the header HEUSERDEF
            // keys. For example, HEFENLUSERDEFTEXT01 and HEUSERDEFTEXT01 both get
            // seCaptions.sUserdeftext01, so only the key tells them apart.
            Properties.Captions.Add("HEFENLUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEFENLUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEFENLUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEFENLUSERDEFTEXT04", seCaptions.sUserdeftext04);
            Properties.Captions.Add("HEFENLUSERDEFTEXT05", seCaptions.sUserdeftext05);
            Properties.Captions.Add("HEFENLUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEFENLUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEFENLUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEFENLUSERDEFNUM04", seCaptions.sUserdefnum04);
            Properties.Captions.Add("HEFENLUSERDEFNUM05", seCaptions.sUserdefnum05);
            Properties.Captions.Add("HEFENLUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEFENLUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEFENLUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HEFENLUSERDEFDATE04", seCaptions.sUserdefdate04);
            Properties.Captions.Add("HEFENLUSERDEFDATE05", seCaptions.sUserdefdate05);
            // Each of the five array slots has a code column and a name column, captioned from
            // separate Code and Name resources.
            Properties.Captions.Add("HEFENLUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
            // The header captions start here. HEDOCCODE and HEOFFICIALDATE were already captioned
            // at the top of the method, so this block does not repeat them.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            // HEDCSRID is captioned with the generic sDescription resource rather than an ID
            // caption.
            Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
            Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            // The billing supplier uses sSplrID here, while the serial-number item captions its
            // HESPLRID column with sSupplierid. Both are kept as written.
            Properties.Captions.Add("HEBILLSPLRID", seCaptions.sSplrID);
            Properties.Captions.Add("HEBILLSBPRID", seCaptions.sSupplierBranchID);
            Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
            Properties.Captions.Add("HECOLLAGNTID", seCaptions.sCollAgntID);
            Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
            // The header user-defined captions follow in five runs of five, then the five bool
            // captions, matching the order of this group in the SELECT.
            Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
            // Only the header has bool user-defined fields. The HEFENL set above has none, so
            // there is no line-level bool caption.
            Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            // HELINENUM and HELINETYPE sit between the header and payment columns in the SELECT,
            // but they are captioned here near the end.
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            // The last three SELECT columns close the caption list, so every column returned by
            // GetStatement has one caption key added in this method.
            Properties.Captions.Add("HEUID", seCaptions.sUID);
            Properties.Captions.Add("HEMARK", seCaptions.sMark);
            Properties.Captions.Add("HECOBAID", seCaptions.sBankAccountID);
        }
    }
}
