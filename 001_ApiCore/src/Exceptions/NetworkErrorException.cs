/*
 * Wraps another exception as a network error with the same message, storing it through the
 * write-only Inner property.
 */
namespace Api.Core.Exceptions
{
    /// <summary>
    /// Базовый класс для сетевых ошибок
    /// </summary>
    public class NetworkErrorException : System.Exception
    {
        System.Exception inner;
        public NetworkErrorException(System.Exception ex) : base(ex.Message)
        {
            Inner = ex;
        }

        public System.Exception Inner { set { inner = value; } }
    }
}
