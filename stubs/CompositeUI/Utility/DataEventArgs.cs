// Stands in for Microsoft's Composite UI Application Block (CAB): event arguments that carry one
// value.
using System;

namespace Microsoft.Practices.CompositeUI.Utility
{
    public class DataEventArgs<TData> : EventArgs
    {
        private readonly TData data;

        public DataEventArgs(TData data)
        {
            this.data = data;
        }

        public TData Data
        {
            get { return this.data; }
        }
    }
}
