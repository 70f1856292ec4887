/*
 * Owns a pointer to a native selsavo.CliFileHandler, forwards updateFile to Module1 and releases
 * the native object through Dispose or the finalizer. Both cleanup paths call
 * Module1.CliFileHandler_Delete and then Module1.delete, and skip both when the pointer is null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{   
    public unsafe class CliFileHandler : IDisposable
    {
        private selsavo.CliFileHandler* cliFileHandler;
        ~CliFileHandler()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose Resources
        /// </summary>
        private void DisposeResources()
        {
            selsavo.CliFileHandler* cliFileHandler = this.cliFileHandler;
            if (cliFileHandler != null)
            {
                // CliFileHandler_Delete is called before Module1.delete, the same order the other
                // wrappers use.
                Module1.CliFileHandler_Delete(cliFileHandler);
                Module1.delete(cliFileHandler);
            }
        }
        /// <summary>
        /// Finalize Resources
        /// </summary>
        private void FinalizeResources()
        {
            selsavo.CliFileHandler* cliFileHandler = this.cliFileHandler;
            if (cliFileHandler != null)
            {
                Module1.CliFileHandler_Delete(cliFileHandler);
                Module1.delete(cliFileHandler);
            }
        }
        
        public void updateFile()
        {
             // Passes the stored pointer without checking it, so the native object must still be
             // live when this is called.
             Module1.CliFileHandler_updateFile(this.cliFileHandler);
        }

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
            // Keeps the finalizer from running cleanup a second time after explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
}
