/*
 * Reads WinEra warehouse document series for migration as heDocSeries items, building on the base
 * document-series item. GetStatement returns only the series that documents actually use, and Init
 * points the item at its provider and maps series by code. SetColumnCaptions appends headings for
 * every selected column to those set by the base.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using System;
using Connectivity.Base;
using Entities;

[sedfMigrationItem(
    "Hercules", sedfSystemType.WinEra, "sedfWarehouseDocumentSeries")]
public class sedfWarehouseDocumentSeries : sedfDocSeriesBase
{
    #region Methods

    protected override string GetStatement()
    {
        // The EXISTS keeps a series only when some PL_Wharehousedocuments row has a HEDCSRID equal
        // to its HEMIGRKEY, so unused series are left out.
        string strStatement = $@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEDESCR
                                 ,HECMBRNAME
                                 ,HESERIESKIND
                                 ,HETNADESCR
                                 ,HECBWHNAME
                                 ,HECOMMDOCTYPE
                           FROM PL_WarehouseDocumentSeries
                           where EXISTS (SELECT DISTINCT SD.HEDCSRID FROM PL_Wharehousedocuments SD WHERE  PL_WarehouseDocumentSeries.HEMIGRKEY = SD.HEDCSRID)";

        return strStatement;
    }

    public override void Init()
    {
        base.Init();

        Properties.Name = "WarehousesDocSeries";
        Properties.Description = seResources.sWarehousesDocSeries;

        Properties.InitProvider("Hercules;heDocSeries;Item");

        Properties.StorePylonID = true;
        // Source HECODE is matched to target HECODE. This is set after base.Init, so any mapping
        // assigned there is replaced.
        Properties.EntityMapping = new Tuple<string, string>("HECODE", "HECODE");
        
        Properties.ResolveDifferences = sedfResolveDifferences.Delete;
        Properties.MapMode = MappingMode.Force;
    }

    protected override void SetColumnCaptions()
    {
        // Runs first so that these headings are appended to whatever the base adds.
        base.SetColumnCaptions();

        Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        Properties.Captions.Add("HECODE", seCaptions.sCode);
        Properties.Captions.Add("HENAME", seCaptions.sName);
        Properties.Captions.Add("HEDESCR", seCaptions.sDescription);
        Properties.Captions.Add("HECMBRNAME", seCaptions.sBranchName);
        Properties.Captions.Add("HESERIESKIND", seCaptions.sSeriesKind);
        Properties.Captions.Add("HETNADESCR", seCaptions.sTransDescr);
        Properties.Captions.Add("HECBWHNAME", seCaptions.sWarehouseName);
        Properties.Captions.Add("HECOMMDOCTYPE", seCaptions.sCommDocTypeName);
    }

    #endregion
}
