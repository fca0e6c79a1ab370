/*
 * Supplies the source query for migrating card types. Every FX_CType row is returned, with its id,
 * code and description aliased to the HE-prefixed column names that the migration items in this
 * namespace read rows by.
 */
namespace seDataTransfer.Obj.Connectivity.Business
{
    using System;
    using System.Linq;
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
    /// Class sedfCreditCards.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCreditCards")]
    public class sedfCreditCards : sedfCreditCardsBase
    {

        /// <summary>
        /// Gets the statement.
        /// </summary>
        /// <returns>System.String.</returns>
		protected override string GetStatement()
		{
			// There is no filter or ordering, so every card type is read and rows come back in
			// whatever order SQL Server returns them.
			return @"select 
							ct.IDCType HECRCDID, 
							ct.Cd HECODE, 
							ct.dscr HENAME  
							from FX_CType ct";
		}
    }
}
