/*
 * Describes the extra-text entity. Init sets its name, a resource description and ExecOrder 200.
 * GetStatement returns a fixed query over EXTEXT, SetColumnCaptions maps its nine result columns
 * to captions, and SetNormalizedColumns adds the text column to the normalize list. Each override
 * calls its base first, and the caption dictionary is built anew and assigned to Captions.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfExText")]
    public class sedfExText : sedfEntityBase<sedfMasterProperties>
    {
        public sedfExText() : base()
        {
        }

        public override void Init()
        {
            base.Init();
            this.Properties.Name = "ExText";
            this.Properties.Description = seResources.sExTexts;
            this.Properties.ExecOrder = 200;
        }

        protected override string GetStatement()
        {
            // Each EXTEXT row gives its own id, the id columns of the related records (customer,
            // asset, partition, branch, supplier, item, sn) and the text from etxData as
            // HECOMMENT. Unlike the branch query, no column here depends on the schema.
            return @"SELECT
                  etxFileId AS HETEXTID
                , cFileId AS HECUSTOMERID
                , lFileId AS HEASSETID
                , loFileId AS HEPARTITIONID
                , mFileId AS HEBRANCHESID
                , pFileId AS HESUPPLIERID
                , sFileId AS HEITEMSID
                , snFileId AS HESNID
                , etxData AS HECOMMENT
                FROM EXTEXT";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            base.SetColumnCaptions();
            // Every one of the nine aliases in the statement gets a caption, keyed exactly as
            // aliased; a repeated key would make Add throw.
            Dictionary<string, string> _captions = new Dictionary<string, string>();
            _captions.Add("HETEXTID", seCaptions.sID);
            _captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
            _captions.Add("HEITEMSID", seCaptions.sItemID);
            _captions.Add("HECUSTOMERID", seCaptions.sCustomerid);
            _captions.Add("HEASSETID", seCaptions.sAssetID);
            _captions.Add("HEPARTITIONID", seCaptions.sPartitionID);
            _captions.Add("HESNID", seCaptions.sSnID);
            _captions.Add("HEBRANCHESID", seCaptions.sBranchID);
            _captions.Add("HECOMMENT", seCaptions.sComment);
            this.Properties.Captions = _captions;
        }

        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            // Only HECOMMENT, the etxData text, is added; none of the id columns are.
            this.Properties.NormalizeColumns.Add("HECOMMENT");
        }
    }
}
