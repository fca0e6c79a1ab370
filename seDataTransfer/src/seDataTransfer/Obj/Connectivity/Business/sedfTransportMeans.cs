/*
 * Migrates transport means from AMO_TrMed. The query aliases id, code, description and car number
 * to HE-prefixed columns. The mapping override lets the inherited mapping run first, then adds the
 * car number as the Identity property.
 */
namespace seDataTransfer.Obj.Connectivity.Business
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using Reeb.SqlOM;

    using Poseidon.Libs.Config;
    using Poseidon.Libs.Client;
    using Poseidon.Libs.Db;
    using Poseidon.Libs.Base;
    using Poseidon.Libs.Base.Helpers;
    using Poseidon.Libs.Base.DataObjects;
    using Poseidon.Libs.Base.Interfaces;

    using Hercules.Libs.Base;
    using Hercules.Libs.Base.AppHost;
    using Hercules.Libs.Base.Catalog;
    using Hercules.Libs.Base.DataObjects;
    using Hercules.Libs.Base.Enums;
    using Hercules.Obj.STH.DataObjects;
    using Hercules.Obj.INF.DataObjects;

    using seDataTransfer.Obj.Connectivity.Entities;
    using seDataTransfer.Obj.Connectivity.Base;


    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfTransportMeans")]
    public class sedfTransportMeans : sedfTransportMeansBase
    {

        /// <summary>
        /// Gets the statement.
        /// </summary>
        /// <returns>System.String.</returns>
		protected override string GetStatement()
		{
			// ICarNo is exposed as HEIDENTITY only so that MappingProperties below can read it by
			// that alias.
			return @"SELECT
							trm.IDTrMed HEBSNID,
							trm.cd HECODE,
							trm.Dscr HEDESCR,
							trm.ICarNo HEIDENTITY
						FROM AMO_TrMed trm";
		}

        protected override void MappingProperties(poDataObject dtobejct, System.Data.DataRow row)
		{
			// The base mapping runs first so the inherited properties are set before Identity is
			// added on top.
			base.MappingProperties(dtobejct, row);

			// The value goes through ConvertToStringOrNull rather than Convert.ToString, so a
			// database null is not turned into text.
			dtobejct.SetValue("Identity", poSys.ConvertToStringOrNull(row["HEIDENTITY"]));
		}
    }
}
