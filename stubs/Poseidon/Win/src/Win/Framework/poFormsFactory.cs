// Stands in for the host's UI framework (the forms factory): creates the form with the context, hands
// it its arguments, fills its [poFactoryInit] properties from InArgs (by name), then initialises it.
using System;
using System.ComponentModel;
using System.Reflection;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Attributes;
using Poseidon.Win.Forms;

namespace Poseidon.Win.Framework
{
	public class poFormsFactory : IpoFormsFactory
	{
		readonly IpoAppContext appContext;

		public poFormsFactory(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		public IpoForm Create<TForm>(poFormArgs args) where TForm : IpoForm
		{
			return Create(typeof(TForm), args);
		}

		public IpoForm Create(Type formType, poFormArgs args)
		{
			poBaseF form = poSys.Create<poBaseF>(formType, appContext);
			try
			{
				form.Args = args ?? new poFormArgs();
				foreach (PropertyInfo p in formType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
				{
					object value;
					if (p.CanWrite && p.IsDefined(typeof(poFactoryInitAttribute), true) && form.Args.InArgs.TryGetValue(p.Name, out value))
						p.SetValue(form, ConvertTo(value, p.PropertyType));
				}
				form.InitForm();
				return form;
			}
			catch
			{
				form.Dispose();
				throw;
			}
		}

		static object ConvertTo(object value, Type type)
		{
			if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value)) return value;
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			if (t.IsEnum) return Enum.ToObject(t, value);
			TypeConverter converter = TypeDescriptor.GetConverter(t);
			if (converter.CanConvertFrom(value.GetType())) return converter.ConvertFrom(value);
			return Convert.ChangeType(value, t);
		}
	}
}
