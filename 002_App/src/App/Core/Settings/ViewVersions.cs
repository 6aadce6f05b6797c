namespace App.Core.Settings {
	using Xamarin.Forms;

	public enum ViewVersions {
		/// <summary>
		/// No = 0 is the unset value (the layout follows the device); PseudoClasses (grid) and
		/// SpecificTypes (list) are explicitly 1 and 2.
		/// </summary>
		No = 0,
        PseudoClasses = 1,
        SpecificTypes = 2,
    }
}
