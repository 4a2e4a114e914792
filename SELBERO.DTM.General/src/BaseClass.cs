using System;

using CWGenericBase;

namespace SELBERO.DTM.General
{
    #region declaration of BaseClass class
    /// <summary>
    /// Abstract base class providing the dispose pattern and tracer access.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class BaseClass : IDisposable
    {
        #region Constructors
        /// <summary>
        /// The tracer is stored as given; a null tracer is not rejected here, so subclasses reading
        /// Tracer must allow for null.
        /// </summary>
        public BaseClass(CWTracer tracer)
        {
            this.m_Tracer = tracer;
        }
        // need to override Finalize as BaseClass implements IDisposable      
        ~BaseClass()
        {
            // Do not re-create Dispose clean-up code here.             
            // Calling Dispose(false) is optimal in terms of             
            // readability and maintainability.           

            // necessary for unamanged resources.
            // cleanup code required if managed resources are not cleaned up.
            Dispose(false);
        }
        #endregion

        #region Destructors
        /// <summary>
        /// This is the standard way of releasing managed objects.
        /// </summary>  
        public void Dispose()
        {
            // A second Dispose call returns here, so subclass cleanup runs at most once through
            // this path. The finalizer does not check this flag.
            if (m_Disposed) return;
            // Set before the subclass cleanup runs, so IsDisposing is already true inside
            // Dispose(bool) and stays true afterwards.
            m_Disposing = true;

            // Finalization is suppressed only when the subclass reports that managed objects were
            // freed; if Dispose(true) returns false, the finalizer stays queued and will later
            // call Dispose(false).
            if (Dispose(true))
                GC.SuppressFinalize(this);

            // Do not change this code.
            // Put cleanup code in Dispose(bool disposing) below.
            // Take this object off the finalization queue.         

            m_Disposed = true;
            return;
        }

        /* Dispose(bool disposing) executes in two distinct scenarios:
         *          1- if disposing equals true, the method has been called
         *              directly or indirectly by a user's code. Managed and
         *              unmanaged resources can be disposed.
         *          2- if disposing equals false, the method has been called
         *              by the runtime from inside the finalizer and should
         *              not reference other objects. Only unmanaged resources
         *              can be disposed.
         *          
         * Returns true if managed objects have been freed, false otherwise.
         */
        protected abstract bool Dispose(bool disposing);
        #endregion

        #region General Methods
        /// <summary>
        /// See if this object is already disposed.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return this.m_Disposed;
            }
        }

        /// <summary>
        /// See if this object is being disposed.
        /// </summary>
        public bool IsDisposing
        {
            get
            {
                return this.m_Disposing;
            }
        }
        #endregion

        #region Private members
        /// <summary>
        /// Set only after Dispose(bool) returns; if the subclass throws, the object stays marked as
        /// disposing but not disposed.
        /// </summary>
        private bool m_Disposed;
        private bool m_Disposing;
        private CWTracer m_Tracer;
        #endregion

        #region Protected properties and methods
        protected CWTracer Tracer
        {
            get
            {
                return this.m_Tracer;
            }
        }
        #endregion
    }
    #endregion
}
