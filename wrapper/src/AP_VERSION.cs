/*
 * Holds a major/minor version pair, taken from native selsavo enums or read from a native version
 * struct, or set to the unknown values by default. Its dispose methods do no work because the
 * class holds no native pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{
    public unsafe class AP_VERSION : IDisposable
    {
        public AP_MAJOR_VERSION vMajor;
        public AP_MINOR_VERSION vMinor;

        public AP_VERSION(selsavo.AP_MAJOR_VERSION major, selsavo.AP_MINOR_VERSION minor)
        {
            // Casting between the selsavo and wrapper enum types keeps the underlying integer
            // value.
            vMajor = (AP_MAJOR_VERSION)major;
            vMinor = (AP_MINOR_VERSION)minor;
        }
        public AP_VERSION(selsavo.AP_VERSION* ver)
        {
            // Reads the struct as two consecutive 32-bit integers: major at offset 0, minor at
            // offset 4.
            vMajor = (AP_MAJOR_VERSION)(*(int*)(ver));
            vMinor = (AP_MINOR_VERSION)(*(int*)((Int64)ver + 4));
        }
        public AP_VERSION()
        {
            vMajor = AP_MAJOR_VERSION.VER_MAJOR_UNKNOWN;
            vMinor = AP_MINOR_VERSION.VER_MINOR_UNKNOWN;
        }
        /// <summary>
        /// Dispose Resources
        /// </summary>
        private void DisposeResources()
        {

        }
        /// <summary>
        /// Finalize Resources
        /// </summary>
        private void FinalizeResources()
        {

        }

        public AP_MAJOR_VERSION GetMajor()
        {
            return vMajor;
        }

        public AP_MINOR_VERSION GetMinor()
        {
            return vMinor;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
