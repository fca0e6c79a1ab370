// Stands in for Poseidon's data-object storage and paths: what a host object's "Get" returns
// (the records, turned into a collection by CreateCollection), what "GetPath" gives (the filters
// of the read) and what "SavePath" gives (handed back to "Save").
using System;
using System.Collections.Generic;
using System.Linq;
using Poseidon.Libs.Base.Implementations;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.DataObjects
{
	[Serializable]
	public class poDataObjectsStorage
	{
		internal string TableName { get; }
		internal List<poDataObject> Items { get; }
		internal poDataObjectsStructure Structure { get; }

		internal poDataObjectsStorage(string tableName, List<poDataObject> items, poDataObjectsStructure structure)
		{
			TableName = tableName;
			Items = items;
			Structure = structure;
		}

		/// <summary>The records as a collection of the object's own record type (typed where the stand-in has one).</summary>
		public poDataObjectsCollection CreateCollection(IpoAppContext appContext)
		{
			Type type = poObjectsBroker.FindCollectionType(TableName.Substring(2)) ?? typeof(poDataObjectsCollection);
			return (poDataObjectsCollection)GetType().GetMethods().Single(m => m.Name == nameof(CreateCollection) && m.IsGenericMethod)
				.MakeGenericMethod(type).Invoke(this, new object[] { appContext });
		}

		public T CreateCollection<T>(IpoAppContext appContext) where T : poDataObjectsCollection, new()
		{
			var collection = new T { AppContext = appContext, TableName = TableName, Structure = Structure };
			foreach (poDataObject item in Items)
				collection.Items.Add(collection.Materialise(item.Values, item.DataObjectState));
			return collection;
		}
	}

	public enum poDataObjectsGetPathFilterKind
	{
		Equals,
		/// <summary>Read here as Equals.</summary>
		Branch
	}

	[Serializable]
	public class poDataObjectsGetPathFilter
	{
		public poDataObjectsGetPathFilterKind Kind { get; }
		public string FieldName { get; }
		public object Value { get; }

		public poDataObjectsGetPathFilter(poDataObjectsGetPathFilterKind kind, string fieldName, object value)
		{
			Kind = kind;
			FieldName = fieldName;
			Value = value;
		}
	}

	[Serializable]
	public class poDataObjectsGetPath
	{
		public List<poDataObjectsGetPathFilter> Filters { get; } = new List<poDataObjectsGetPathFilter>();
	}

	[Serializable]
	public class poDataObjectsSavePath
	{
	}
}
