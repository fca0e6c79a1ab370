// Stands in for the Poseidon schema sync: for each add-in BeforeSync, its tables created or
// altered, AfterSync and its metadata; then the "Poseidon.SyncDatabase" extensions; then each
// add-in's DbVersion stored in POSYS (POKEY = the add-in's ID, POVALINT = the version).
using System;
using System.Collections.Generic;
using System.Linq;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Db;
using Poseidon.Libs.Db.Interfaces;
using Poseidon.Obj.Framework.Extensibility;
using Reeb.SqlOM;

namespace Poseidon.Obj.Framework.SyncDatabase
{
	public static class poSyncDatabase
	{
		/// <summary>Syncs the database for the add-ins; returns the errors they reported.</summary>
		public static List<string> Run(IpoAppContext appContext, IEnumerable<poSchemaAddIn> addIns, poDataMetadataModel metadataModel)
		{
			var errors = new List<string>();
			var schema = appContext.Db.Services.GetService<IpoDbSchema>();
			var tables = poSchemaManager.Instance.GetAttributed<poSchemaDbTableAttribute>();
			foreach (poSchemaAddIn addIn in addIns)
			{
				int currentDbVersion = GetDbVersion(appContext.Db, addIn.ID);
				addIn.BeforeSync(appContext, errors, currentDbVersion);
				foreach (var table in tables.Where(t => t.Value.Assembly == addIn.GetType().Assembly))
				{
					var definition = (poSchemaDbTable)Activator.CreateInstance(table.Value, true);
					definition.Name = table.Key.Name;
					definition.ShortName = table.Key.ShortName;
					definition.Domain = table.Key.Domain;
					definition.Init();
					schema.CreateTable(definition);
				}
				addIn.AfterSync(appContext, errors, currentDbVersion);
				metadataModel.Items.AddRange(addIn.BuildMetadataModel(appContext).Items);
			}

			var actionsInfo = errors.Select(e => new poSyncDatabaseActionInfo { Kind = 3, Message = e }).ToList();
			foreach (Type type in poSchemaManager.Instance.GetExtensions("Poseidon.SyncDatabase"))
				poSys.Create<poExtensionSyncDatabase>(type, appContext).AfterSyncDatabase(actionsInfo);

			foreach (poSchemaAddIn addIn in addIns)
				SetDbVersion(appContext.Db, addIn.ID, addIn.DbVersion);
			return errors;
		}

		private static string Key(Guid addInID) => addInID.ToString("D").ToUpperInvariant();

		/// <summary>The add-in's stored version; 0 when none is stored.</summary>
		public static int GetDbVersion(poDb db, Guid addInID)
		{
			var query = new poSelectQuery("POSYS");
			query.AddColumns("POVALINT");
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("POKEY"), query.ParameterValue(Key(addInID)), CompareOperator.Equal));
			return db.SqlOmExecuteScalar<int>(query);
		}

		public static void SetDbVersion(poDb db, Guid addInID, int dbVersion)
		{
			var args = new poDbCommandArgs();
			db.ExecuteNonQuery("INSERT INTO POSYS (POKEY, POVALINT) VALUES (" + args.AddValue(Key(addInID)) + ", " + args.AddValue(dbVersion)
				+ ") ON CONFLICT (POKEY) DO UPDATE SET POVALINT = excluded.POVALINT", args);
		}
	}
}
