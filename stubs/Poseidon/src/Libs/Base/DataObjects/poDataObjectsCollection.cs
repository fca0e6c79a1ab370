// Stands in for Poseidon's data-object collections: the records a host object's "Get" read, with
// new records added (BaseNew/BaseAdd) before they go back through "Save" (Storage).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.DataObjects
{
	public class poDataObjectsCollection
	{
		internal IpoAppContext AppContext { get; set; }
		internal string TableName { get; set; }
		/// <summary>For a child collection, the field holding the parent's ID.</summary>
		internal string ParentField { get; set; }
		internal List<poDataObject> Items { get; } = new List<poDataObject>();

		public List<poDataObject> DataObjects => Items;
		public poDataObjectsCollectionLogic Logic { get; } = new poDataObjectsCollectionLogic();
		public poDataObjectsStructure Structure { get; internal set; } = new poDataObjectsStructure();
		public poDataObjectsStorage Storage => new poDataObjectsStorage(TableName, Items, Structure);

		/// <summary>The record type of the collection.</summary>
		protected virtual poDataObject CreateItem()
		{
			return new poDataObject();
		}

		internal poDataObject Materialise(Dictionary<string, object> values, poDataObjectState state)
		{
			poDataObject item = CreateItem();
			item.Values = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
			item.DataObjectState = state;
			item.Collection = this;
			return item;
		}

		/// <summary>A new record with a new ID, not yet in the collection.</summary>
		public poDataObject BaseNew()
		{
			poDataObject item = CreateItem();
			item.Collection = this;
			item.Values["ID"] = poSys.SequentialGuid();
			item.DataObjectState = poDataObjectState.Created;
			return item;
		}

		public void BaseAdd(poDataObject item)
		{
			item.Collection = this;
			if (!Items.Contains(item))
				Items.Add(item);
		}
	}

	/// <summary>A collection of typed records.</summary>
	public class poDataObjectsCollection<T> : poDataObjectsCollection, IEnumerable<T> where T : poDataObject, new()
	{
		public new List<T> DataObjects => Items.Cast<T>().ToList();
		public int Count => Items.Count;
		public T this[int index] => (T)Items[index];

		protected override poDataObject CreateItem()
		{
			return new T();
		}

		public T New()
		{
			return (T)BaseNew();
		}

		/// <summary>A new record made by init, added to the collection.</summary>
		public T New(Action<T> init)
		{
			T item = New();
			init(item);
			return item;
		}

		public void Add(T item)
		{
			BaseAdd(item);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return Items.Cast<T>().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The business-logic switches of a collection.</summary>
	public class poDataObjectsCollectionLogic
	{
		public bool ConstraintsDisabled { get; private set; }

		public void DisableConstraints()
		{
			ConstraintsDisabled = true;
		}
	}

	/// <summary>The fields of a collection's records (field name → CLR type).</summary>
	public class poDataObjectsStructure
	{
		public Dictionary<string, Type> Fields { get; } = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
	}
}
