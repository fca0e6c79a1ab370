/*
 * Migrates transport means from the Atlantis source into Hercules. Init sets the entity's
 * properties, and SetColumnCaptions labels the columns that GetStatement selects. GetStatement
 * reads one row per transportation record of the company given by @CompanyId. MappingProperties
 * then copies the description, code and identity of each row onto the target data object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfTransportMeans")]
    public class sedfTransportMeans : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "TransportMeans";
            Properties.Description = seResources.sTransportMeans;
            // Source descriptions are matched to target names when linking existing records.
            Properties.EntityMapping = new Tuple<string, string>("HEDESCR", "HENAME");
            // Runs at position 141 in the migration order.
            Properties.ExecOrder = 141;
            Properties.ResolveDifferences = 1;
            Properties.AutoSize = true;
        }
        protected override void SetColumnCaptions()
        {
            // Keys are the column aliases from GetStatement, each paired with its display caption;
            // CUSTOMERID and SUPPLIERID come from the traderinfo subquery.
            var captions = new Dictionary<string, string>();
            captions.Add("HEBSNID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HEDESCR", seCaptions.sName);
            captions.Add("HEIDENTITY", seCaptions.sIdentity);
            captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            captions.Add("CUSTOMERID", seCaptions.sCustomerid);
            captions.Add("SUPPLIERID", seCaptions.sSupplierid);
            captions.Add("HEVOLUME", seCaptions.sVolume);

            Properties.Captions = captions;

        }

        /// <summary>
        /// Only name, code and identity are written to the target object; the other selected
        /// columns are not set here.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Name is filled from the description, the same HEDESCR column that Init's entity
            // mapping matches against target names.
            dtobejct.SetValue("Name",
                        poSys.ConvertToStringOrNull(row["HEDESCR"]));

            dtobejct.SetValue("Code",
                        poSys.ConvertToStringOrNull(row["HECODE"]));

            dtobejct.SetValue("Identity",
                      poSys.ConvertToStringOrNull(row["HEIDENTITY"]));

        }

        /// <summary>
        /// Customer and supplier are the lowest ids among the store trades that point at the
        /// transportation code. A record with several traders still yields one row. A record with
        /// no store trades gets null customer and supplier through the left join.
        /// </summary>
        protected override string GetStatement()
        {
            // Volume is the sum of val1 to val20, nulls counted as 0, rounded to two decimals; for
            // example val1 = 2.5 and val2 = 1 give 3.50.
            var comp = @"select 
                 codeid hecode
                ,shortcut  heidentity
                ,descr  HEDESCR
                ,str1  heuserdeftext01
                ,str2  heuserdeftext02
                ,str3  heuserdeftext03
                ,traderinfo.customerid
                ,traderinfo.supplierid
                ,convert( decimal(17,2) ,(coalesce(val1,0) + coalesce(val10,0) + coalesce(val11,0) + coalesce(val12,0) + coalesce(val13,0) ) + coalesce(val14,0) + coalesce(val15,0) + coalesce(val16,0) + coalesce(val17,0) + coalesce(val18,0) + coalesce(val19,0) + coalesce(val2,0) + coalesce(val20,0) + coalesce(val3,0) + coalesce(val4,0) + coalesce(val5,0) + coalesce(val6,0) + coalesce(val7,0) + coalesce(val8,0) + coalesce(val9,0)) hevolume
                from transportation
                left join
                (
                select storetrade.trsid,min(customer.id) customerid ,min(supplier.id) supplierid
                from storetrade
                left join fintrade on (storetrade.ftrid = fintrade.id  )
                left join customer on (fintrade.cusid = customer.id )
                left join supplier on (fintrade.supid = supplier.id )
                where storetrade.trsid is not null
                group by storetrade.trsid
                ) traderinfo on ( transportation.codeid=traderinfo.trsid )
                where comid = @CompanyId";
            return comp;
        }
    }
}
