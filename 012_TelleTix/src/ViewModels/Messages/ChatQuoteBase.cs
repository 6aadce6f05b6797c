/*
 * Holds the display state shared by quote-style chat previews: author, text, full text, an
 * optional image and a tap command. SetFile handles a message that is a file link: it shows the
 * text without the link at once, then loads the file details on a thread-pool thread and replaces
 * the text and image once they arrive.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Input;
using App.Core.Model;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace TelleTix.ViewModels.Messages
{
	public class ChatQuoteBase : ObservableObject
	{		
        ICommand _quoteTapCommand;
        public ICommand TapCommand
        {
            get { return _quoteTapCommand; }
            set { SetProperty(ref _quoteTapCommand, value); }
        }
				
        /// <summary>
        /// Plain auto-property: setting it raises no change notification, unlike the properties
        /// around it.
        /// </summary>
        public bool HasImage { get; set; }
        
        ImageSource imagePath;
        public ImageSource Image
        {
            get { return imagePath; }
            set { SetProperty(ref imagePath, value); }
        }

        string _author;
        public string Author
        {
            get { return _author; }
            set { SetProperty(ref _author, value); }
        }
        
        string text;
        public string Text
        {
            get { return text; }
            set { SetProperty(ref text, value); }
        }
                
        public string FullText { get; set; }
		
		
		protected void SetFile(QuaritroUserModel user, string text, Match match)
        {
            HasImage = true;
            // Removing the matched link first gives an immediate placeholder while the file lookup
            // runs.
            Text = text.Replace(match.Value, "");

            ThreadPool.QueueUserWorkItem(async s =>
            {
                try
                {
                    // Group 4 of the match is passed as the identifier of the file to load.
                    var ds = user.WmFiles.GetFile(match.Groups[4].Value, read: true);
                    await ds.Load().ConfigureAwait(false);
                    if (ds.Data is TalvoTorWebModelsWmFilesFolderContentModel f)
                    {
                        var txt = f.Description;
                        // Fallback for an empty description: images get the localized image label,
                        // other files their name, or a name derived from the content type when the
                        // name is null.
                        if (string.IsNullOrEmpty(txt))
                        {
                            if (f.ContentType?.StartsWith("image/") is true)
                            {
                                txt = SR.Chat_Image;
                            }
                            else
                            {
                                txt = f.Name ?? f.ContentType.GetFileNameFromType();
                            }
                        }
                        // The bound Text and Image are set together on the main thread.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            Text = txt;
                            Image = f.HasAnyPreview() ? f.GetIcon() : f.GetFileTypeIcon();
                        });
                    }
                    else
                    {
                        Text = text;
                    }
                }
                catch (Exception)
                {
                    Text = text;
                }
            });            
        }
	}
}
