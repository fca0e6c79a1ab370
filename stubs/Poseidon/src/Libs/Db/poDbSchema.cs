// Stands in for Poseidon's schema service (IpoDbSchema) on SQLite: tables from poSchemaDbTable
// definitions, field checks and drops, and the loading of initial data files.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Db.Interfaces;

namespace Poseidon.Libs.Db
{
	public partial class poDbSchema : IpoDbSchema
	{
		private readonly poDb db;

		public poDbSchema(poDb db)
		{
			this.db = db;
		}

		private static string Name(string name) => "[" + name + "]";

		public bool ExistsInDB(string tableName, string fieldName)
		{
			var args = new poDbCommandArgs();
			string sql = fieldName == null
				? "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = " + args.AddValue(tableName) + " COLLATE NOCASE"
				: "SELECT COUNT(*) FROM pragma_table_info(" + args.AddValue(tableName) + ") WHERE name = " + args.AddValue(fieldName) + " COLLATE NOCASE";
			return Convert.ToInt64(db.ExecuteScalar(sql, args)) > 0;
		}

		public List<string> GetTableNames()
		{
			return db.ExecuteResultSet("SELECT name FROM sqlite_master WHERE type = 'table'", null)
				.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
		}

		private List<string> GetFieldNames(string tableName)
		{
			var args = new poDbCommandArgs();
			return db.ExecuteResultSet("SELECT name FROM pragma_table_info(" + args.AddValue(tableName) + ")", args)
				.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
		}

		public void CreateTable(poSchemaDbTable table)
		{
			if (!ExistsInDB(table.Name, null))
			{
				var parts = table.Fields.Select(f => FieldDefinition(f, true)).ToList();
				if (!string.IsNullOrEmpty(table.PKeyFields))
					parts.Add("PRIMARY KEY (" + FieldList(table.PKeyFields) + ")");
				db.ExecuteNonQuery("CREATE TABLE " + Name(table.Name) + " (" + string.Join(", ", parts) + ")", null);
			}
			else
			{
				var existing = new HashSet<string>(GetFieldNames(table.Name), StringComparer.OrdinalIgnoreCase);
				foreach (var field in table.Fields.Where(f => !existing.Contains(f.Name)))
					db.ExecuteNonQuery("ALTER TABLE " + Name(table.Name) + " ADD COLUMN " + FieldDefinition(field, field.DefaultValue != null), null);
			}
			foreach (var index in table.Indexes)
				db.ExecuteNonQuery("CREATE " + (index.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Name(table.Name + "_IX" + index.Number)
					+ " ON " + Name(table.Name) + " (" + FieldList(index.Fields) + ")", null);
		}

		public void DropTableField(string tableName, string fieldName)
		{
			db.ExecuteNonQuery("ALTER TABLE " + Name(tableName) + " DROP COLUMN " + Name(fieldName), null);
		}

		public bool LoadInitialParams(string domain, string tableName, bool overwrite, string folder)
		{
			var query = new poSelectQuery("POSYS");
			query.AddColumns("POVALSTR");
			query.WherePhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateCompare(Reeb.SqlOM.SqlExpression.Field("POKEY"), query.ParameterValue("Application Language"), Reeb.SqlOM.CompareOperator.Equal));
			string language = db.SqlOmExecuteScalar<string>(query);
			string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData", language ?? "", folder, tableName.ToUpperInvariant() + ".xml");
			if (!File.Exists(fileName))
				return false;

			var data = new DataSet();
			data.ReadXml(fileName);
			DataTable source = data.Tables.Count > 0 ? data.Tables[0] : null;
			if (source == null)
				return true;
			var fields = new HashSet<string>(GetFieldNames(tableName), StringComparer.OrdinalIgnoreCase);
			var columns = source.Columns.Cast<DataColumn>().Where(c => fields.Contains(c.ColumnName)).ToList();
			foreach (DataRow row in source.Rows)
			{
				var args = new poDbCommandArgs();
				var values = columns.Select(c => args.AddValue(row[c])).ToList();
				db.ExecuteNonQuery("INSERT OR " + (overwrite ? "REPLACE" : "IGNORE") + " INTO " + Name(tableName)
					+ " (" + string.Join(", ", columns.Select(c => Name(c.ColumnName))) + ") VALUES (" + string.Join(", ", values) + ")", args);
			}
			return true;
		}

		private static string FieldList(string fields)
		{
			return string.Join(", ", fields.Split(',').Select(f => Name(f.Trim())));
		}

		private static string FieldDefinition(poSchemaDbTableField field, bool withNotNull)
		{
			string definition = Name(field.Name) + " " + SqlType(field);
			if (field.Required && withNotNull)
				definition += " NOT NULL";
			if (field.DefaultValue != null)
				definition += " DEFAULT " + Literal(field.DefaultValue);
			return definition;
		}

		/// <summary>Declared types that Mono.Data.Sqlite reads back as the matching CLR types.</summary>
		private static string SqlType(poSchemaDbTableField field)
		{
			switch (field.FieldType)
			{
				case poSchemaDbFieldType.String:
				case poSchemaDbFieldType.Nvarchar:
					return field.Size > 0 ? "NVARCHAR(" + field.Size + ")" : "NVARCHAR";
				case poSchemaDbFieldType.Short:
				case poSchemaDbFieldType.ShortInt:
					return "SMALLINT";
				case poSchemaDbFieldType.Int:
				case poSchemaDbFieldType.Integer:
					return "INT";
				case poSchemaDbFieldType.BigInt:
					return "BIGINT";
				case poSchemaDbFieldType.Decimal:
					return "DECIMAL";
				case poSchemaDbFieldType.DateTime:
					return "DATETIME";
				case poSchemaDbFieldType.Guid:
					// Text: the engine keeps its keys as GUID strings (poSys.SequentialGuid) and reads them as strings.
					return "NVARCHAR(38)";
				default:
					return "IMAGE";
			}
		}

		private static string Literal(object value)
		{
			if (value is string)
				return "'" + ((string)value).Replace("'", "''") + "'";
			if (value is bool)
				return (bool)value ? "1" : "0";
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
