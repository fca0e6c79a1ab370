// Stands in for Poseidon's poDefinedMenuItemProperties: what a new explorer menu entry shows and does.
namespace Poseidon.Libs.UI.Explorer
{
	public class poDefinedMenuItemProperties
	{
		public string Name { get; set; }
		public string Text { get; set; }
		/// <summary>"Application;Action": the action a click invokes.</summary>
		public string Tag { get; set; }
		/// <summary>Puts a separator before the entry.</summary>
		public bool BeginGroup { get; set; }
	}
}
