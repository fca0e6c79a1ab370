/*
 * Declares a schema action that hands all of its behaviour to the generic transfer base action,
 * with the form class sedfAtlantisTransferF as the type argument.
 */
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Poseidon.Win.Forms;
using Poseidon.Win.Controls;
using Poseidon.Libs.Base;
using Poseidon.Win.Framework;
using Poseidon.Libs.Base.Schema;

using Hercules.Libs.Base;
using Hercules.Libs.Base.Schema;
using Hercules.Win.Forms;
using DevExpress.XtraLayout;
using seDataTransfer.Obj.Connectivity;
using Hercules.Libs.UI;
using Hercules.Win.Framework;

namespace seDataTransfer.Win.Connectivity.SystemForms;

/// <summary>
/// These attributes tag the action with the name "Hercules"/"sedfAtlantisTransfer" and with the
/// Hercules module and the Standard package.
/// </summary>
[poSchemaActionAttribute("Hercules", "sedfAtlantisTransfer")]
[poSchemaActionModuleAttribute(heApplicationModules.Hercules)]
[poSchemaActionPackageAttribute(heApplicationPackages.Standard)]
public class sedfAtlantisTransferAction : sedfTransferBaseAction<sedfAtlantisTransferF>
{
	/// <summary>
	/// The parameterless constructor adds nothing, so construction is left entirely to the base
	/// action.
	/// </summary>
	public sedfAtlantisTransferAction()
	{
	}
}
