/*
 * Pairs a file id with a source number, which defaults to 0.
 */
namespace TelleTix.ViewModels.Messages
{
  public class FileMatch
  {
    public FileMatch(string id, int src = 0)
    {
      Id = id;
      Src = src;
    }
    public string Id { get; set; }
    public int Src { get; set; }
  }
}
