/*
 * Feeds hand-built deal records through ToDeal and checks how each field of the resulting Deal is
 * chosen. It covers the first storefront, the full list of place IDs, the first web-URL call to
 * action, the dotted expiry form, and a redemption text that turns into an empty string when it is
 * a placeholder or missing.
 */
using System;
using Nokia.Maps.Services.Dto.Deals;
using Nokia.Maps.Services.Entities.Deal;
using Xunit;

namespace Back.Tests.Maps
{
    public class DealItemResultTests
    {
        [Fact]
        public void ToDealAppliesTheFeedRules()
        {
            // The first call to action is a MAP entry, so the assertions below expect ToDeal to
            // skip it and take the first WEBURL entry, ignoring the second.
            var record = new DealItemResult
            {
                DealID = "D-1", Description = "Half price", Source = "Shop", Image = "img", Expires = "2012.05.31.23.59.59",
                StorefrontList = new[] { new Storefront { StorefrontId = "SF-1", PlaceId = "P-1" }, new Storefront { StorefrontId = "SF-2", PlaceId = "P-2" } },
                CtaResults = new[]
                {
                    new CallToAction { Action = "MAP", WebUrl = "P-1", BuyAtText = "Map" },
                    new CallToAction { Action = "WEBURL", WebUrl = "http://127.0.0.1/a", BuyAtText = "Buy here" },
                    new CallToAction { Action = "WEBURL", WebUrl = "http://127.0.0.1/b", BuyAtText = "Or here" },
                },
                RedemptionDurationText = " - ",
            };
            Deal deal = record.ToDeal();
            Assert.Equal("D-1", deal.DealId);
            Assert.Equal("SF-1", deal.StoreFrontId);
            Assert.Equal(new[] { "P-1", "P-2" }, deal.PlaceIds);
            Assert.Equal("http://127.0.0.1/a", deal.WebUrl);
            Assert.Equal("Buy here", deal.BuyAtText);
            // The expiry is given as year, month, day, hour, minute and second separated by dots,
            // and is expected to parse into the matching DateTime.
            Assert.Equal(new DateTime(2012, 5, 31, 23, 59, 59), deal.Expiration);
            // A redemption text made only of a spaced dash is expected to come back empty.
            Assert.Equal("", deal.RedemptionText);

            // This record has no storefronts, only a phone-call action and a day-first expiry, and
            // it is expected to give null place IDs, empty strings and DateTime.MinValue.
            Deal bare = new DealItemResult { Expires = "31.05.2012", RedemptionDurationText = "Weekdays",
                CtaResults = new[] { new CallToAction { Action = "PHONECALL", WebUrl = "123", BuyAtText = "Call" } } }.ToDeal();
            Assert.Null(bare.PlaceIds);
            Assert.Equal("", bare.StoreFrontId);
            Assert.Equal("", bare.WebUrl);
            Assert.Equal("", bare.BuyAtText);
            Assert.Equal(DateTime.MinValue, bare.Expiration);
            Assert.Equal("Weekdays", bare.RedemptionText);
            // A record with nothing set at all still yields an empty redemption text, not null.
            Assert.Equal("", new DealItemResult().ToDeal().RedemptionText);
        }
    }
}
