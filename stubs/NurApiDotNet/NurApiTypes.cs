// STAND-IN: not Nordic ID's NurApiDotNet library. The error codes of the simulated reader.
namespace NurApiTypes
{
    public static class NurApiErrors
    {
        public const int NOT_READY = 0x0D;
        public const int INVALID_PARAMETER = 0x05;
        public const int NOT_SUPPORTED = 0x06;
        public const int NO_TAG = 0x20;
        public const int NO_DEVICE = 0x101;
        public const int G2_MEMORY_LOCKED = 0x1004;
        public const int G2_ACCESS_DENIED = 0x1011;
        public const int G2_WORD_COUNT_OVERFLOW = 0x100E;

        public static string Message(int error)
        {
            switch (error)
            {
                case NOT_READY: return "The reader is not connected";
                case INVALID_PARAMETER: return "Invalid parameter";
                case NOT_SUPPORTED: return "Not supported by this reader";
                case NO_TAG: return "No tag found";
                case NO_DEVICE: return "No reader attached";
                case G2_MEMORY_LOCKED: return "Tag memory is locked";
                case G2_ACCESS_DENIED: return "Tag access denied: wrong password";
                case G2_WORD_COUNT_OVERFLOW: return "Read or write past the end of the tag memory bank";
                default: return "NurApi error " + error;
            }
        }
    }
}
