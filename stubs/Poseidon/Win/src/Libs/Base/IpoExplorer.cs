// Stands in for the host's UI framework (IpoExplorer): the explorer as the forms reach it, for its
// wait form (directly or by name through InvokeMethod).
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base
{
	public interface IpoExplorer : IpoObject
	{
		void ShowWaitForm();
		void CloseWaitForm();
	}
}
