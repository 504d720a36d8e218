using System;
using System.Diagnostics;
using System.Threading;

namespace Mathworks.Distcomp.DotnetUtilities
{
    //////////////////////////////////////////////////////////////////////////
    //
    //  <summary>
    //      DisposableClass is an optional way of implementing the Dispose pattern described at:
    //          http://msdn.microsoft.com/en-us/library/system.idisposable.aspx
    //      Instead of implementing the dispose pattern by scratch in an end-user class (which is easy
    //      to get wrong), the user may inherit from this class, and supply its disposeManagedResources()
    //      and disposeUnmanagedResources() methods.
    //      The class uses two locks - fDisposeFunctionLock makes calls to dispose() atomic, and
    //      fDisposedAcessLock guards the disposed and being-disposed state flags.
    //  </summary>
    //
    public abstract class DisposableClass : IDisposable
    {
        //
        // Lock when disposed
        //
        private bool fIsDisposed = false;
        protected bool isDisposed { get { lock (fDisposedAcessLock) return fIsDisposed; } }


        private bool fIsBeingDisposed = false;
        protected bool isBeingDisposed { get { lock (fDisposedAcessLock) return fIsBeingDisposed; } }


        // 
        // This lock is used to make calls to dispose() atomic
        //
        private readonly object fDisposeFunctionLock = new object();
        private readonly object fDisposedAcessLock = new object();

        abstract protected void disposeManagedResources();
        abstract protected void disposeUnmanagedResources();

        public void Dispose()
        {
            dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void dispose(bool disposing)
        {
            //
            // Check if object has already been disposed
            //
            lock (fDisposeFunctionLock)
            {
                lock (fDisposedAcessLock)
                {
                    if (fIsDisposed)
                        return;

                    fIsBeingDisposed = true;
                }

                try
                {
                    //
                    // Dispose
                    //
                    if (disposing)
                        disposeManagedResources();

                    disposeUnmanagedResources();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(String.Format("DisposableClass.dipose: Exception caught: {0}", e));
                }
                finally
                {
                    lock (fDisposedAcessLock)
                    {
                        fIsDisposed = true;
                        fIsBeingDisposed = false;
                    }
                }
            }
        }

        ///
        /// throws an exception is this object is already disposed
        ///
        protected void throwIfDisposed()
        {
            lock (fDisposedAcessLock)
            {
                if (fIsDisposed)
                    throw new ObjectDisposedException(this.GetType().FullName);
            }
        }

        //
        // Use only in critical performance places
        //
        protected void assertIfDisposed()
        {
            var s = new StackTrace();
            string methodName = s.GetFrame(1).GetMethod().Name;

            lock (fDisposedAcessLock)
            {
            }
        }

    }
}
