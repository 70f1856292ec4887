/*
 * Wraps a pointer to a native selsavo.AP object, reads its version and compares it with another
 * instance. Dispose() and the finalizer both call Dispose(bool). That method runs DisposeResources
 * for explicit disposal and FinalizeResources from the finalizer. Each of those calls
 * Module1.AP_Delete and then Module1.delete on the pointer, but only when it is non-null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{
    public unsafe partial class AP : IDisposable
    {
        /// <summary>
        /// Native object owned by this wrapper; set to null once DisposeResources has run.
        /// </summary>
        private selsavo.AP* ap;

        ~AP()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose Resources
        /// </summary>
        private void DisposeResources()
        {
            selsavo.AP* ap = this.ap;
            if (ap != null)
            {
                // Cleared before the native calls, so a second Dispose finds null and skips the
                // delete.
                this.ap = null;
                Module1.AP_Delete(ap);
                Module1.delete(ap);
            }
        }
        /// <summary>
        /// Finalize Resources
        /// </summary>
        private void FinalizeResources()
        {
            selsavo.AP* ap = this.ap;
            if (ap != null)
            {
                Module1.AP_Delete(ap);
                Module1.delete(ap);
            }
        }
        public AP_VERSION getVersion()
        {
            selsavo.AP* ap = this.ap;
            // Reads 32-bit integers at byte offsets 244 and 248 from the native object's address
            // and casts them to the major and minor version enums.
            selsavo.AP_MAJOR_VERSION ver_major = (selsavo.AP_MAJOR_VERSION)(*((Int32*)((Int64)ap + 244)));
            selsavo.AP_MINOR_VERSION ver_minor = (selsavo.AP_MINOR_VERSION)(*((Int32*)((Int64)ap + 248)));

            wrapper.AP_VERSION version = new AP_VERSION(ver_major, ver_minor);
            return version;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean equals(AP ap)
        {
            // Compares the two native objects through Module1.AP_operatorQEQ; the argument's field
            // is read directly, so a null argument throws NullReferenceException.
            return Module1.AP_operatorQEQ(this.ap, ap.ap);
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
            // Stops the finalizer from releasing the native object a second time.
            GC.SuppressFinalize(this);
        }
    }
}
