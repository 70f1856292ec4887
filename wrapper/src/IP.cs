/*
 * Wraps a native selsavo.IP pointer, compares instances through Module1.IP_operatorQEQ and
 * releases the pointer with Module1.delete. Both branches of Dispose(bool) end in Module1.delete
 * on the same pointer, with no separate native teardown call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{
    public unsafe partial class IP : IDisposable
    {
        private selsavo.IP* ip;
        
        /// <summary>
        /// Dispose Resources
        /// </summary>
        private void DisposeResources()
        {
            Module1.delete(this.ip);
        }
        /// <summary>
        /// Finalize Resources
        /// </summary>
        private void FinalizeResources()
        {
            Module1.delete(this.ip);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean equals(IP ip)
        {
            // The argument's pointer is read directly, so passing null throws
            // NullReferenceException.
            return Module1.IP_operatorQEQ(this.ip, ip.ip);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                // Explicit disposal deletes the pointer inline rather than through
                // DisposeResources, with the same effect.
                selsavo.IP* i = this.ip;
                Module1.delete(i);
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
