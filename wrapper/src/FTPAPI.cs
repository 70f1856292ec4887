/*
 * Defines integer result codes for FTP operations: 0 means success and 1 through 9 identify
 * failure causes. They are static readonly fields, not constants.
 */
using System;

namespace wrapper
{
    public unsafe class FTPAPI
    {
        public static readonly Int32 FTPAPI_SUCCESS = 0;
        public static readonly Int32 FTPAPI_ERROR_CANNOT_CONNECT_INTERNET = 1;
        public static readonly Int32 FTPAPI_ERROR_CANNOT_INIT_APPLICATION = 2;
        public static readonly Int32 FTPAPI_ERROR_CANNOT_CONNECT = 3;
        public static readonly Int32 FTPAPI_ERROR_CANNOT_LOGIN = 4;
        public static readonly Int32 FTPAPI_ERROR_INCORRECT_PASSWORD = 5;
        public static readonly Int32 FTPAPI_ERROR_INVALID_PARAMETER = 6;
        public static readonly Int32 FTPAPI_ERROR_DOWNLOAD_INVALID_FILE = 7;
        public static readonly Int32 FTPAPI_ERROR_UPLOAD_INVALID_FILE = 8;
        /// <summary>
        /// Catch-all code for failures not covered by the values above.
        /// </summary>
        public static readonly Int32 FTPAPI_ERROR_UNKNOWN = 9;
    }
}
