// Stands in for the host's UI framework (Poseidon.Libs.UI.Schema): the items of a form's menu and the
// grid modes of a defined form's layout.
namespace Poseidon.Libs.UI.Schema
{
	/// <summary>What a menu item or navigator button does; the forms use both sets of names.</summary>
	public enum poFormMenuItemKind
	{
		Submit, Save, SaveAndClose, Exit, Reload, NavFirst, NavPrev, NavNext, NavLast,
		fmRefresh, fmSave, fmCancel, fmClose, fmCustom, fmCustom2, fmFirst, fmPrevious, fmNext, fmLast
	}

	public enum poFormMenuItemStyle { Default, ddbsVisible }

	/// <summary>Whether a defined form's grid has the host's record navigator under it.</summary>
	public enum poDefinedLayoutGridMode { NoNavigator, grmDefault }

	public class poFormMenuItem
	{
		string caption;
		public poFormMenuItemKind Kind { get; set; }
		public poFormMenuItemStyle Style { get; set; }
		public string Name { get; set; }
		public bool Enabled { get; set; } = true;
		/// <summary>The text shown; by default the kind's name without its "fm"/"Nav" prefix.</summary>
		public string Caption
		{
			get { return caption ?? DefaultCaption(Kind); }
			set { caption = value; }
		}

		static string DefaultCaption(poFormMenuItemKind kind)
		{
			switch (kind)
			{
				case poFormMenuItemKind.SaveAndClose: return "Save and close";
				case poFormMenuItemKind.fmRefresh: return "Refresh";
			}
			string name = kind.ToString();
			if (name.StartsWith("fm")) name = name.Substring(2);
			else if (name.StartsWith("Nav")) name = name.Substring(3);
			return name;
		}
	}
}
