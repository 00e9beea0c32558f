// Stand-in for the phone platform's application-service model: the platform starts each service
// that the application declares, handing it a context, and stops it when the application ends.
namespace System.Windows
{
    public interface IApplicationService
    {
        void StartService(ApplicationServiceContext context);

        void StopService();
    }

    public class ApplicationServiceContext
    {
    }
}
