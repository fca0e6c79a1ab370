/*
 * Defines the WinEra supplier payment series item. The query reads series rows from
 * PL_SupplierPaymentsSeries. Init forces the mapping mode and matches HEDESCR against HECODE, and
 * SetColumnCaptions labels the selected columns after the base captions.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSupplierPaymentSeries")]
    public class sedfSupplierPaymentSeries: sedfSupplierPaymentsBase
    {
        protected override string GetStatement()
        {
            // Unlike the document series queries, this one has no filter, so every row of
            // PL_SupplierPaymentsSeries is read.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEDESCR
                                 ,HECMBRNAME
                                 ,HESERIESKIND
                                 ,HETNADESCR
                                 ,HECOMMDOCTYPE
                           FROM PL_SupplierPaymentsSeries";
        }
        public override void Init()
        {
            base.Init();
            Properties.MapMode = MappingMode.Force;
            // This is the same description-to-code pair as the customer receipt series item; both
            // assignments follow base.Init and so replace any values it set.
            Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HECODE"); //Hercules //HEDESCR: Length=30 - TraderCollectionSerie.Description
        }

        protected override void SetColumnCaptions()
        {
            // Seven of the eight selected columns get captions here; HEDESCR does not.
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
