namespace RFID_Demo
{
    static class Configuration
    {
        // R&D mode: shows the R&D screen and the tag list's "Change EPC".
        public static bool RD_MODE = true;
    }
}
