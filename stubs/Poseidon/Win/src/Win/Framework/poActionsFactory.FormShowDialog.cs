// Stands in for the host's UI framework (IpoActionsFactory.FormShowDialog): runs a form action with
// its form shown modally over owner; the caller reads the form's answers from args.OutArgs.
using System;
using Hercules.Libs.UI.Schema;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Interfaces;

namespace Poseidon.Win.Framework
{
	public partial class poActionsFactory
	{
		/// <summary>True after the form closed normally; false when the action is missing, refused or aborted.</summary>
		public bool FormShowDialog(string applicationName, string actionName, object owner, poFormArgs args)
		{
			Type type = poSchemaManager.Instance.GetAction(applicationName, actionName);
			heActionFormBase action = type == null ? null : poSys.Create<poAction>(type, appContext) as heActionFormBase;
			if (action == null)
			{
				appContext.GetService<IpoDialogs>().ShowError(applicationName, string.Format("The action {0};{1} does not exist.", applicationName, actionName));
				return false;
			}
			return action.ShowDialog(owner, args);
		}
	}
}
