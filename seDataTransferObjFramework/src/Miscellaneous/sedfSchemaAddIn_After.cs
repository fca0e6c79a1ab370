/*
 * Runs data fix-ups once the database schema has been synced. AfterSyncDatabase gathers problems
 * in one poSyncDatabaseAction. On databases below version 22 it first deletes one obsolete app
 * import. It then loads app import definitions from initial data for five system folders and
 * rewrites the stored definitions with this database's connection details. Only messages of Kind 3
 * go back to the caller. FixAppImportSetup is also registered by name, so other code can call it
 * for a single folder.
 */
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Poseidon.Obj.Framework.SyncDatabase;
using System.IO;
using Poseidon.Libs.Config;
using System.Xml.Serialization;
using System.Linq;
using System.Data;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.AppImports;
using Poseidon.Libs.Base.Config;
using Poseidon.Libs.Base.DataCenter;
using Reeb.SqlOM;
using Poseidon.Libs.Base.SqlOM;

namespace seDataTransfer.Obj.Framework.Miscellaneous
{
	public class sedfSchemaAddIn_After : poSyncDatabaseCommands
	{
		[poObjectMethod("AfterSyncDatabase")]
		protected List<string> AfterSyncDatabase(int currentDbVersion)
		{

			poSyncDatabaseAction action = new poSyncDatabaseAction();



			if (currentDbVersion < 22)
			{
				DeleteObsoleteAppImport(action);
			}


			LoadAppImports(action);

			return action.Info.Where(p => p.Kind == 3).Select(p => p.Message).ToList();
		}

		private void LoadAppImports(poSyncDatabaseAction action)
		{
			try
			{
				// All five loads run before any fix-up. An exception in any call skips the
				// remaining steps, and its message is stored with Kind 3.
				base.LoadInitialParams("Poseidon", "POAPPIMPORTS", action, true,new  string[]{"seBusiness"});
				base.LoadInitialParams("Poseidon", "POAPPIMPORTS", action, true, new string[] { "seCapital" });
				base.LoadInitialParams("Poseidon", "POAPPIMPORTS", action, true,new string[] { "seAtlantis" });
				base.LoadInitialParams("Poseidon", "POAPPIMPORTS", action, true, new string[] { "seWinEra" });

				base.LoadInitialParams("Poseidon", "POAPPIMPORTS", action, true, new string[] { "seControl" });

				FixAppImportSetup("seBusiness");
				FixAppImportSetup("seCapital");
				FixAppImportSetup("seAtlantis");
				FixAppImportSetup("seWinEra");
				FixAppImportSetup("seControl");
			}
			catch (Exception ex)
			{
				action.Info.Add(new poSyncDatabaseActionInfo { Kind = 3, Message = ex.Message });
			}
		}

		private void DeleteObsoleteAppImport(poSyncDatabaseAction action)
		{
			try
			{
				poDeleteQuery q = new poDeleteQuery("poAppImports");
				// Deletes only the row whose poID equals this fixed value; if no such row exists,
				// nothing changes.
				q.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("poID"), q.ParameterValue("bff2a6b7-bf80-11e6-9be2-b05adaf07e61"), CompareOperator.Equal));
				base.AppContext.Db.SqlOmExecuteNonQuery(q);



			}
			catch (Exception ex)
			{
				action.Info.Add(new poSyncDatabaseActionInfo { Kind = 3, Message = ex.Message });
			}
		}


		[poObjectMethod("FixAppImportSetup")]
		private bool FixAppImportSetup(string systemFolder)
		{
			//get Application Language
			poSelectQuery q = new poSelectQuery("poSys");
			q.AddColumns("poValStr");
			q.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("poKey"), q.ParameterValue("Application Language"), CompareOperator.Equal));
			string langEn = base.AppContext.Db.SqlOmExecuteScalar<string>(q);


			//load app import setup file
			string sFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData", langEn, systemFolder, "POAPPIMPORTS.xml");


			// If there is no file for this language and folder, nothing is changed and the method
			// returns false.
			if (!File.Exists(sFileName))
			{
				return false;
			}

			DataSet dsInitialData = new DataSet();

			DataSet dsPoSYS = base.AppContext.Db.ExecuteResultSet("select * from POAPPIMPORTS", new poDbCommandArgs());
			dsInitialData.ReadXml(sFileName);


			dsPoSYS.Tables[0].TableName = "poAppimports";
			// Rows.Find needs a primary key, so poID becomes the key of the loaded table.
			dsPoSYS.Tables[0].PrimaryKey = new DataColumn[] { dsPoSYS.Tables[0].Columns["poID"] };

			foreach (DataRow rInit in dsInitialData.Tables[0].Rows)
			{
				DataRow rNew = dsPoSYS.Tables[0].Rows.Find(rInit["poID"]);
				// File rows whose poID is not in the database are skipped; no rows are ever
				// inserted.
				if (rNew == null)
					continue;

				var data = poSys.Deserialize<poAppImportStorage>((Byte[])rInit["poData"],true);
				if (data.Kind == poAppImportStKind.ΕίσαγωγήΑπόΗΒάσηΔεδομένων)
				{
					data.Setup.ConnectionString = GetConnectionString();
					data.Setup.DatabaseType = base.AppContext.Db.DbType;
				}


				// Each matched row's poData is replaced by the file's definition. The connection
				// string and database type are filled in only for the ΕίσαγωγήΑπόΗΒάσηΔεδομένων
				// kind.
				rNew["poData"] = poSys.Serialize(data,true);

				rNew.EndEdit();
			}


			this.AppContext.Db.SaveDataSet(dsPoSYS);



			return true;
		}

		private string GetConnectionString()
		{

			poDatabaseAlias cCfgDbAlias = null;
			// A managed data center reads the alias through the config factory; any other type
			// asks the data center's alias service. Both look up the current context's alias, and
			// an unknown alias yields an empty string.
			if (poDataCenter.Instance.DCType == Poseidon.Libs.Base.Helpers.poDataCenterType.Managed)
			{
				cCfgDbAlias = poConfigFactory.Instance.Create<poDatabaseAlias>().Get(AppContext.Info.DatabaseAlias);
			}
			else
			{
				cCfgDbAlias = poDataCenter.Instance.GetService<Poseidon.Libs.Base.DataCenter.Config.poDatabasesAliasesDCService>(AppContext).Get(AppContext.Info.DatabaseAlias);
			}

			if (cCfgDbAlias != null)
			{
				return cCfgDbAlias.ConnectionString;
			}

			return string.Empty;
		}
	}
}
