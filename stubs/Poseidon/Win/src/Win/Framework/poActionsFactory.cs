// Stands in for Poseidon's actions factory (IpoActionsFactory): finds the [poSchemaAction] class
// of (application, name), creates it with the context and executes it; an unknown action is
// reported through the dialog service.
using System;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Interfaces;

namespace Poseidon.Win.Framework
{
	public partial class poActionsFactory : IpoActionsFactory
	{
		private readonly IpoAppContext appContext;

		public poActionsFactory(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		public void Invoke(string applicationName, string actionName)
		{
			Type type = poSchemaManager.Instance.GetAction(applicationName, actionName);
			if (type == null)
			{
				appContext.GetService<IpoDialogs>().ShowError(applicationName, string.Format("The action {0};{1} does not exist.", applicationName, actionName));
				return;
			}
			poSys.Create<poAction>(type, appContext).Execute();
		}
	}
}
