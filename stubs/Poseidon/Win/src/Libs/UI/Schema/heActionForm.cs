// Stands in for the host's UI framework (Hercules.Libs.UI.Schema): the action that opens a form. It
// validates (ValidateCore; RequiredCompany: the session must have a current company), creates the form
// through FormCreate (the forms factory: arguments, [poFactoryInit] properties, Init), then shows it
// unless AbortAction was set. A validation error is shown through the dialog service.
using System;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Win.Forms;
using Poseidon.Win.Framework;

namespace Hercules.Libs.UI.Schema
{
	public abstract class heActionFormBase : poAction
	{
		readonly bool modal;

		/// <param name="modal">Whether Execute shows the form as a dialog.</param>
		protected heActionFormBase(bool modal)
		{
			this.modal = modal;
		}

		/// <summary>The action needs the session's current company.</summary>
		public bool RequiredCompany { get; set; }
		/// <summary>Set during FormCreate to drop the form instead of showing it.</summary>
		public bool AbortAction { get; set; }
		/// <summary>The arguments the form is created with (new ones when the caller gives none).</summary>
		public poFormArgs Args { get; set; }
		/// <summary>The form of the last run (null when none was created).</summary>
		public IpoForm Form { get; private set; }

		protected abstract Type FormType { get; }

		/// <summary>Throws when the action cannot run.</summary>
		protected virtual void ValidateCore()
		{
			if (RequiredCompany && string.IsNullOrEmpty(AppContext.GetService<heSystemParams>()?.CurrentCompanyID))
				throw new InvalidOperationException("The action needs a company.");
		}

		protected virtual IpoForm FormCreate(poFormArgs args)
		{
			IpoFormsFactory factory = AppContext.GetService<IpoFormsFactory>() ?? new poFormsFactory(AppContext);
			return factory.Create(FormType, args);
		}

		public override void Execute()
		{
			Run(null, modal);
		}

		/// <summary>Runs the action with the form shown modally over owner; true when the form was shown and closed.</summary>
		public bool ShowDialog(object owner, poFormArgs args)
		{
			Args = args;
			return Run(owner, true);
		}

		bool Run(object owner, bool dialog)
		{
			try
			{
				ValidateCore();
			}
			catch (Exception ex)
			{
				AppContext.GetService<IpoDialogs>()?.ShowError(GetType().Name, ex.Message);
				return false;
			}
			AbortAction = false;
			Form = FormCreate(Args ?? (Args = new poFormArgs()));
			if (AbortAction)
			{
				Form.Dispose();
				return false;
			}
			poBaseF form = (poBaseF)Form;
			if (!dialog)
			{
				form.Show();
				return true;
			}
			try { return form.ShowDialog(owner); }
			finally { form.Dispose(); }
		}
	}

	public class heActionForm<T> : heActionFormBase where T : IpoForm
	{
		public heActionForm(bool modal) : base(modal) { }

		protected override Type FormType { get { return typeof(T); } }
	}
}
