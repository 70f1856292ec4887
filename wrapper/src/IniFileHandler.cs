/*
 * Owns a native selsavo.IniFileHandler pointer, exposes it raw through getPointer and forwards
 * updateFile to Module1. Dispose() and the finalizer both reach Dispose(bool). Each resource
 * method then calls IniFileHandler_Delete and then delete, but only when the pointer is non-null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{
    public unsafe partial class IniFileHandler : IDisposable
    {
        private selsavo.IniFileHandler* iniFileHandler;
        ~IniFileHandler()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose Resources
        /// </summary>
        private void DisposeResources()
        {
            selsavo.IniFileHandler* iniFileHandler = this.iniFileHandler;
            if (iniFileHandler != null)
            {
                Module1.IniFileHandler_Delete(iniFileHandler);
                Module1.delete(iniFileHandler);
            }
        }
        /// <summary>
        /// Finalize Resources
        /// </summary>
        private void FinalizeResources()
        {
            selsavo.IniFileHandler* iniFileHandler = this.iniFileHandler;
            if (iniFileHandler != null)
            {
                Module1.IniFileHandler_Delete(iniFileHandler);
                Module1.delete(iniFileHandler);
            }
        }

        /// <summary>
        /// Returns the native pointer while this wrapper keeps ownership and still deletes it on
        /// disposal, so callers must not hold it past Dispose.
        /// </summary>
        public selsavo.IniFileHandler* getPointer()
        {
            return this.iniFileHandler;
        }

        public void updateFile()
        {
            // Passes the pointer without a null check, so the native object must still be live.
            Module1.IniFileHandler_updateFile(this.iniFileHandler);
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
            GC.SuppressFinalize(this);
        }
    }
}
