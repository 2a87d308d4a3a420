/*
 * Hears favorite create, delete and update events per browser as JSON objects, and moves as a JSON
 * array.
 */
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Modules
{
    public interface IFavoriteObserver
    {
        void OnCreateFavorite(string browserId, JObject data);

        void OnDeleteFavorite(string browserId, JObject data);

        void OnUpdateFavorite(string browserId, JObject data);

        void OnMoveFavorite(string browserId, JArray data);
    }
}
