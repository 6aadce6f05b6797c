namespace IO.Swagger.Client
{
    /// <summary>
    /// The name the models import for a file sent with a call; the calls send it as
    /// RestSharp.Portable's FileParameter.
    /// </summary>
    public class FileParameter : RestSharp.Portable.FileParameter
    {
    }
}
