// Stands in for Poseidon's poSchemaManager: the items registered with poRegisterSchemaItemAttribute-
// derived attributes, each created and handed the context, and the list of an add-in's obsolete files.
using System;
using System.Collections.Generic;
using System.Linq;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.Schema
{
	public partial class poSchemaManager
	{
		/// <summary>An instance of each class whose attribute TAttr the filter keeps, in registry order.</summary>
		public List<TItem> GetItems<TAttr, TItem>(Func<IEnumerable<TAttr>, IEnumerable<TAttr>> filter, IpoAppContext appContext) where TAttr : poRegisterSchemaItemAttribute
		{
			var registered = GetAttributed<TAttr>();
			// Attributes compare equal by value, so the kept ones are told apart by reference.
			var kept = filter(registered.Select(p => p.Key)).ToList();
			return registered.Where(p => kept.Any(k => ReferenceEquals(k, p.Key))).Select(p => CreateItem<TAttr, TItem>(p.Key, p.Value, appContext)).ToList();
		}

		/// <summary>An instance of the class registered as (domain, name), or default.</summary>
		public TItem GetOrDefault<TAttr, TItem>(string domain, string name, IpoAppContext appContext) where TAttr : poRegisterSchemaItemAttribute
		{
			var found = GetAttributed<TAttr>().Where(p => p.Key.Domain == domain && p.Key.Name == name).ToList();
			return found.Count == 0 ? default(TItem) : CreateItem<TAttr, TItem>(found[0].Key, found[0].Value, appContext);
		}

		private static TItem CreateItem<TAttr, TItem>(TAttr attribute, Type type, IpoAppContext appContext) where TAttr : poRegisterSchemaItemAttribute
		{
			attribute.Init(new poSchemaItem(), type);
			return poSys.Create<TItem>(type, appContext);
		}

		/// <summary>The files an add-in leaves behind on removal (paths under the program's folder).</summary>
		public class poUnusedFiles
		{
			public List<string> Files { get; set; }
		}
	}
}
