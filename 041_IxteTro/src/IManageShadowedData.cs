/*
 * Generic per-shadow-table item contract: filtered and unfiltered reads by shadow id, adding an
 * item to a table, and removing an item.
 */
using System.Collections.Generic;

namespace IxteTro
{
    public interface IManageShadowedData<T>
    {
        string FORM_TYPE { get; }
        IList<T> shadowgetFiltered(int ShadowId);
        IList<T> shadowgetUnfiltered(int ShadowId);
        void additem(T item, int ShadowId);
        void removeitem(T item);
    }
}
