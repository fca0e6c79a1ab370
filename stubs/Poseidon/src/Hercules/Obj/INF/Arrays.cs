// Stands in for the Hercules ERP's typed payment-method data objects (object "PaymentMethods").
using Poseidon.Libs.Base.DataObjects;

namespace Hercules.Obj.INF.DataObjects.Arrays
{
	public class hePaymentMethodsCollection : poDataObjectsCollection<hePaymentMethodsDataObject>
	{
	}

	public class hePaymentMethodsDataObject : poDataObject
	{
		public hePaymentMethodLinesCollection PaymentMethodLines => GetChildren<hePaymentMethodLinesCollection>("hePaymentMethodLines", "PmmtID");
	}

	public class hePaymentMethodLinesCollection : poDataObjectsCollection<hePaymentMethodLinesDataObject>
	{
	}

	public class hePaymentMethodLinesDataObject : poDataObject
	{
	}
}
