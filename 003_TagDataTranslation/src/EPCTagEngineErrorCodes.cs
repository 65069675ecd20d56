/*
 * Named integer status codes with zero for success and a distinct nonzero value for each failure
 * kind.
 */
namespace DortaLix {

    static public class EPCTagEngineErrorCodes {
        /// <summary>
        /// Being const, these values are copied into calling assemblies at compile time, so
        /// renumbering requires recompiling them.
        /// </summary>
        public const int SUCCESS = 0;
        public const int INVALID_SCHEME = 1;
        public const int NO_SCHEME = 2;
        public const int INVALID_PARTITION = 3;
        /// <summary>
        /// Its value is 14, so codes do not follow declaration order.
        /// </summary>
        public const int INVALID_FILTER = 14;
        public const int STRING_TOO_LONG = 4;
        public const int STRING_INVALID_CHARS = 5;
        public const int TOO_LARGE = 6;
        public const int TOO_LITTLE_DATA = 7;
        public const int INVALID_SERIAL = 8;
        public const int NOT_EVEN = 9;
        public const int INVALID_DIGITSTRING = 10;
        public const int OUT_OF_BOUNDS = 11;
        public const int SERIAL_MISSING = 12;
        public const int INVALID_TAG = 13;
    }
}
