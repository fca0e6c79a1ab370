/*
 * Describes the branch entity for the transfer. Init sets its name and a resource description.
 * GetStatement builds the SQL that reads every row of MMAST, with most columns renamed to
 * HE-prefixed aliases. SetColumnCaptions maps those result column names to localized captions, and
 * SetNormalizedColumns lists the text columns to normalize. Each override calls its base first, so
 * the base setup is in place before this class adds to it; for Captions, a newly built dictionary
 * is assigned after the base call.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfBranches")]
    public class sedfBranches : sedfEntityBase<sedfMasterProperties>
    {
        public sedfBranches() : base() { }

        public override void Init()
        {
            base.Init();
            this.Properties.Name = "Branches";
            this.Properties.Description = seResources.sBranches;
        }

        protected override string GetStatement()
        {
            // The SQL is rebuilt on each call, and two columns depend on the schema. Db.ExistsInDB
            // is checked for mDOYCode and mDeiCode, and when a column is absent an empty string
            // literal takes its place, so HEDOYCODE and HEDEICODE appear in the result either way.
            // For example, an MMAST table without mDeiCode yields ", '' AS HEDEICODE". mCourier,
            // mEdiCode, mComment and mManager keep their source names, and mCodeBranch is read
            // without the MMAST prefix.
            return @"SELECT 
                          MMAST.mMode AS HEBRAMODE
                        , MMAST.mSeller AS HESALESMANID
                        , MMAST.mcpPayWay AS HEPAYCODE
                        , MMAST.cFileId	AS HECUSTOMERID
                        , MMAST.pFileId	AS HESUPPLIERID
                        , MMAST.mTextHandle AS HETEXTID 
                        , MMAST.mcpSendWay AS HEDELIVID
                        , MMAST.mName AS HEBRANCHNAME
                        , MMAST.mAddress1 AS HEADDRESS
                        , MMAST.mAddress2  AS HEAREANAME
                        , MMAST.mZip as HEPostalCode 
                        , MMAST.mArea as HECITY
                        , MMAST.mTelef1 AS HEPHONE1
                        , MMAST.mtelef2 AS HEPHONE2
                        , MMAST.mMobile AS HEMOBILEPHONE
                        , MMAST.mTelex AS HEPHONE4
                        , MMAST.meMail AS HEEMAIL
                        , MMAST.MNoFpa HEVATSTATUS
                        , " + (Db.ExistsInDB("MMAST", "mDOYCode") ? "MMAST.mDOYCode" : "''") + @" AS HEDOYCODE 
                        , MMAST.MDOY AS HEDOYNAME 
                        , MMAST.mDisc AS HEBRANCHDISCOUNT
                        , MMAST.mCourier
                        , MMAST.mEdiCode
                        , MMAST.mComment
                        , MMAST.mManager
                        , mCodeBranch AS HEBRACODE
                        , MMAST.mFileId AS HEBRAID
                        , MMAST.MMFILEID AS HECUSTSUPID
                        , " + (Db.ExistsInDB("MMAST", "mDeiCode") ? "MMAST.mDeiCode" : "''") + @" AS HEDEICODE 
                         FROM MMAST";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Keys are the column names the statement returns, so a renamed alias needs its key
            // changed here too. Dictionary.Add throws ArgumentException on a repeated key, so each
            // column can be listed only once. The four unaliased source columns are keyed by their
            // upper-case names.
            Dictionary<string, string> _captions = new Dictionary<string, string>();
            _captions.Add("HEBRAID", seCaptions.sID);
            _captions.Add("HEBRACODE", seCaptions.sCode);
            _captions.Add("HEBRANCHNAME", seCaptions.sName);
            _captions.Add("HEBRAMODE", seCaptions.sBramode);
            _captions.Add("HESALESMANID", seCaptions.sSalesmanid);
            _captions.Add("HEPAYCODE", seCaptions.sPaycode);
            _captions.Add("HECUSTOMERID", seCaptions.sCustomerid);
            _captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
            _captions.Add("HETEXTID", seCaptions.sTextid);
            _captions.Add("HEDELIVID", seCaptions.sDelivid);
            _captions.Add("HEADDRESS", seCaptions.sAddress);
            _captions.Add("HEAREANAME", seCaptions.sAreaname);
            _captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            _captions.Add("HECITY", seCaptions.sCity);
            _captions.Add("HEPHONE1", seCaptions.sPhone1);
            _captions.Add("HEPHONE2", seCaptions.sPhone2);
            _captions.Add("HEMOBILEPHONE", seCaptions.sMobilephone);
            _captions.Add("HEPHONE4", seCaptions.sPhone4);
            _captions.Add("HEEMAIL", seCaptions.sEmail);
            _captions.Add("HEVATSTATUS", seCaptions.sVatstatus);
            _captions.Add("HEDOYCODE", seCaptions.sDoycode);
            _captions.Add("HEDOYNAME", seCaptions.sDoyname);
            _captions.Add("HEBRANCHDISCOUNT", seCaptions.sBranchdiscount);
            _captions.Add("MCOURIER", seCaptions.sOurier);
            _captions.Add("MEDICODE", seCaptions.sDicode);
            _captions.Add("MCOMMENT", seCaptions.sOmment);
            _captions.Add("MMANAGER", seCaptions.sAnager);
            _captions.Add("HECUSTSUPID", seCaptions.sCustsupid);
            _captions.Add("HEDEICODE", seCaptions.sDeicode);
            this.Properties.Captions = _captions;
        }

        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            // Only these six text columns are added, after whatever the base call put in the list.
            // The ID, phone and discount columns are not added, and HEBRACODE is the only code
            // column that is.
            this.Properties.NormalizeColumns.Add("HEBRANCHNAME");
            this.Properties.NormalizeColumns.Add("HEADDRESS");
            this.Properties.NormalizeColumns.Add("HEAREANAME");
            this.Properties.NormalizeColumns.Add("HECITY");
            this.Properties.NormalizeColumns.Add("HEDOYNAME");
            this.Properties.NormalizeColumns.Add("HEBRACODE");
        }
    }
}
