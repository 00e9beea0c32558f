// Example of 002_NokiaMapsServices: starts the deals search service as the platform would, sends
// two queries to the deals web service that DEALS_SERVICE_URL names (the stand-in in
// stubs/DealsService), prints each deal received with its handle, and prints a country name.
namespace MapsExample
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows;
    using Nokia.Maps.Services;
    using Nokia.Maps.Services.Entities.Deal;
    using Nokia.Maps.Services.i18n;

    public static class Program
    {
        public static void Main(string[] args)
        {
            new DataRequestService().StartService(new ApplicationServiceContext());
            DataRequestService service = DataRequestService.Current;
            var done = new CountdownEvent(2);
            service.Completed += (sender, e) =>
            {
                lock (done)
                {
                    Console.WriteLine("{0} \"{1}\" {2}: {3}", e.Handle, e.Query, e.Kind, e.Status);
                    foreach (Deal deal in (IEnumerable<Deal>)e.Result ?? new Deal[0])
                    {
                        Console.WriteLine("  {0} {1} ({2}), expires {3:yyyy-MM-dd}, {4}", deal.DealId, deal.Description, deal.Source, deal.Expiration, deal.WebUrl);
                    }
                    done.Signal();
                }
            };
            service.SendRequest(Guid.NewGuid(), "pizza");
            service.SendRequest(Guid.NewGuid(), "coffee");
            done.Wait(TimeSpan.FromSeconds(30));
            service.StopService();
            Console.WriteLine("Country FIN: {0}", Countries.MAPS_COUNTRIES_FIN);
        }
    }
}
