namespace App.Core.Settings {
	using Xamarin.Forms;

	public enum ViewVersions {
		/// <summary>
		/// No = 0 is the unset value; Tablet and Mobile are explicitly 1 and 2.
		/// </summary>
		No = 0,
        Tablet = 1,
        Mobile = 2,
    }
}
