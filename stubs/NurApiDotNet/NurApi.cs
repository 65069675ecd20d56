namespace NurApiDotNet
{
    public class NurApiException : System.Exception { public int error; public NurApiException(int e) { error = e; } }
    public class NurApi
    {
        public NurApi(System.Windows.Forms.Control c) {}
        public int TxLevel { get; set; }
        public byte[] ReadTagByEPC(uint passwd, bool secured, byte[] epc, byte bank, uint address, int byteCount) { throw new NurApiException(0x100E); }
    }
}
