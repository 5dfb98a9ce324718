/*
 * Generic data-access contract for any Entidade subtype. Lookups, listings, counts and existence
 * checks take raw where strings and string arrays for ordering. Get, the Find* methods and Test
 * return strings. Refresh, Save and SaveOrUpdateCopy return the typed entity. SaveOrUpdate takes
 * the entity with a JSON string and returns a flag paired with a message.
 */
#region NameSpaces

using WeltaVio.Dominio.ModelosTabelas;
using System.Collections.Generic;

#endregion

namespace WeltaVio.WebApi.AcessoDados
{
    public interface IDao<T> where T : Entidade
    {
        string Get(int id);
        T Refresh(T entidade);
        void Delete(T entidade);
        T Save(T entidade);
        KeyValuePair<bool, string> SaveOrUpdate(T entidade, string json);

        T SaveOrUpdateCopy(T entidade);
        void Update(T entidade);
        long Count(string where);
        long Count();
        bool Exists(string where);
        bool Exists();
        string FindAll(string where, string[] orderList);
        string FindAllWithStartLimit(string where, string[] orderList, int start, int limit);
        string FindFirst(string[] orders);
        string FindFirst(string where, string[] orderList);
        string FindCustom(string methodName, string[] parameters);

        string Test(int id, int timeout);
    }
}
