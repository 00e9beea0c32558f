/*
 * Checks that two country properties read back as English display names, one of them a multi-word
 * long form with a comma.
 */
using Nokia.Maps.Services.i18n;
using Xunit;

namespace Back.Tests.Maps
{
    public class CountriesTests
    {
        [Fact]
        public void CountryPropertiesReturnEnglishNames()
        {
            Assert.Equal("Finland", Countries.MAPS_COUNTRIES_FIN);
            Assert.Equal("Taiwan, Province of China", Countries.MAPS_COUNTRIES_TWN_CN);
        }
    }
}
