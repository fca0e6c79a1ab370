// Stands in for Poseidon's poDataCenter: the deployment (the host runs standalone) and its services.
using System;
using Poseidon.Libs.Base.Helpers;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.DataCenter
{
	public partial class poDataCenter
	{
		public static poDataCenter Instance { get; } = new poDataCenter();

		public poDataCenterType DCType => poDataCenterType.Standalone;

		public T GetService<T>(IpoAppContext appContext)
		{
			return poSys.Create<T>(typeof(T), appContext);
		}
	}
}
