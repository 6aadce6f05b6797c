/*
 * Picks the cell template for a chat attachment. LocationAttachement items get LocationView, and
 * every other item, FileAttachement or not, gets AttachementView. Both templates are static and
 * shared by every selector instance.
 */
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
	public class AttachmentTemplateSelector : DataTemplateSelector
	{
		private static readonly DataTemplate FilesTemplate    = new DataTemplate(typeof(AttachementView));
		private static readonly DataTemplate LocationTemplate = new DataTemplate(typeof(LocationView));
		

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			switch (item)
			{
				case FileAttachement fileAttachement: return FilesTemplate;
				case LocationAttachement locationAttachement: return LocationTemplate;
				default: return FilesTemplate;
			}
		}
	}
}
