/*
 * Exposes a readable and writable page number.
 */
namespace TelleTix.ViewModels
{
    public interface IPageable
    {
        int PageNumber { get; set; }
    }
}
