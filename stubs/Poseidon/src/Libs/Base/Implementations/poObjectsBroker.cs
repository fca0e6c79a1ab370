// Stands in for Poseidon's object services: host objects created and called by name in this
// process. A class registered with [poSchemaObject(domain, name)] is that object; any other name
// is the ERP business object over table he<Name>. A call reaches the method whose [poObjectMethod]
// has that name, whatever its visibility, and then each Poseidon.ObjectLogicMethod extension of
// the object (AfterInvokeMethod), which may replace the result.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Base.Implementations
{
	public static class poObjectsBroker
	{
		/// <summary>The host object (domain, name), bound to the context.</summary>
		public static IpoObject CreateObject(IpoAppContext appContext, string domain, string name)
		{
			Type type = poSchemaManager.Instance.GetAttributed<poSchemaObjectAttribute>()
				.Where(p => p.Key.Domain == domain && p.Key.Name == name).Select(p => p.Value).FirstOrDefault();
			poObject target;
			if (type != null)
				target = poSys.Create<poObject>(type, appContext);
			else
			{
				target = poSys.Create<poDataObjectsLogic>(typeof(poDataObjectsLogic), appContext);
				((poDataObjectsLogic)target).Name = name;
			}
			return new poObjectProxy(appContext, target, domain, name);
		}

		public static object Call(IpoAppContext appContext, string domain, string name, string methodName, object[] args)
		{
			using (IpoObject target = CreateObject(appContext, domain, name))
				return target.InvokeMethod(methodName, args);
		}

		/// <summary>Calls target's method methodName, then the object's extensions.</summary>
		public static object Invoke(IpoAppContext appContext, object target, string domain, string name, string methodName, object[] args)
		{
			args = args ?? new object[0];
			MethodInfo method = poObjectMethodAttribute.Find(target.GetType(), methodName);
			if (method == null)
				throw new MissingMethodException(domain + "." + name, methodName);
			ParameterInfo[] parameters = method.GetParameters();
			object[] callArgs = parameters.Length > args.Length
				? args.Concat(parameters.Skip(args.Length).Select(p => p.HasDefaultValue ? p.DefaultValue : null)).ToArray()
				: args;
			object result;
			try
			{
				result = method.Invoke(method.IsStatic ? null : target, callArgs);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
			foreach (Type extension in poSchemaManager.Instance.GetAttributed<poExtensionAttribute>()
				.Where(p => p.Key.ExtensionPoint == "Poseidon.ObjectLogicMethod" && p.Key.Domain == domain && p.Key.ObjectName == name)
				.Select(p => p.Value))
				result = poSys.Create<poExtensionObjectLogic>(extension, appContext).AfterInvokeMethod(target, methodName, callArgs, result);
			return result;
		}

		/// <summary>The typed collection of an ERP object (he&lt;Name&gt;Collection), if the stand-in has one.</summary>
		public static Type FindCollectionType(string name)
		{
			return typeof(poObjectsBroker).Assembly.GetTypes()
				.FirstOrDefault(t => t.Name == "he" + name + "Collection" && typeof(poDataObjectsCollection).IsAssignableFrom(t));
		}

		private class poObjectProxy : IpoObject
		{
			private readonly IpoAppContext appContext;
			private readonly poObject target;
			private readonly string domain;
			private readonly string name;

			public poObjectProxy(IpoAppContext appContext, poObject target, string domain, string name)
			{
				this.appContext = appContext;
				this.target = target;
				this.domain = domain;
				this.name = name;
			}

			public object InvokeMethod(string methodName, params object[] args)
			{
				return Invoke(appContext, target, domain, name, methodName, args);
			}

			public T InvokeMethod<T>(string methodName, params object[] args)
			{
				return (T)InvokeMethod(methodName, args);
			}

			public void Dispose()
			{
				target.Dispose();
			}
		}
	}
}
