using System;
using System.Threading.Tasks;
using Api.Core.Exceptions;

namespace App.Core.Exceptions
{
    /// <summary>
    /// Runs work whose API failures (ApiCallException, NetworkErrorException) may be ignored:
    /// such a failure ends the work quietly, with the default result. Other exceptions pass.
    /// </summary>
    public static class ApiExceptionIgnoreTaskHelper
    {
        public static async Task Wrap(Task task)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (ApiCallException)
            {
            }
            catch (NetworkErrorException)
            {
            }
        }

        public static async Task<T> Wrap<T>(Task<T> task)
        {
            try
            {
                return await task.ConfigureAwait(false);
            }
            catch (ApiCallException)
            {
                return default;
            }
            catch (NetworkErrorException)
            {
                return default;
            }
        }

        public static async Task Wrap(Func<Task> func)
        {
            try
            {
                await func().ConfigureAwait(false);
            }
            catch (ApiCallException)
            {
            }
            catch (NetworkErrorException)
            {
            }
        }

        public static async Task<T> Wrap<T>(Func<Task<T>> func)
        {
            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (ApiCallException)
            {
                return default;
            }
            catch (NetworkErrorException)
            {
                return default;
            }
        }
    }
}
