// Stands in for the host's UI framework (Poseidon.Win.Controls.Complex): grid editors that choose a
// value of a host look-up array ("Domain;heTable[;variant]"), loaded through the array's select.
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Win.Controls.Complex
{
	public class poRepositoryLookUpArray : RepositoryItemLookUpEdit
	{
		/// <summary>The look-up array's name.</summary>
		public string LookUpArrayDefinition { get; set; }
		/// <summary>Whether the bound object takes the value while it is chosen (kept).</summary>
		public bool UpdateImmediatelyObject { get; set; }
		/// <summary>Keeps only the rows for which it returns true.</summary>
		public event Func<object, DataRow, bool> FilterRaw;

		/// <summary>Loads the array's rows (those FilterRaw keeps) with its key and display fields.</summary>
		public void Load(IpoAppContext appContext)
		{
			if (string.IsNullOrEmpty(LookUpArrayDefinition)) return;
			poDbTableLookUpArray lookUp = poDbTableLookUpArray.Get(appContext, LookUpArrayDefinition);
			DataTable table = appContext.Db.SqlOmExecuteResultSet(lookUp.SelectQuery()).Tables[0];
			if (FilterRaw != null)
			{
				DataTable kept = table.Clone();
				foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => FilterRaw(this, r))) kept.ImportRow(row);
				table = kept;
			}
			ValueMember = Field(table, lookUp.KeyField);
			DisplayMember = Field(table, lookUp.DisplayField) ?? Field(table, "heName") ?? ValueMember;
			DataSource = table;
		}

		static string Field(DataTable table, string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			DataColumn c = table.Columns.Cast<DataColumn>().FirstOrDefault(x => string.Equals(x.ColumnName, name, StringComparison.OrdinalIgnoreCase));
			return c?.ColumnName;
		}
	}

	/// <summary>The look-up of a tree-shaped array (shown as a flat list here).</summary>
	public class poRepositoryLookUpTreeArray : poRepositoryLookUpArray { }
}
