/*
 * Checks that a PhoneInformation with no fields set still formats to text that includes its
 * partial-backup entry.
 */
using Nokia.Omsi.Data;
using Xunit;

namespace Back.Tests.Omsi
{
    public class DataTests
    {
        [Fact]
        public void PhoneInformationWithUnsetFieldsStillPrints()
        {
            Assert.Contains("PartialBackupOptions:", new PhoneInformation().ToString());
        }
    }
}
