// Stands in for the host's UI framework (IpoFormsFactory): creates a host form with its arguments,
// ready to show.
using System;

namespace Poseidon.Libs.Base.Interfaces
{
	public interface IpoFormsFactory
	{
		IpoForm Create<TForm>(poFormArgs args) where TForm : IpoForm;
		IpoForm Create(Type formType, poFormArgs args);
	}
}
