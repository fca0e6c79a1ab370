// Stands in for Poseidon's poObjectMethod attribute: names a method that the host calls by that
// name, whatever the method's visibility.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Poseidon.Libs.Base
{
	[AttributeUsage(AttributeTargets.Method)]
	public partial class poObjectMethodAttribute : Attribute
	{
		public string Name { get; }

		public poObjectMethodAttribute(string name)
		{
			Name = name;
		}

		/// <summary>Calls target's method named name (by the attribute), searching its class and base classes.</summary>
		public static object Invoke(object target, string name, object[] args)
		{
			MethodInfo method = Find(target.GetType(), name);
			if (method == null)
				throw new MissingMethodException(target.GetType().FullName, name);
			try
			{
				return method.Invoke(method.IsStatic ? null : target, args);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}

		public static MethodInfo Find(Type type, string name)
		{
			const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo method in t.GetMethods(flags))
				{
					var attribute = method.GetCustomAttribute<poObjectMethodAttribute>();
					if (attribute != null && attribute.Name == name)
						return method;
				}
			}
			return null;
		}
	}
}
