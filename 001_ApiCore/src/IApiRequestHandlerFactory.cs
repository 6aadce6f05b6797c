using Api.Core.Handlers;
using App.Core;

namespace Api.Core
{
    /// <summary>
    /// Builds the chain of handlers that runs a user's API requests; background requests get a
    /// chain that never asks the user anything.
    /// </summary>
    public interface IApiRequestHandlerFactory
    {
        IApiRequestHandler Create(UserModel user, bool background);
    }
}
