// Stands in for Poseidon's data metadata model: the tables an add-in exposes to the host.
using System.Collections.Generic;

namespace Poseidon.Libs.Base.Schema
{
	public class poDataMetadataModel
	{
		public List<poDataMetadataModelItem> Items { get; } = new List<poDataMetadataModelItem>();

		public void AddItem(poDataMetadataModelItem item)
		{
			Items.Add(item);
		}
	}

	public class poDataMetadataModelItem
	{
		public string TableName { get; }
		public poDataMetadataModelItemKind Kind { get; }
		public bool ReadOnly { get; }
		/// <summary>The InitialData sub-folder the item's rows come from.</summary>
		public string Folder { get; set; }

		public poDataMetadataModelItem(string tableName, poDataMetadataModelItemKind kind, bool readOnly)
		{
			TableName = tableName;
			Kind = kind;
			ReadOnly = readOnly;
		}
	}

	public enum poDataMetadataModelItemKind
	{
		Operative
	}
}
