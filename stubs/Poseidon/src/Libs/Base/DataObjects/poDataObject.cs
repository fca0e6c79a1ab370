// Stands in for Poseidon's poDataObject: one record of a host business object. Its fields are
// the columns of the object's table without the two-letter prefix (column HECODE = field "Code"),
// read and written by name.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Poseidon.Libs.Base.DataObjects
{
	public enum poDataObjectState
	{
		Unchanged,
		Created,
		Inserted,
		Modified,
		Deleted
	}

	public class poDataObject
	{
		internal Dictionary<string, object> Values { get; set; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Child collections that have been read, by child table.</summary>
		internal Dictionary<string, poDataObjectsCollection> Children { get; } = new Dictionary<string, poDataObjectsCollection>(StringComparer.OrdinalIgnoreCase);
		internal poDataObjectsCollection Collection { get; set; }

		public poDataObjectState DataObjectState { get; internal set; }

		public object GetValue(string name)
		{
			object value;
			return Values.TryGetValue(name, out value) && !(value is DBNull) ? value : null;
		}

		public T GetValue<T>(string name)
		{
			object value = GetValue(name);
			if (value == null)
				return default(T);
			if (value is T)
				return (T)value;
			Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
		}

		public void SetValue(string name, object value)
		{
			Values[name] = value;
			if (DataObjectState == poDataObjectState.Unchanged)
				DataObjectState = poDataObjectState.Modified;
		}

		public void EndEdit()
		{
		}

		public void Delete()
		{
			DataObjectState = poDataObjectState.Deleted;
		}

		/// <summary>The records of childTable whose field parentField holds this record's ID (read once).</summary>
		protected TCollection GetChildren<TCollection>(string childTable, string parentField) where TCollection : poDataObjectsCollection, new()
		{
			poDataObjectsCollection children;
			if (!Children.TryGetValue(childTable, out children))
			{
				var storage = poDataObjectsLogic.Read(Collection?.AppContext, childTable, parentField, GetValue("ID"));
				children = storage.CreateCollection<TCollection>(Collection?.AppContext);
				children.ParentField = parentField;
				Children[childTable] = children;
			}
			return (TCollection)children;
		}
	}
}
