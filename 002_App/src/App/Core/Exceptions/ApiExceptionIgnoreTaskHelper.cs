using System;
using System.Threading.Tasks;
using Api.Core.Exceptions;

namespace App.Core.Exceptions
{
    /// <summary>
    /// Runs work whose API failures (ApiCallException, NetworkErrorException) may be ignored:
    /// such a failure ends the work quietly, with the default result. Other exceptions pass.
    /// A value loaded as a task also gives the default when there is none to give (an empty
    /// answer, or a cache-only read of an empty cache).
    /// </summary>
    public static class ApiExceptionIgnoreTaskHelper
    {
        public static async Task Wrap(this Task task)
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

        public static async Task<T> Wrap<T>(this Task<T> task)
        {
            try
            {
                return await task.ConfigureAwait(false);
            }
            catch (ViewModelInitException)
            {
                return default;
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
