/*
 * A discussion list entry whose command runs the view model's LoadUpCommand, and which stays
 * enabled only while that view model's IsBusy is false.
 */
using System.Reactive.Linq;
using App.Extensions;
using DynamicData.Binding;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
    public class LoadUpDiscussionListItem : DiscussionListItem
    {
        private bool isEnabled;

        public LoadUpDiscussionListItem(DiscussionViewModel vm)
        {
            // LoadUpCommand is read each time the command runs, and nothing happens if it is null
            // then.
            LoadMoreCommand = new Command(() => { vm.LoadUpCommand?.Execute(null); });
            
            // Passing true emits the current IsBusy at once, so IsEnabled starts correct.
            vm.WhenValueChanged(x => x.IsBusy, true).Select(x => !x).MyBindTo(this, x => x.IsEnabled);
        }
        
        public System.Windows.Input.ICommand LoadMoreCommand { get; set; }
     

        public bool IsEnabled
        {
            get => isEnabled;
            set { SetProperty(ref isEnabled, value); }
        }

        /// <summary>
        /// Returns an already-completed task, so this entry does no navigation.
        /// </summary>
        protected override System.Threading.Tasks.Task Navigate()
        {
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
