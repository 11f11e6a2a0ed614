namespace ClassLibraryBase
{
    /// <summary>
    /// A value shared between threads; each read and write is done under a lock.
    /// </summary>
    public class MutexedItem<T>
    {
        private readonly object ItemLock = new object();
        private T _Value;

        public T Value
        {
            get
            {
                lock (ItemLock)
                {
                    return _Value;
                }
            }
            set
            {
                lock (ItemLock)
                {
                    _Value = value;
                }
            }
        }
    }
}
