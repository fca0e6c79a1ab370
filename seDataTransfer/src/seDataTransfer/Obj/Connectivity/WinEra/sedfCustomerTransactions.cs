/*
 * Defines the migration item that reads customer receipts from the PL_CustomerReceipts staging
 * table. Each returned row combines receipt-level columns and header user-defined fields with one
 * payment line's columns and its line-level HEFENL user-defined fields. SetColumnCaptions lets the
 * base class add its captions first, then adds 67 entries of its own, so ten of the 77 selected
 * columns get no entry from this method. Header and line user-defined fields draw on the same
 * caption resources, so only the column key tells the two sets apart.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers the customer receipts item for the WinEra source system.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, nameof(sedfCustomerTransactions))]
    public class sedfCustomerTransactions : sedfCustomerTransactionsBase
    {
        /// <summary>
        /// Reads from PL_CustomerReceipts. Each row carries document header fields (HEDOCCODE,
        /// HEDOCNUM, dates, customer) together with one payment line (HELINENUM, HELINETYPE, the
        /// HEFENL* fields). So a receipt with several lines repeats its header values on every row.
        /// </summary>
        protected override string GetStatement()
        {
            // The order is: header columns, header user-defined slots, the line columns from
            // HELINENUM, the HEFENL user-defined slots, then HEUID, HEMARK and HECOBAID. With no
            // ORDER BY, the rows of one receipt are not guaranteed to arrive together or in
            // HELINENUM order. Nothing is interpolated despite the $ prefix.
            return $@"SELECT HEMIGRKEY
                                 ,HECMBRID
                                 ,HEDCSRID
                                 ,HEDOCCODE
                                 ,HEDOCNUM
                                 ,HEOFFICIALDATE
                                 ,HEENTRYDATE
                                 ,HEJUSTIFICATION
                                 ,HEJUSTIFICATION2
                                 ,HEBILLCSTMID
                                 ,HEBILLCSBRID
                                 ,HEAGNTID
                                 ,HECOLLAGNTID
                                 ,HEUSERDEFTEXT01
                                 ,HEUSERDEFTEXT02
                                 ,HEUSERDEFTEXT03
                                 ,HEUSERDEFTEXT04
                                 ,HEUSERDEFTEXT05
                                 ,HEUSERDEFNUM01
                                 ,HEUSERDEFNUM02
                                 ,HEUSERDEFNUM03
                                 ,HEUSERDEFNUM04
                                 ,HEUSERDEFNUM05
                                 ,HEUSERDEFDATE01
                                 ,HEUSERDEFDATE02
                                 ,HEUSERDEFDATE03
                                 ,HEUSERDEFDATE04
                                 ,HEUSERDEFDATE05
                                 ,HEUSERDEFARRAY01CODE
                                 ,HEUSERDEFARRAY02CODE
                                 ,HEUSERDEFARRAY03CODE
                                 ,HEUSERDEFARRAY04CODE
                                 ,HEUSERDEFARRAY05CODE
                                 ,HEUSERDEFARRAY01NAME
                                 ,HEUSERDEFARRAY02NAME
                                 ,HEUSERDEFARRAY03NAME
                                 ,HEUSERDEFARRAY04NAME
                                 ,HEUSERDEFARRAY05NAME
                                 ,HEUSERDEFBOOL01
                                 ,HEUSERDEFBOOL02
                                 ,HEUSERDEFBOOL03
                                 ,HEUSERDEFBOOL04
                                 ,HEUSERDEFBOOL05
                                 ,HELINENUM
                                 ,HELINETYPE
                                 ,HEBANKNOTEID
                                 ,HEBANKNOTETRANSTYPE
                                 ,HEFENLCREDITCARDID
                                 ,HEFENLVALUE
                                 ,HEFENLUSERDEFTEXT01
                                 ,HEFENLUSERDEFTEXT02
                                 ,HEFENLUSERDEFTEXT03
                                 ,HEFENLUSERDEFTEXT04
                                 ,HEFENLUSERDEFTEXT05
                                 ,HEFENLUSERDEFNUM01
                                 ,HEFENLUSERDEFNUM02
                                 ,HEFENLUSERDEFNUM03
                                 ,HEFENLUSERDEFNUM04
                                 ,HEFENLUSERDEFNUM05
                                 ,HEFENLUSERDEFDATE01
                                 ,HEFENLUSERDEFDATE02
                                 ,HEFENLUSERDEFDATE03
                                 ,HEFENLUSERDEFDATE04
                                 ,HEFENLUSERDEFDATE05
                                 ,HEFENLUSERDEFARRAY01CODE
                                 ,HEFENLUSERDEFARRAY02CODE
                                 ,HEFENLUSERDEFARRAY03CODE
                                 ,HEFENLUSERDEFARRAY04CODE
                                 ,HEFENLUSERDEFARRAY05CODE
                                 ,HEFENLUSERDEFARRAY01NAME
                                 ,HEFENLUSERDEFARRAY02NAME
                                 ,HEFENLUSERDEFARRAY03NAME
                                 ,HEFENLUSERDEFARRAY04NAME
                                 ,HEFENLUSERDEFARRAY05NAME
                                 ,HEUID
                                 ,HEMARK
                                 ,HECOBAID
                           FROM PL_CustomerReceipts";
        }
        /// <summary>
        /// The ten selected columns with no entry in this method are HECMBRID, HEDOCCODE, HEDOCNUM,
        /// HEOFFICIALDATE, HEENTRYDATE, HEAGNTID, HEUSERDEFTEXT01, HELINENUM, HELINETYPE and
        /// HEBANKNOTEID.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Base captions come first. Columns left out below, such as HEDOCCODE, HEDOCNUM and
            // HEUSERDEFTEXT01, rely on the base class for theirs.
            base.SetColumnCaptions();

            // The migration key uses sMigKey, the same resource the other sources in this folder
            // use for HEMIGRKEY.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            // HEDCSRID is shown with the generic sDescription caption rather than one named after
            // the column.
            Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
            // The two justification columns take separate resources, sDocJustification and
            // sDocJustification2.
            Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
            // The billing customer and billing customer branch ids use sCstmID and sCsbrID.
            Properties.Captions.Add("HEBILLCSTMID", seCaptions.sCstmID);
            Properties.Captions.Add("HEBILLCSBRID", seCaptions.sCsbrID);
            // The collector agent column reuses the agent caption, so HEAGNTID and HECOLLAGNTID
            // may look alike in the grid.
            Properties.Captions.Add("HECOLLAGNTID", seCaptions.sAgntID);

            // The header text slots start at 02 here; slot 01 gets no entry in this method.
            Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);


            // Numbers, dates, array codes, array names and booleans each run from slot 01 to 05,
            // with one resource per slot, in SELECT order.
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

            // Header array names use the sUserDeffArrayNNName resources, for example
            // sUserDeffArray03Name for HEUSERDEFARRAY03NAME.
            Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);

            // The five header boolean slots use sUserDefBool01 to sUserDefBool05.
            Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
         
            // Of the line columns read before the HEFENL user fields, only the banknote
            // transaction type, the credit card id and the value are captioned here. HELINENUM,
            // HELINETYPE and HEBANKNOTEID are not.
            Properties.Captions.Add("HEBANKNOTETRANSTYPE", seCaptions.sBankNoteTransType);
            Properties.Captions.Add("HEFENLCREDITCARDID", seCaptions.sCreditCard);
            // The line value column uses the generic sValue caption.
            Properties.Captions.Add("HEFENLVALUE", seCaptions.sValue);

            // The line-level HEFENL* user fields reuse the same caption resources as the
            // header-level fields. Only the column name tells the two sets apart.
            Properties.Captions.Add("HEFENLUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEFENLUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEFENLUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEFENLUSERDEFTEXT04", seCaptions.sUserdeftext04);
            Properties.Captions.Add("HEFENLUSERDEFTEXT05", seCaptions.sUserdeftext05);


            // Each line key differs from its header counterpart only by the FENL infix. For
            // example, HEFENLUSERDEFNUM03 and HEUSERDEFNUM03 are both captioned with
            // sUserdefnum03.
            Properties.Captions.Add("HEFENLUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEFENLUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEFENLUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEFENLUSERDEFNUM04", seCaptions.sUserdefnum04);
            Properties.Captions.Add("HEFENLUSERDEFNUM05", seCaptions.sUserdefnum05);


            // The line dates follow the same five-slot pattern with sUserdefdate01 to
            // sUserdefdate05.
            Properties.Captions.Add("HEFENLUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEFENLUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEFENLUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HEFENLUSERDEFDATE04", seCaptions.sUserdefdate04);
            Properties.Captions.Add("HEFENLUSERDEFDATE05", seCaptions.sUserdefdate05);


            // The line array codes use the same sUserDeffArrayNNCode resources as the header array
            // codes.
            Properties.Captions.Add("HEFENLUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HEFENLUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);

            // These name captions come from the sUserdefarrayNNname resources, apart from slot 05,
            // which uses sUserDeffArray05Name like the header field.
            Properties.Captions.Add("HEFENLUSERDEFARRAY01NAME", seCaptions.sUserdefarray01name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY02NAME", seCaptions.sUserdefarray02name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY03NAME", seCaptions.sUserdefarray03name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY04NAME", seCaptions.sUserdefarray04name);
            Properties.Captions.Add("HEFENLUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);

          
            // These three columns close the SELECT list and are the last entries added.
            Properties.Captions.Add("HEUID", seCaptions.sUID);
            Properties.Captions.Add("HEMARK", seCaptions.sMark);
            // HECOBAID is captioned with sBankAccountID.
            Properties.Captions.Add("HECOBAID", seCaptions.sBankAccountID);
        }
    }
}
