/*
 * Supplies the query for migrating document groups as segments. Each AM_Grp row is returned with
 * its id, code and name, plus a domain value derived from the group type.
 */
namespace seDataTransfer.Obj.Connectivity.Business
{
    using System;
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

    /// <summary>
    /// Class sedfSegments.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfSegments")]
    public class sedfSegments : sedfSegmentsBase
    {

        /// <summary>
        /// Gets the statement.
        /// </summary>
        /// <returns>System.String.</returns>
		protected override string GetStatement()
		{
			// The CASE maps grpType 1 to domain 0 and grpType 2 to domain 1. It has no ELSE
			// branch, so any other grpType, including NULL, gives a NULL HEDOMAIN.
			return @"SELECT
							IDDocGrp HESEGMID,
							Cd HECODE,
							DSCR HENAME,
							CASE grpType
								WHEN 1 THEN 0
								WHEN 2 THEN 1
							END HEDOMAIN
						FROM AM_Grp";
		}
    }
}
