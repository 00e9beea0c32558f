/*
 * Runs the deals search end to end against a deals web service that is started from its script. A
 * class fixture launches the service process on a fixed local port, waits until the port accepts
 * connections, points DEALS_SERVICE_URL at it, and kills the process when the class is done. Each
 * test starts DataRequestService, sends one query under a fresh handle and blocks on the Completed
 * event. One test checks the deals returned for a query, and the other redirects the variable so
 * that the request fails and checks that the handle still completes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using Nokia.Maps.Services;
using Nokia.Maps.Services.Entities.Deal;
using Xunit;

namespace Back.Tests.Maps
{
    /// <summary>Runs the deals web service stand-in (stubs/DealsService) for one test class and points the setting at it.</summary>
    public class DealsServiceFixture : IDisposable
    {
        public const int Port = 18710;
        public static readonly string Url = "http://127.0.0.1:" + Port + "/deals?q=";
        private readonly Process service;

        public DealsServiceFixture()
        {
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/DealsService/deals_service.py"));
            // Standard error is redirected and drained by an empty handler, so the child's output
            // stays off the test console and an unread pipe can't stall the child.
            service = Process.Start(new ProcessStartInfo("python3", script + " " + Port) { UseShellExecute = false, RedirectStandardError = true });
            service.ErrorDataReceived += (s, e) => { };
            service.BeginErrorReadLine();
            // Polls the port with a throwaway TCP connection up to 100 times, 100 ms apart, which
            // is about ten seconds, and fails the fixture if the service never answers.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Assert.True(tries < 100, "The deals service stand-in did not start.");
                    Thread.Sleep(100);
                }
            }
            // The variable is set only after the port answers, so the tests that read it find a
            // live server behind it.
            Environment.SetEnvironmentVariable("DEALS_SERVICE_URL", Url);
        }

        public void Dispose()
        {
            service.Kill();
            service.WaitForExit();
        }
    }

    public class DealsSearchTests : IClassFixture<DealsServiceFixture>
    {
        private static ResultEventArgs Search(string query, out Guid handle)
        {
            // Starting a new instance is expected to make it DataRequestService.Current, which the
            // next line reads.
            new DataRequestService().StartService(new ApplicationServiceContext());
            DataRequestService service = DataRequestService.Current;
            ResultEventArgs completed = null;
            var done = new ManualResetEventSlim();
            // The handler stores the event args before it sets the event, so completed is filled
            // in whenever Wait returns true.
            service.Completed += (s, e) => { completed = e; done.Set(); };
            handle = Guid.NewGuid();
            service.SendRequest(handle, query);
            // The 20-second cap keeps a lost completion from hanging the run, and it turns that
            // case into a failed assertion.
            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            service.StopService();
            return completed;
        }

        [Fact]
        public void SearchDeliversTheDealsFoundForTheQuery()
        {
            Guid handle;
            ResultEventArgs result = Search("PIZZA", out handle);
            Assert.Equal(handle, result.Handle);
            Assert.Equal("PIZZA", result.Query);
            Assert.Equal(RequestKind.Deals, result.Kind);
            Assert.Equal(HttpStatusCode.OK, result.Status);
            var deals = (IEnumerable<Deal>)result.Result;
            // Expects exactly these two deal IDs, in this order, for the query.
            Assert.Equal(new[] { "D-1001", "D-1003" }, deals.Select(d => d.DealId).ToArray());
            Assert.Equal("Buy at Napoli Kitchen", deals.First().BuyAtText);
        }

        [Fact]
        public void FailedSearchStillCompletesItsHandle()
        {
            // Sends the search away from the running service so that the request fails; the
            // finally block restores the fixture's URL for the other test in the class.
            Environment.SetEnvironmentVariable("DEALS_SERVICE_URL", "http://127.0.0.1:1/deals?q=");
            try
            {
                Guid handle;
                ResultEventArgs result = Search("pizza", out handle);
                Assert.Equal(handle, result.Handle);
                Assert.Null(result.Result);
                Assert.NotEqual(HttpStatusCode.OK, result.Status);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DEALS_SERVICE_URL", DealsServiceFixture.Url);
            }
        }
    }
}
