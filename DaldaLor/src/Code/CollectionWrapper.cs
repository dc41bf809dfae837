/*
 * Adapts any ICollection<T> behind a delegate that is called again on every member access, so each
 * Add, Count or enumeration goes to whatever collection the delegate returns at that moment. The
 * collection constructor fixes the delegate to one instance, while the delegate constructor lets
 * the target change between calls. IsWrapperFor compares references and follows nested wrappers
 * one level at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace DaldaLor.Code
{
    public class CollectionWrapper<T> : ICollection<T>
    {
        /// <summary>
        /// Invoked by Collection on every access; it is never null after construction because both
        /// constructors reject a null argument.
        /// </summary>
        readonly Func<ICollection<T>> getCollection;

        public CollectionWrapper(ICollection<T> baseCollection)
        {
            if (baseCollection == null)
                throw new ArgumentNullException();
            this.getCollection = () => baseCollection;
        }

        public CollectionWrapper(Func<ICollection<T>> getCollection)
        {
            if (getCollection == null)
                throw new ArgumentNullException();
            this.getCollection = getCollection;
        }

        /// <summary>
        /// Returns true if this instance wraps the specified collection.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsWrapperFor(ICollection<T> other)
        {
            // Reference equality only. Two wrappers over one list L report each other:
            // w1.IsWrapperFor(w2) finds that w2 is not L, then asks w2.IsWrapperFor(L), which
            // matches w2's own collection.
            if (other == this.Collection)
                return true;
            var wrapper = other as CollectionWrapper<T>;
            return wrapper != null && wrapper.IsWrapperFor(this.Collection);
        }

        #region ICollection<T> Members

        /// <summary>
        /// A delegate that returns null makes every member below throw NullReferenceException at
        /// first use.
        /// </summary>
        ICollection<T> Collection { get { return getCollection(); } }

        public void Add(T item)
        {
            this.Collection.Add(item);
        }

        public void Clear()
        {
            this.Collection.Clear();
        }

        public bool Contains(T item)
        {
            return this.Collection.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            this.Collection.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.Collection.Count; }
        }

        public bool IsReadOnly
        {
            get { return this.Collection.IsReadOnly; }
        }

        public bool Remove(T item)
        {
            return this.Collection.Remove(item);
        }
        #endregion

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the collection the delegate returns at this call; later calls may
            // enumerate a different one.
            return this.Collection.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
