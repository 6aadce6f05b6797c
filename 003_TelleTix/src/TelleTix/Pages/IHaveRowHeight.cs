/*
 * Lets an implementer report its row height as an integer.
 */
namespace TelleTix.Pages
{
    public interface IHaveRowHeight
    {
        int GetRowHeight();
    }
}
