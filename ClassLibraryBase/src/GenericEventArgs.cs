using System;

namespace ClassLibraryBase
{
    /// <summary>
    /// Event data carrying one value.
    /// </summary>
    public class GenericEventArgs<T> : EventArgs
    {
        public T Argument { get; private set; }

        public GenericEventArgs(T Argument)
        {
            this.Argument = Argument;
        }
    }
}
