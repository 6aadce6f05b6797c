/*
 * The view model contract: settable navigation, a busy flag and an async Initialize.
 */
namespace TelleTix.Core.Mvvm {
    using System.Threading.Tasks;

    public interface IViewModel {
        ViewModelNavigation Navigation { get; set; }
        bool IsBusy { get; set; }
        Task Initialize();
    }
}
