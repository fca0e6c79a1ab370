// Stands in for Poseidon's look-up arrays: "Domain;heTable[;variant]" names a select over the host
// table heTable; a variant that a Poseidon.SchemaDbTable extension of the table registers
// (RegisterLookUps) is that class's own select.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;

namespace Poseidon.Libs.Base.Schema
{
	public class poDbTableLookUpArray : IpoAppContextInit
	{
		protected IpoAppContext AppContext { get; private set; }

		void IpoAppContextInit.Init(IpoAppContext appContext)
		{
			AppContext = appContext;
		}

		public string TableName { get; set; }
		public List<string> Columns { get; } = new List<string>();
		public string DisplayField { get; set; }
		public string KeyField { get; set; } = "heID";
		public string SortField { get; set; }
		public string LogicalObjectName { get; set; }
		public bool IsFiltered { get; set; }

		protected virtual void Init()
		{
		}

		/// <summary>The select of the array: its Columns (all when none) of its table, by SortField.</summary>
		public virtual poSelectQuery SelectQuery()
		{
			var query = new poSelectQuery(TableName);
			query.AddColumns(Columns.Count > 0 ? Columns.ToArray() : new[] { "*" });
			if (!string.IsNullOrEmpty(SortField))
				query.OrderByTerms.Add(new OrderByTerm(SortField, query.BaseTable));
			return query;
		}

		/// <summary>Opens the record's edit form; the stand-in's arrays have none.</summary>
		public virtual void OpenEditForm(object editValue)
		{
		}

		/// <summary>The array named by provider ("Domain;heTable[;variant]").</summary>
		public static poDbTableLookUpArray Get(IpoAppContext appContext, string provider)
		{
			string[] parts = provider.Split(';');
			string tableName = parts[1];
			Type type = typeof(poDbTableLookUpArray);
			if (parts.Length > 2)
			{
				var lookUps = new Dictionary<string, Type>();
				foreach (Type extension in poSchemaManager.Instance.GetAttributed<poExtensionAttribute>()
					.Where(p => p.Key.ExtensionPoint == "Poseidon.SchemaDbTable" && p.Key.Domain == parts[0]
						&& string.Equals(p.Key.ObjectName, tableName, StringComparison.OrdinalIgnoreCase))
					.Select(p => p.Value))
					poSys.Create<poExtensionSchemaDbTable>(extension, appContext).RegisterLookUps(lookUps);
				Type registered;
				if (lookUps.TryGetValue(parts[2], out registered))
					type = registered;
			}
			var lookUp = poSys.Create<poDbTableLookUpArray>(type, appContext);
			lookUp.TableName = tableName;
			lookUp.Init();
			return lookUp;
		}

		/// <summary>The display field (else heName) of the array's row whose key is value; null when none.</summary>
		public static object GetDisplayValue(IpoAppContext appContext, string provider, object value)
		{
			poDbTableLookUpArray lookUp = Get(appContext, provider);
			DataTable table = appContext.Db.SqlOmExecuteResultSet(lookUp.SelectQuery()).Tables[0];
			DataColumn display = table.Columns[lookUp.DisplayField ?? "heName"];
			DataRow row = table.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r[lookUp.KeyField], value));
			return row == null || display == null ? null : row[display];
		}

		public static poSelectQuery GetQuery(IpoAppContext appContext, string provider)
		{
			return Get(appContext, provider).SelectQuery();
		}
	}
}
