/*
 * Empties the collection, then adds each given item in order; passing the collection itself leaves
 * it empty.
 */
using System.Collections.ObjectModel;

namespace Valdafen.Utilities.Extensions;

public static class ObservableCollectionExtensions {
    public static void ReplaceWith<T>(this ObservableCollection<T> collection, IEnumerable<T> newItems) {
        collection.Clear();
        foreach (var item in newItems) {
            collection.Add(item);
        }
    }
}
