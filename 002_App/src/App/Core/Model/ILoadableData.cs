/*
 * Data that loads asynchronously under a given ApiRequestMode.
 */
namespace App.Core.Model {
    using System.Threading.Tasks;
    using global::Api.Core;

    public interface ILoadableData {
        Task Load(ApiRequestMode mode);
    }
}
