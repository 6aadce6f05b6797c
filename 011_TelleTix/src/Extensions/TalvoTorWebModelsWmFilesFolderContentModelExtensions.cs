/*
 * Decides whether folder items can be edited or fully used. Only an item that is both a directory
 * and virtual counts as not editable. Prepaid content counts as fully available only once it is
 * paid.
 */
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
	public static partial class TalvoTorWebModelsWmFilesFolderContentModelExtensions
	{
	    public static bool IsEditable(this TalvoTorWebModelsWmFilesFolderContentModel i)
		{
			// Comparing with true means a null IsDir or _Virtual counts as false, so such an item
			// stays editable.
			if (i.IsDir == true && i._Virtual == true)
				return false;

			return true;
		}

		public static bool IsEditable(this TalvoTorWebModelsWmFilesFolderItemModel i)
		{
			if (i.IsDir == true && i._Virtual == true)
				return false;

			return true;
		}

		public static bool IsFullyAvailable(this TalvoTorWebModelsWmFilesFolderContentModel i)
		{
			return !i.IsPrepaid || i.IsPaid;
		}
	}
}
