// Stands in for the host's UI framework (Poseidon.Win.Forms): the base of the host's forms. It holds
// the context, the panels the designer code fills, the binding sources by alias, the arguments it
// was opened with, and calls its [poFormMethod] methods by name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Win.Controls.VS;

namespace Poseidon.Win.Forms
{
	/// <summary>Names a form method that IpoObject.InvokeMethod calls.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class poFormMethodAttribute : Attribute
	{
		public poFormMethodAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	/// <summary>The binding sources of a form, found by alias.</summary>
	public class poBindingSourceCollection
	{
		readonly List<poBindingSource> list = new List<poBindingSource>();
		public void Add(poBindingSource bindingSource) { list.Add(bindingSource); }
		/// <summary>The source with this alias, or null.</summary>
		public poBindingSource this[string alias] { get { return list.FirstOrDefault(b => b.Alias == alias); } }
	}

	public class poBaseF : XtraForm, IpoForm, IpoObject, IpoAppContextInit
	{
		public poBaseF()
		{
			DynamicContainer = new Container();
			RootPanel = new PanelControl { Name = "RootPanel", Dock = DockStyle.Fill };
			MainPanel = new PanelControl { Name = "MainPanel", Dock = DockStyle.Fill };
			RootPanel.Controls.Add(MainPanel);
			Controls.Add(RootPanel);
			StartPosition = FormStartPosition.CenterScreen;
		}

		public IpoAppContext AppContext { get; private set; }
		/// <summary>What the form was opened with and hands back (OutArgs).</summary>
		public poFormArgs Args { get; set; } = new poFormArgs();
		/// <summary>The outer panel of the form's client area; MainPanel sits in it.</summary>
		public PanelControl RootPanel { get; }
		/// <summary>The panel the form's controls go into.</summary>
		public PanelControl MainPanel { get; }
		/// <summary>The container of the components the form creates in code (binding sources).</summary>
		public IContainer DynamicContainer { get; }
		public poBindingSourceCollection BindingSources { get; } = new poBindingSourceCollection();

		public object BindingSourceByAlias(string alias) { return BindingSources[alias]; }

		void IpoAppContextInit.Init(IpoAppContext appContext) { AppContext = appContext; }

		/// <summary>Called by the host once the form is created and its arguments are set.</summary>
		protected virtual void Init() { }

		/// <summary>
		/// Creates the window handle (so Invoke works before the form is shown), then runs Init.
		/// </summary>
		internal virtual void InitForm()
		{
			CreateHandle();
			Init();
		}

		/// <summary>Shows the form modally; true when it closed normally.</summary>
		public bool ShowDialog(object owner)
		{
			IWin32Window window = owner as IWin32Window;
			if (window != null) base.ShowDialog(window);
			else base.ShowDialog();
			return true;
		}

		#region IpoObject
		/// <summary>Calls the [poFormMethod] method of that name (any visibility) with the arguments.</summary>
		public object InvokeMethod(string methodName, params object[] args)
		{
			for (Type t = GetType(); t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					poFormMethodAttribute a = m.GetCustomAttribute<poFormMethodAttribute>();
					if (a == null || a.Name != methodName || m.GetParameters().Length != (args?.Length ?? 0)) continue;
					try { return m.Invoke(this, args); }
					catch (TargetInvocationException ex) when (ex.InnerException != null)
					{
						ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
						throw;
					}
				}
			}
			throw new MissingMethodException(GetType().FullName, methodName);
		}

		public T InvokeMethod<T>(string methodName, params object[] args) { return (T)InvokeMethod(methodName, args); }
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing) DynamicContainer.Dispose();
			base.Dispose(disposing);
		}
	}
}
