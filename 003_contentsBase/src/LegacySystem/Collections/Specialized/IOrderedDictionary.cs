/*
 * Declares a dictionary that keeps its entries in order and can be read, changed, inserted into
 * and removed from by position as well as by key. It joins the generic and non-generic dictionary
 * interfaces with the framework's non-generic ordered dictionary. Members that several bases share
 * are redeclared with new, so a call through this type gets the generic signature.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace LegacySystem.Collections.Specialized
{
    public interface IOrderedDictionary<TKey, TValue> : System.Collections.ICollection, System.Collections.IDictionary, System.Collections.IEnumerable, IDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>, IOrderedDictionary
    {
        /// <summary>
        /// When TKey is int, both indexers take an int, and C# picks this positional one because it
        /// is the non-generic match.
        /// </summary>
        TValue this[int index] { get; set; }

        new TValue this[TKey key] { get; set; }

        new int Count { get; }

        new ICollection<TKey> Keys { get; }

        new ICollection<TValue> Values { get; }

        new void Add(TKey key, TValue value);

        new void Clear();

        void Insert(int index, TKey key, TValue value);

        int IndexOf(TKey key);

        bool ContainsValue(TValue value);

        bool ContainsValue(TValue value, IEqualityComparer<TValue> comparer);

        new bool ContainsKey(TKey key);

        KeyValuePair<TKey, TValue> GetItem(int index);

        new IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator();

        new bool Remove(TKey key);

        void RemoveAt(int index);

        new bool TryGetValue(TKey key, out TValue value);
    }
}
