// Stands in for Poseidon's poSchemaManager: the registry of what the loaded assemblies declare
// (add-ins, tables, actions, extensions and other attribute-registered items).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Poseidon.Libs.Base.Extensibility;

namespace Poseidon.Libs.Base.Schema
{
	public partial class poSchemaManager
	{
		public static poSchemaManager Instance { get; } = new poSchemaManager();

		private readonly List<Assembly> assemblies = new List<Assembly>();
		private readonly List<Type> types = new List<Type>();

		/// <summary>Adds the assembly's classes to the registry (once).</summary>
		public void Register(Assembly assembly)
		{
			lock (types)
			{
				if (assemblies.Contains(assembly))
					return;
				assemblies.Add(assembly);
				Type[] found;
				try
				{
					found = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException ex)
				{
					found = ex.Types.Where(t => t != null).ToArray();
				}
				types.AddRange(found.Where(t => t.IsClass && !t.IsAbstract).OrderBy(t => t.FullName, StringComparer.Ordinal));
			}
		}

		/// <summary>The registered classes that derive from T.</summary>
		public List<Type> GetTypes<T>()
		{
			lock (types)
				return types.Where(t => typeof(T).IsAssignableFrom(t)).ToList();
		}

		/// <summary>The registered classes carrying attribute TAttr, each with its attribute.</summary>
		public List<KeyValuePair<TAttr, Type>> GetAttributed<TAttr>() where TAttr : Attribute
		{
			lock (types)
				return types.SelectMany(t => t.GetCustomAttributes<TAttr>(false).Select(a => new KeyValuePair<TAttr, Type>(a, t))).ToList();
		}

		public Type GetAction(string applicationName, string name)
		{
			return GetAttributed<poSchemaActionAttribute>()
				.Where(p => p.Key.ApplicationName == applicationName && p.Key.Name == name)
				.Select(p => p.Value).FirstOrDefault();
		}

		/// <summary>The classes registered for an extension point (e.g. "Poseidon.SyncDatabase").</summary>
		public List<Type> GetExtensions(string extensionPoint)
		{
			return GetAttributed<poExtensionAttribute>().Where(p => p.Key.ExtensionPoint == extensionPoint).Select(p => p.Value).ToList();
		}
	}
}
