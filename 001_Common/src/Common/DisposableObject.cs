/*
 * Implements the dispose pattern once: Dispose calls Dispose(true), which runs the subclass's
 * DODispose only the first time, then suppresses finalization.
 */
using System;

namespace Common
{
	public abstract class DisposableObject : IDisposable
	{
		protected bool disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected abstract void DODispose();

		protected virtual void Dispose(bool disposing)
		{
			if(disposed)
			{
				return;
			}
			
			if(disposing)
			{
				DODispose();
			}
			
			disposed = true;
		}
	}
}
