/*
 * Wraps an async delegate in a Xamarin.Forms Command so API failures are handled in one place. An
 * ApiCallException is passed to its Handle extension and awaited, whether it is thrown directly or
 * is the InnerException of an AggregateException. Any other exception is not caught here. The
 * constructors differ only in whether the delegate gets the command parameter, whether a
 * canExecute predicate goes to Command, and whether a view model's IsBusy flag is raised while the
 * call runs.
 */
using System;
using System.Threading.Tasks;
using Api.Core.Exceptions;
using TelleTix.Core.Extensions;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;

namespace TelleTix.Core
{
    public class ApiCallCommand : Command
    {
        /// <summary>
        /// The command parameter o is ignored, and the delegate is called with no arguments.
        /// </summary>
        public ApiCallCommand(Func<Task> execute) : base(async o =>
        {
            try
            {
                // The AggregateException filter below looks only at InnerException, which is the
                // first inner exception. An aggregate holding some other type is not caught.
                await execute.Invoke().ConfigureAwait(false);
            }
            catch (AggregateException ex) when (ex.InnerException is ApiCallException apiEx)
            {
                await apiEx.Handle().ConfigureAwait(false);
            }
            catch (ApiCallException ex)
            {
                await ex.Handle().ConfigureAwait(false);
            }
        })
        {
        }

        /// <summary>
        /// The command parameter is passed to the delegate unchanged.
        /// </summary>
        public ApiCallCommand(Func<object, Task> execute) : base(async o =>
        {
            try
            {
                await execute.Invoke(o).ConfigureAwait(false);
            }
            catch (AggregateException ex) when (ex.InnerException is ApiCallException apiEx)
            {
                await apiEx.Handle().ConfigureAwait(false);
            }
            catch (ApiCallException ex)
            {
                await ex.Handle().ConfigureAwait(false);
            }
        })
        {
        }

        /// <summary>
        /// canExecute goes only to the base Command, which calls it with the command parameter to
        /// decide whether the command may run.
        /// </summary>
        public ApiCallCommand(Func<Task> execute, Func<object, bool> canExecute) 
            : base(async o =>
            {
                try
                {
                    await execute.Invoke().ConfigureAwait(false);
                }
                catch (AggregateException ex) when (ex.InnerException is ApiCallException apiEx)
                {
                    await apiEx.Handle().ConfigureAwait(false);
                }
                catch (ApiCallException ex)
                {
                    await ex.Handle().ConfigureAwait(false);
                }
            }, canExecute)
        {
        }

        /// <summary>
        /// IsBusy is set inside try, so the finally clause resets it after success, after a handled
        /// ApiCallException, or when an exception escapes.
        /// </summary>
        public ApiCallCommand(ViewModel vm, Func<Task> execute) : base(async o =>
        {
            try
            {
                vm.IsBusy = true;
                // ConfigureAwait(true) resumes on the captured context, so after a normal
                // completion IsBusy is cleared there.
                await execute.Invoke().ConfigureAwait(true);
            }
            catch (AggregateException ex) when (ex.InnerException is ApiCallException apiEx)
            {
                await apiEx.Handle().ConfigureAwait(false);
            }
            catch (ApiCallException ex)
            {
                await ex.Handle().ConfigureAwait(true);
            }
            finally
            {
                vm.IsBusy = false;
            }
        })
        {
        }

        public ApiCallCommand(ViewModel vm, Func<object, Task> execute) : base(async o =>
        {
            try
            {
                vm.IsBusy = true;
                await execute.Invoke(o).ConfigureAwait(true);
            }
            catch (AggregateException ex) when (ex.InnerException is ApiCallException apiEx)
            {
                await apiEx.Handle().ConfigureAwait(false);
            }
            catch (ApiCallException ex)
            {
                await ex.Handle().ConfigureAwait(true);
            }
            finally
            {
                vm.IsBusy = false;
            }
        })
        {
        }

        public ApiCallCommand(ViewModel vm, Func<Task> execute, Func<object, bool> canExecute) 
            : base(async o =>
            {
                try
                {
                    vm.IsBusy = true;
                    await execute.Invoke().ConfigureAwait(true);
                }
                catch (AggregateException ex) when (ex.InnerException is ApiCallException apiEx)
                {
                    await apiEx.Handle().ConfigureAwait(false);
                }
                catch (ApiCallException ex)
                {
                    await ex.Handle().ConfigureAwait(true);
                }
                finally
                {
                    vm.IsBusy = false;
                }
            }, canExecute)
        {
        }
    }
}
