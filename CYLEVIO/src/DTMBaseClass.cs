using System;
using System.Runtime.InteropServices;
using CWGenericBase;

namespace CYLEVIO
{
	/// <summary>
	/// Base class for IDisposable.
	/// </summary>
	[ComVisible(false)]	
	internal abstract class DTMBaseClass : IDisposable
	{
		#region private members
		/// <summary>
		/// Set even when Dispose(true) returns false, so a failed dispose is never tried again
		/// through Dispose().
		/// </summary>
		private bool m_Disposed;
		private CWTracer m_Tracer;
		#endregion

    /// <summary>
    /// constructor.
    /// </summary>
    /// <param name="tracer">instance of the tracer.</param>
    public DTMBaseClass(CWTracer tracer)
		{
			m_Tracer = tracer;
		}


    /// <summary>
    /// destructor
    /// </summary>
    ~DTMBaseClass()
		{
			// Called with false from the finalizer; a subclass must not touch other managed
			// objects on this path.
			Dispose(false);
		}


    /// <summary>
    /// dispose method. calls the dispose(bool) method.
    /// </summary>
    public void Dispose()
		{
			if (m_Disposed == false)
			{
				// Finalization is stopped only if the subclass reports success; if not, the
				// finalizer later calls Dispose(false).
				if (Dispose(true))
					GC.SuppressFinalize(this);
			}

			m_Disposed = true;
		}

    /// <summary>
    /// returns wether the DTM has been disposed or not
    /// </summary>
    internal bool IsDisposed
    {
      get{return (m_Disposed);}
    }

    /// <summary>
    /// dispose method for the inherited classes.
    /// </summary>
    /// <param name="disposing">If set, the dispose method is allowed.</param>
    /// <returns></returns>
    protected abstract bool Dispose(bool disposing);

		/// <summary>
    /// returns the tracer of the dtm.
		/// </summary>
    protected CWTracer Tracer
		{
			get{ return m_Tracer;}
		}
	}
}
