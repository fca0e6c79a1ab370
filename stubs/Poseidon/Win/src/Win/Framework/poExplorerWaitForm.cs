// Stands in for the host's UI framework (the explorer's IpoExplorer service): shows and closes the
// explorer's wait form; closing when none is shown does nothing.
using System;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Poseidon.Libs.Base;

namespace Poseidon.Win.Framework
{
	public class poExplorerWaitForm : IpoExplorer
	{
		readonly SplashScreenManager splash = new SplashScreenManager(null, typeof(WaitForm), false, false);

		/// <summary>The wait form while it is shown, else null.</summary>
		public WaitForm ActiveWaitForm { get { return splash.ActiveWaitForm; } }

		public void ShowWaitForm()
		{
			splash.ShowWaitForm();
			splash.SetWaitFormCaption("Please wait");
			splash.SetWaitFormDescription("Loading ...");
		}

		public void CloseWaitForm() { splash.CloseWaitForm(); }

		/// <summary>Calls ShowWaitForm or CloseWaitForm by name.</summary>
		public object InvokeMethod(string methodName, params object[] args)
		{
			switch (methodName)
			{
				case nameof(ShowWaitForm): ShowWaitForm(); return null;
				case nameof(CloseWaitForm): CloseWaitForm(); return null;
			}
			throw new MissingMethodException(GetType().FullName, methodName);
		}

		public T InvokeMethod<T>(string methodName, params object[] args) { return (T)InvokeMethod(methodName, args); }

		public void Dispose() { splash.Dispose(); }
	}
}
