/*
 * Declares a public generic class over T with no members.
 */
namespace Nokia.Maps.Services.Dto.Places
{
    public class MediaCollection<T>
    {
    }
}
