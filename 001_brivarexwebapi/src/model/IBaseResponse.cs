/*
 * Shared shape of a response: a status string, a numeric error code and a message text.
 */
namespace brivarex.webapi.model
{
    public interface IBaseResponse
    {
        string status           { get; set; }
        int    error_code       { get; set; }
        string message          { get; set; }
    }
}
