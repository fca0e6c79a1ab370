/*
 * Reads trader accounting categories for the WinEra source from PL_TraderACCCategories and adds
 * captions for the key, domain description and third account prefix. MappingProperties copies
 * name, code, three account prefixes and the domain onto the target object. HEDOMAINDESCR is read
 * and captioned but not mapped.
 */
using System;
using System.Data;
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfTrdrAccCategories")]
    public class sedfTrdrAccCategories: sedfTrdrAccCategoriesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEACCPREFIX01
                                 ,HEACCPREFIX02
                                 ,HEACCPREFIX03
                                 ,HEDOMAIN
                                 ,HEDOMAINDESCR
                           FROM PL_TraderACCCategories";
        }

        protected override void SetColumnCaptions()
        {
            // The base captions are built first; only these three entries are added in this
            // method.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEDOMAINDESCR", seCaptions.sDomainDescription);
            Properties.Captions.Add("HEACCPREFIX03", seCaptions.sAccPrefix03);
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", (string)poSys.ConvertToStringOrNull(row["HECODE"]));
            // The three prefix columns map one for one to AccPrefix01 through AccPrefix03.
            dtobejct.SetValue("AccPrefix01", (string)poSys.ConvertToStringOrNull(row["HEACCPREFIX01"]));
            dtobejct.SetValue("AccPrefix02", (string)poSys.ConvertToStringOrNull(row["HEACCPREFIX02"]));
            dtobejct.SetValue("AccPrefix03", (string)poSys.ConvertToStringOrNull(row["HEACCPREFIX03"]));
            // Convert.ToInt16 throws on a DBNull HEDOMAIN and on values outside -32768 to 32767,
            // so each source row needs a domain in that range. A value of 2, whether int, decimal
            // or numeric string, becomes short 2.
            dtobejct.SetValue("Domain", Convert.ToInt16(row["HEDOMAIN"]));
        }
    }
}
