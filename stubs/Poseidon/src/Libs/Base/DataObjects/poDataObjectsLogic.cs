// Stands in for the Hercules ERP's business objects ("Countries", "Companies", …): each is a host
// object over table he<Name>, whose "GetPath", "Get", "SavePath" and "Save" read and write the
// records of that table (field X = column HEX); "Get" passes its collection to "sDoAfterGet",
// which the Poseidon.ObjectLogicMethod extensions of the object see.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Poseidon.Libs.Base.Implementations;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;

namespace Poseidon.Libs.Base.DataObjects
{
	public class poDataObjectsLogic : poObject
	{
		/// <summary>The object's name, e.g. "Countries".</summary>
		public string Name { get; internal set; }
		public string TableName => "he" + Name;

		[poObjectMethod("GetPath")]
		private poDataObjectsGetPath GetPath()
		{
			return new poDataObjectsGetPath();
		}

		[poObjectMethod("SavePath")]
		private poDataObjectsSavePath SavePath()
		{
			return new poDataObjectsSavePath();
		}

		[poObjectMethod("Get")]
		private poDataObjectsStorage Get(poDataObjectsGetPath path)
		{
			var storage = Read(AppContext, TableName, path?.Filters.Select(f => new KeyValuePair<string, object>(f.FieldName, f.Value)).ToArray());
			var collection = storage.CreateCollection(AppContext);
			poObjectsBroker.Invoke(AppContext, this, "Hercules", Name, "sDoAfterGet", new object[] { collection });
			return collection.Storage;
		}

		[poObjectMethod("sDoAfterGet")]
		private void sDoAfterGet(poDataObjectsCollection collection)
		{
		}

		[poObjectMethod("Save")]
		private poActionLogger Save(poDataObjectsStorage storage, poDataObjectsSavePath path)
		{
			var logger = new poActionLogger();
			try
			{
				Write(AppContext, storage.TableName, storage.Items, null, null);
			}
			catch (Exception ex)
			{
				logger.Merge(ex);
			}
			return logger;
		}

		/// <summary>The records of the table whose fields equal the filters' values.</summary>
		internal static poDataObjectsStorage Read(IpoAppContext appContext, string tableName, params KeyValuePair<string, object>[] filters)
		{
			var query = new poSelectQuery(tableName);
			query.AddColumns("*");
			foreach (var filter in filters ?? new KeyValuePair<string, object>[0])
				query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field(Column(filter.Key)), query.ParameterValue(filter.Value), CompareOperator.Equal));
			DataTable table = appContext.Db.SqlOmExecuteResultSet(query).Tables[0];
			var structure = new poDataObjectsStructure();
			foreach (DataColumn column in table.Columns)
				structure.Fields[Field(column.ColumnName)] = column.DataType;
			var items = table.Rows.Cast<DataRow>().Select(row => new poDataObject
			{
				Values = table.Columns.Cast<DataColumn>().ToDictionary(c => Field(c.ColumnName), c => row[c] is DBNull ? null : row[c], StringComparer.OrdinalIgnoreCase)
			}).ToList();
			return new poDataObjectsStorage(tableName, items, structure);
		}

		internal static poDataObjectsStorage Read(IpoAppContext appContext, string tableName, string field, object value)
		{
			return Read(appContext, tableName, new KeyValuePair<string, object>(field, value));
		}

		/// <summary>Inserts, updates or deletes each changed record, then its children.</summary>
		private static void Write(IpoAppContext appContext, string tableName, List<poDataObject> items, string parentField, object parentID)
		{
			var columns = new HashSet<string>(appContext.Db.ExecuteResultSet("SELECT * FROM [" + tableName + "] WHERE 0 = 1", null)
				.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName), StringComparer.OrdinalIgnoreCase);
			foreach (poDataObject item in items)
			{
				if (parentField != null && item.GetValue(parentField) == null)
					item.Values[parentField] = parentID;
				var values = item.Values.Where(v => columns.Contains(Column(v.Key))).ToList();
				switch (item.DataObjectState)
				{
					case poDataObjectState.Created:
					case poDataObjectState.Inserted:
						var insert = new poInsertQuery(tableName);
						foreach (var value in values)
							insert.Terms.Add(new UpdateTerm(Column(value.Key), insert.ParameterValue(value.Value ?? DBNull.Value)));
						appContext.Db.SqlOmExecuteNonQuery(insert);
						item.DataObjectState = poDataObjectState.Inserted;
						break;
					case poDataObjectState.Modified:
						var update = new poUpdateQuery(tableName);
						foreach (var value in values)
							update.Terms.Add(new UpdateTerm(Column(value.Key), update.ParameterValue(value.Value ?? DBNull.Value)));
						update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEID"), update.ParameterValue(item.GetValue("ID")), CompareOperator.Equal));
						appContext.Db.SqlOmExecuteNonQuery(update);
						break;
					case poDataObjectState.Deleted:
						var delete = new poDeleteQuery(tableName);
						delete.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEID"), delete.ParameterValue(item.GetValue("ID")), CompareOperator.Equal));
						appContext.Db.SqlOmExecuteNonQuery(delete);
						break;
				}
				foreach (var children in item.Children.Values)
					Write(appContext, children.TableName, children.Items, children.ParentField, item.GetValue("ID"));
			}
		}

		/// <summary>Column HECODE → field "CODE".</summary>
		private static string Field(string column) => column.Length > 2 ? column.Substring(2) : column;

		private static string Column(string field) => "HE" + field;
	}
}
