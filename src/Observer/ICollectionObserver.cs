/*
 * Declares an equality check against a list and a save of a list's changes.
 */
using System.Collections.Generic;

namespace MeetRegister.Observer
{
    internal interface ICollectionObserver<T>
    {
        bool CompareEquality(IList<T> Collection);

        void SaveChanges(IList<T> collection);
    }
}
