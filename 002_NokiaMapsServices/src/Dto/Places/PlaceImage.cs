/*
 * Declares a public class that holds no state and no methods.
 */
namespace Nokia.Maps.Services.Dto.Places
{
    public class PlaceImage
    {
    }
}
