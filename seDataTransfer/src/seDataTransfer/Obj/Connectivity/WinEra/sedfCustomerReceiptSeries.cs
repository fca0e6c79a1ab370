/*
 * Defines the WinEra customer receipt series item. GetStatement reads series rows from
 * PL_CustomerReceiptsSeries. Init matches the description against the code and forces the mapping
 * mode, and SetColumnCaptions labels the selected columns after the base captions.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCustomerReceiptSeries")]
    public class sedfCustomerReceiptSeries: sedfCustomerReceiptsBase
    {
        protected override string GetStatement()
        {
            // Eight columns are selected; HEDESCR feeds the entity mapping set in Init rather than
            // a caption.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEDESCR
                                 ,HECMBRNAME
                                 ,HESERIESKIND
                                 ,HETNADESCR
                                 ,HECOMMDOCTYPE
                           FROM PL_CustomerReceiptsSeries";
        }

        public override void Init()
        {
            base.Init();
            // Unlike the name-to-name pairs used by several other items here, this tuple pairs
            // HEDESCR with HECODE.
            Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HECODE"); //Hercules //HEDESCR: Length=30 - TraderCollectionSerie.Description
            // Set after base.Init, so it replaces any mapping mode the base chose.
            Properties.MapMode = MappingMode.Force;
        }

        protected override void SetColumnCaptions()
        {
            // After the base captions, seven columns get captions; HEDESCR gets none in this
            // method.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HECMBRNAME", seCaptions.sBranchName);
            Properties.Captions.Add("HESERIESKIND", seCaptions.sSeriesKind);
            Properties.Captions.Add("HETNADESCR", seCaptions.sTransDescr);
            Properties.Captions.Add("HECOMMDOCTYPE", seCaptions.sCommDocTypeName);
        }
    }
}
