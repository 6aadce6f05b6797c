/*
 * Builds the display state for one pinned discussion entry: a numbered title, a one-line text, a
 * preview image and two commands. The constructor finds the entry's position in the root model's
 * pinned list and derives its number and a previous index from it. It also sets the view model's
 * previous-pinned button flag as a side effect. The commands later scroll the view model and
 * change the root model's current pinned entry.
 */
using App.Utils.Extensions;
using IO.Swagger.Model;
using System.Linq;
using System.Windows.Input;
using TelleTix.Core;
using TelleTix.Models.CaldeTor;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
    public class PinnedCommentModel: ObservableObject
    {        
        Xamarin.Forms.ImageSource imagePath;

        readonly DiscussionViewModel _vm;
        /// <summary>
        /// root model
        /// </summary>
        readonly DiscussionModel _model;
        readonly TalvoTorWebModelsCaldeTorPinnedDiscussViewModel _c;

        public Xamarin.Forms.ImageSource ImagePath
        {
            get => imagePath;
            set => SetProperty(ref imagePath, value);
        }

        public PinnedCommentModel(DiscussionViewModel vm, DiscussionModel model, TalvoTorWebModelsCaldeTorPinnedDiscussViewModel c)
        {
            _vm = vm;
            _model = model;
            _c = c;
            var d = c.Discuss;

            // The lambda captures d, so the scroll target is fixed when this object is built.
            TapCommand = new Command(() =>
            {
                _vm.ScrollToComment(d.Id, true);

                model.LoadPreviousPinned();          
            });

            
            var curr = model.Pinned.IndexOf(c);
            // Numbers count down from the total: with 5 pinned, index 0 shows #5 and index 4 shows
            // #1.
            int num = model.TotalPinnedCount - curr;

            // The flag is only raised here and never cleared, so after any entry at index 2 or
            // higher is built, later entries also get a previous command.
            if (!vm.ShowPreviousPinnedButton)
            {
                vm.ShowPreviousPinnedButton = curr >= 2;
            }

            if (vm.ShowPreviousPinnedButton)
            {
                int prevPinnedIndex = curr - 1;
                // Index 0 wraps to the last pinned entry: with 3 pinned, index 0 gives 2.
                if (prevPinnedIndex == -1)
                {
                    prevPinnedIndex =  model.TotalPinnedCount - 1;
                }
                if (model.IsValidPinnedIndex(prevPinnedIndex))
                {
                    PrevCommand = new Command(() =>
                    {
                        // Scrolls to the entry one before the new current one, if it exists, and
                        // then switches the root model's pinned entry.
                        int beforeIndex = prevPinnedIndex - 1;
                        if (model.IsValidPinnedIndex(beforeIndex))
                        {                            
                            var v = model.Pinned[beforeIndex];
                            _vm.ScrollToComment(v.Discuss.Id, true);
                        }

                        model.PinnedComment = model.Pinned[prevPinnedIndex];                        
                    });
                }
            }

            Title = string.Format("{0} #{1} {2} {3}", Resx.SR.CaldeTor_Discussion_Pinned, num,
                            Resx.SR.CaldeTor_Discussion_Pinned_From, model.TotalPinnedCount);

            var atts = d.Attachments;

            var att = atts?.FirstOrDefault();
            // The message is flattened to one line. Without a message, the first attachment's name
            // is used; with neither, Text stays null.
            if (!string.IsNullOrEmpty(d.Message))
            {
                Text = d.Message.ReplaceAllNewLinesWithSpace();
            }
            else if (att != null)
            {
                Text = att.Name;
            }

            if (att != null)
            {
                ImagePath = att.GetPreview();
            }
        }

        public string Title { get; set; }
        public string Text { get;  set; }

        public ICommand TapCommand { get; set; }


        public ICommand PrevCommand { get; set; }
    }
}
