/*
 * Wraps a native selsavo.Radio pointer, forwards activation, output-power and SSID template slot
 * calls to Module1, and frees the pointer with Module1.delete on disposal. Output power travels as
 * a plain Int32 named by the OUTPUT_POWER constants, and SSID slots are addressed by index.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace wrapper
{
    public unsafe class Radio : IDisposable
    {        
        /// <summary>
        /// Power level codes 0 to 3; nothing in this class checks that setOutputPower receives one
        /// of them.
        /// </summary>
        public static readonly Int32 OUTPUT_POWER_100 = 0;
        public static readonly Int32 OUTPUT_POWER_50 = 1;
        public static readonly Int32 OUTPUT_POWER_25 = 2;
        public static readonly Int32 OUTPUT_POWER_12_5 = 3;
        /// <summary>
        /// The index-based methods below pass index to native code without comparing it against
        /// this value.
        /// </summary>
        public static readonly Int32 SSID_ARRAY_LENGTH = 8;

        private selsavo.Radio* radio;
        
        private void DisposeResources()
        {
            Module1.delete(this.radio);
        }
        private void FinalizeResources()
        {
            Module1.delete(this.radio);
        }

        /// <summary>
        /// Exposes the raw pointer, which this wrapper still owns and deletes on disposal.
        /// </summary>
        public selsavo.Radio* getPointer()
        {
            return this.radio;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean isActive()
        {
            return Module1.Radio_getActivate(this.radio);
        }

        public Int32 getOutputPower()
        {
            return Module1.Radio_getOutputPower(this.radio);
        }

        public void activate([MarshalAs(UnmanagedType.U1)] Boolean activate)
        {
            Module1.Radio_setActivate(this.radio, activate);
        }

        public void setOutputPower(Int32 outputPower)
        {
            Module1.Radio_setOutputPower(this.radio, outputPower);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean setSsidTemplateId(Int32 index, UInt32 id)
        {
            // Stores id in the slot at index; the Boolean outcome comes straight from native code.
            return Module1.Radio_setSsidTemplateId(this.radio, index, id);
        }

        public UInt32 getSsidTemplateId(Int32 index)
        {
            return Module1.Radio_getSsidTemplateId(this.radio, index);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean removeSsidTemplateId(Int32 index)
        {
            return Module1.Radio_removeSsidTemplateId(this.radio, index);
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
