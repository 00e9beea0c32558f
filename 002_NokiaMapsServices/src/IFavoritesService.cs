/*
 * Declares the event delegate used for service notifications, and the contract of a favorites
 * store of places. The store can read, add, save, remove and refresh entries, and raises an event
 * for each change, load, clear and failed sync, plus start and stop.
 */
using System.Collections.Generic;
using Nokia.Maps.Services.Dto;
using Nokia.Maps.Services.Entities.Place;
using System.Windows;

namespace Nokia.Maps.Services
{
	public delegate void ServiceEventHandler(object sender, ServiceEventArgs e);

	internal interface IFavoritesService
	{
		bool FavoritesPopulated { get; }

		IList<Place> GetFavorites();

		void AddFavorite(Place place);

		void SaveFavorite(Place place, bool ignoreLocation = false);

		void RemoveFavorite(Place place);

		void RefreshFavorites();

		event ServiceEventHandler FavoriteAdded;

		event ServiceEventHandler FavoriteRemoved;

		event ServiceEventHandler FavoritesLoaded;

		event ServiceEventHandler FavoritesCleared;

		event ServiceEventHandler FavoriteUpdated;

		event ServiceEventHandler FavoritesSyncFailed;


		void StartService(ApplicationServiceContext context);

		void StopService();
	}
}
