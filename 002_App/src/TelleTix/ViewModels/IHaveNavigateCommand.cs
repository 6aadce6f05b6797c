/*
 * Exposes a settable ICommand for navigation.
 */
namespace TelleTix.ViewModels {
    using System.Windows.Input;

    public interface IHaveNavigateCommand {
        ICommand NavigateCommand { get; set; }
    }
}
