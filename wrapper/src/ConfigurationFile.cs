/*
 * Holds a native selsavo.ConfigurationFile pointer and implements the dispose pattern.
 * Dispose(bool) calls DisposeResources when A_0 is true and FinalizeResources otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{
    public unsafe partial class ConfigurationFile : IDisposable
    {
        private selsavo.ConfigurationFile* cfgFile;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                this.DisposeResources();
            }
            else
            {
                this.FinalizeResources();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the GC not to finalize this instance, since its resources were already
            // released.
            GC.SuppressFinalize(this);
        }
    }
}
