namespace App.Core.DevicePlatform {
	using System;
	using System.Threading.Tasks;

	public interface IAppInfo {
		string GetUserAgent();
		string GetApiUrl();
		string GetName();
		byte[] GetSeed();

		/// <summary>
		/// Returns a list of all the URI schemes that are supported by the app.
		/// </summary>
		string[] GetSupportedSchemes();

		/// <summary>
		/// Returns true if the URI scheme is supported by the app, or false otherwise.
		/// </summary>
		bool IsSupportedScheme(Uri uri);

		/// <summary>
		/// A separate check from IsSupportedScheme.
		/// </summary>
		bool IsSupportedSiteUri(Uri uri);
		/// <summary>
		/// Asynchronous, unlike the void IDevicePlatform.OpenUri.
		/// </summary>
		Task OpenUri(string uri);
		Task RequestReview();
	}
}
