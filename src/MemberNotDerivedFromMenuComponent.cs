namespace DrameTec.EasyMenu_Pro {
	using System;

	/// <summary>
	/// Thrown when CSS classes are asked for a type that is not an <see cref="ItemBase"/>.
	/// </summary>
	[Serializable]
	public class MemberNotDerivedFromMenuComponent : Exception {
		/// <summary>
		/// Initializes a new instance of the <see cref="MemberNotDerivedFromMenuComponent"/> class.
		/// </summary>
		public MemberNotDerivedFromMenuComponent() : base("The type of a menu component must derive from ItemBase.") {
		}
	}
}
