/*
 * Migrates user logins by joining XU_ScBs with XU_Usr. It maps the login code, the password run
 * through poCrypto.EncryptStringSHA1, and an active flag derived from the deleted flag. Init
 * switches the item to TakeConnect difference resolution and Force mapping after the base setup.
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

    /// <summary>
    /// Class sedfUsers.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfUsers")]
    public class sedfUsers : sedfUsersBase
    {

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Set after base.Init, so these values replace whatever the base configured.
            this.Properties.ResolveDifferences = sedfResolveDifferences.TakeConnect;
            this.Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// Gets the statement.
        /// </summary>
        /// <returns>System.String.</returns>
		protected override string GetStatement()
		{
			// This is an inner join, so logins without a matching XU_Usr row are skipped, and a
			// user with several XU_ScBs rows appears once per row. HEACTIVE is 1 only when dltd is
			// 0. Any other value, including NULL, falls to ELSE and gives 0.
			return @"SELECT
							usr.IDUsr HEUSERID,
							scbs.cd HEUSERNAME,
							scbs.passw HEPASSWORD,
							CASE scbs.dltd
								WHEN 0 THEN 1
								ELSE 0
							END HEACTIVE
						FROM XU_ScBs scbs
						JOIN XU_Usr usr
							ON scbs.IDUsr = usr.IDUsr";
		}

        protected override void MappingProperties(poDataObject dtobejct, System.Data.DataRow row)
		{
			base.MappingProperties(dtobejct, row);

			dtobejct.SetValue("UserName", poSys.ConvertToStringOrNull(row["HEUSERNAME"]));
			// Convert.ToString turns a database null into an empty string, so a null password is
			// passed to EncryptStringSHA1 as "", unlike UserName, which stays null.
			dtobejct.SetValue("Password", poCrypto.EncryptStringSHA1(Convert.ToString(row["HEPASSWORD"])));
			dtobejct.SetValue("Active", Convert.ToInt16(row["HEACTIVE"]));
		}
    }
}
