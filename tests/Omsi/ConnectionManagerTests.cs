/*
 * Exercises ConnectionManager directly, without the host. One test walks connections through an
 * update and two resets and records the status events that each Connection raises. The other test
 * keeps listing connections on the test thread while a second thread swaps the set back and forth
 * between one entry and two.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal;
using Nokia.Omsi.Internal.Utils;
using Xunit;

namespace Back.Tests.Omsi
{
    public class ConnectionManagerTests
    {
        [Fact]
        public void TracksConnectionsAndRaisesStatusChanges()
        {
            var manager = new ConnectionManager(new ThreadSafeTracer("test"));
            // The manager is new, so USB1 is not yet known when this update arrives; the test only
            // needs the call not to throw.
            manager.UpdateStatus(new ConnectionDTO("USB1", false, "first"));
            manager.ResetConnections(new[] { new ConnectionDTO("USB1", false, "first"), new ConnectionDTO("USB2", true, "second") });
            Connection usb1 = manager.GetConnection("USB1");
            Connection usb2 = manager.GetConnection("USB2");
            var seen = new List<ConnectionStatus>();
            // Handlers are attached after the first reset, so the events recorded are only those
            // caused by the update and the second reset below.
            usb1.ConnectionStatusChanged += (s, e) => seen.Add(e.ConnectionStatus);
            usb2.ConnectionStatusChanged += (s, e) => seen.Add(e.ConnectionStatus);

            // The same ID, now with a phone and a new description, is expected to update the
            // existing Connection object in place.
            manager.UpdateStatus(new ConnectionDTO("USB1", true, "renamed"));
            Assert.True(usb1.IsPhoneConnected);
            Assert.Equal("renamed", usb1.Description);
            Assert.Equal(new[] { "USB1", "USB2" }, manager.GetConnections().Select(c => c.Id).OrderBy(i => i));

            // This reset omits USB2, so its Connection is expected to be marked removed and
            // dropped, after which looking it up throws; USB1 goes back to disconnected.
            manager.ResetConnections(new[] { new ConnectionDTO("USB1", false, "") });
            Assert.True(usb2.IsRemoved);
            Assert.Single(manager.GetConnections());
            Assert.Throws<System.ArgumentException>(() => manager.GetConnection("USB2"));
            // In order, the update connects USB1, then the reset disconnects USB1 and reports USB2
            // as not present.
            Assert.Equal(new[] { ConnectionStatus.PhoneConnected, ConnectionStatus.PhoneDisconnected, ConnectionStatus.ConnectionNotPresent }, seen.ToArray());
        }

        [Fact]
        public void ListsConnectionsWhileAnotherThreadResetsThem()
        {
            var manager = new ConnectionManager(new ThreadSafeTracer("test"));
            var one = new[] { new ConnectionDTO("USB1", true, "") };
            var two = new[] { new ConnectionDTO("USB1", true, ""), new ConnectionDTO("USB2", true, "") };
            manager.ResetConnections(one);
            // The 20000 alternating resets give the reading loop many chances to catch the list
            // mid-swap; a count outside 1 to 2 would mean a half-built list was seen.
            var resets = new Thread(() =>
            {
                for (int i = 0; i < 20000; i++)
                {
                    manager.ResetConnections(i % 2 == 0 ? two : one);
                }
            });
            resets.Start();
            while (resets.IsAlive)
            {
                Assert.InRange(manager.GetConnections().Count, 1, 2);
            }
        }
    }
}
