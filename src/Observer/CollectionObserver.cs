/*
 * Remembers one list and reports whether a later list holds equal elements in the same order, so
 * callers can tell whether a collection changed between snapshots.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeetRegister.Observer
{
    internal class CollectionObserver<T> : ICollectionObserver<T>
    {
        private IList<T> _internalCollection;

        public CollectionObserver()
        {
        }

        public CollectionObserver(IList<T> collection)
        {
            _internalCollection = collection;
        }

        public bool CompareEquality(IList<T> collection)
        {
            // Before any list has been saved, every comparison reports a difference.
            if (_internalCollection == null) return false;

            return _internalCollection.SequenceEqual(collection);
        }

        public void SaveChanges(IList<T> collection)
        {
            // Only the reference is kept, so later edits to the passed list also change what is
            // compared against.
            _internalCollection = collection;
        }
    }
}
