using System.Threading.Tasks;

namespace TelleTix.Core.Login
{
	/// <summary>
	/// Logging in with a certificate; each platform handles it its own way.
	/// </summary>
	public interface ICertificateLogin
	{
		/// <summary>
		/// Запускает логин через сертификат.
		/// </summary>
		Task<LoginResult> AskCertAndDoLogin();

		bool IsSupported(); 

		/// <summary>
		/// Для Android выбор сертификата является отдельным экраном.
		/// На iOS выбор выполняется внутри приложения.
		/// На Windows представляет главный интерес.
		/// </summary>
		bool IsNativeManaged();
	}
}
