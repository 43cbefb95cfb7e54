// Stand-in: the framework's holder base class; it keeps a reference to the object it serves.
using System;

namespace Agilent.BELDEREX.InterOpModels
{
    public class SingleAutoRefHolder : IDisposable
    {
        private object target;

        public SingleAutoRefHolder(object target)
        {
            this.target = target;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            target = null;
        }
    }
}
