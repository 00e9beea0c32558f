namespace Nokia.Maps.Services.Dto.Places
{
    public class af<T>
    {
    }
}
