// Stands in for DevExpress XPO's ListMorpher, which no registry here serves: a live IList<T> view
// over a List<TSource>, whose reads, adds and removes go to that list.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Xpo.Helpers {
    public class ListMorpher<T, TSource> : IList<T> where TSource : T {
        private readonly List<TSource> fSource;

        public ListMorpher(List<TSource> Source) {
            fSource = Source;
        }

        public T this[int index] { get => fSource[index]; set => fSource[index] = (TSource)value; }
        public int Count => fSource.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => fSource.Add((TSource)item);
        public void Clear() => fSource.Clear();
        public bool Contains(T item) => item is TSource s && fSource.Contains(s);
        public void CopyTo(T[] array, int arrayIndex) {
            foreach (var item in fSource) array[arrayIndex++] = item;
        }
        public IEnumerator<T> GetEnumerator() {
            foreach (var item in fSource) yield return item;
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public int IndexOf(T item) => item is TSource s ? fSource.IndexOf(s) : -1;
        public void Insert(int index, T item) => fSource.Insert(index, (TSource)item);
        public bool Remove(T item) => item is TSource s && fSource.Remove(s);
        public void RemoveAt(int index) => fSource.RemoveAt(index);
    }
}
