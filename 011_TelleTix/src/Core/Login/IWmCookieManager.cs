namespace TelleTix.Core.Login
{
    /// <summary>
    /// на iOS для CertificateLogin необходимо удалять кукиз, пока это не обнаружено
    /// </summary>
	public interface IWmCookieManager
	{
		/// <summary>
		/// Удаляет кукиз, относящиеся к домену сервиса
		/// </summary>
		void ClearWmCookies();
	}
}
