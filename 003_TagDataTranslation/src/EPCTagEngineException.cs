using System;

namespace DortaLix
{
    /// <summary>
    /// ErrorCode stays 0 unless the message-and-code constructor is used, and 0 is the same value
    /// as EPCTagEngineErrorCodes.SUCCESS.
    /// </summary>
    [Serializable()]
    public class EPCTagEngineException : Exception
    {
        /// <summary>
        /// Values 1 to 9 equal the matching EPCTagEngineErrorCodes constants, so ErrorCode can be
        /// compared against either set of names.
        /// </summary>
        public const int Error_Unknown_Scheme       = 1;
        public const int Error_NoScheme             = 2;
        public const int Error_Invalid_Partition    = 3;
        public const int Error_StringTooLong        = 4;
        public const int Error_UnencodableChars     = 5;
        public const int Error_NumberTooLarge       = 6;
        public const int Error_DataTooShort         = 7;
        public const int Error_SerialNumIsInvalid   = 8;
        public const int Error_StrDataWrongLength   = 9;

        // code indicating the specific error that occurred
        private int mErrorCode;

        //
        // property for obtaining the error code
        //
        public int ErrorCode { get { return mErrorCode; } }
        
        //
        // default constructor
        //
        public EPCTagEngineException()
        {
        }

        // 
        // constructor  
        //
        public EPCTagEngineException(string message) : base (message)
        {
        }

        //
        // constructor that takes a message and an error code
        //
        public EPCTagEngineException(string message, int errorCode) : base (message)
        {
            // store the error code
            mErrorCode = errorCode;
        }

        //
        // constructor that takes a message and an inner exception
        //
        public EPCTagEngineException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
