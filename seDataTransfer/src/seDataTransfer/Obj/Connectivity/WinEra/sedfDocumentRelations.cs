/*
 * Describes a WinEra migration entity whose rows link an origin and a destination record, each
 * given by a type, a migration key and a CENLID column, with a relation type and two quantities,
 * all read from PL_DocumentRelatons. Init names the entity and takes its description from
 * seResources. GetStatement supplies the query text. SetColumnCaptions labels each of the nine
 * selected columns, using the same name the query selects.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfDocumentRelations")]
    public class sedfDocumentRelations : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            // Name is set after base.Init so it replaces anything the base assigned.
            Properties.Name = "DocumentRelations";
            Properties.Description = seResources.sDocRelationsEntries;
        }

        protected override string GetStatement()
        {
            return (@"SELECT HEORIGINDENTTYPE
                                 ,HEDESTDENTTYPE
                                 ,HERELATIONTYPE
                                 ,HEORIGINMIGRKEY
                                 ,HEDESTMIGRKEY
                                 ,HESRCCENLID
                                 ,HEDESTCENLID
                                 ,HEAQTY
                                 ,HEBQTY
                           FROM PL_DocumentRelatons");
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEORIGINDENTTYPE", seCaptions.sOriginType);
            Properties.Captions.Add("HEDESTDENTTYPE", seCaptions.sDestType);
            Properties.Captions.Add("HERELATIONTYPE", seCaptions.sRelType);
            Properties.Captions.Add("HEORIGINMIGRKEY", seCaptions.sOriginMigKey);
            Properties.Captions.Add("HEDESTMIGRKEY", seCaptions.sDestMigKey);
            Properties.Captions.Add("HESRCCENLID", seCaptions.sSrcCenlID);
            Properties.Captions.Add("HEDESTCENLID", seCaptions.sDestCenlID);
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
        }
    }
}
