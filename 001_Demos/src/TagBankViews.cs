/*
 * Shows a read tag one memory bank per view: each subclass turns one bank of the TagDataContent
 * into lines in a read-only monospaced text box. UpdateTagData is an event handler whose sender
 * must be that TagDataContent, and it rebuilds the whole text through Describe. Read decides
 * whether a bank can be shown and writes its read error, and Line pads each name and its colon to
 * 20 columns.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DortaLix;
using NurApiDotNet;

namespace RFID_Demo
{
    // The banks of the tag read by RfidReader.ReadWholeTagContent, one view a bank; the
    // TagDataContent is the sender of UpdateTagData.
    public abstract class TagBankView : UserControl
    {
        private readonly TextBox text = new TextBox();

        protected TagBankView()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Vertical;
            text.Dock = DockStyle.Fill;
            text.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            Controls.Add(text);
        }

        public void UpdateTagData(object sender, EventArgs e)
        {
            TagDataContent tdc = (TagDataContent)sender;
            StringBuilder sb = new StringBuilder();
            try
            {
                Describe(tdc, sb);
            }
            catch (Exception ex)
            {
                // A parse error is appended after whatever Describe had already written, so
                // partial output stays visible.
                sb.AppendLine(ex.Message);
            }
            text.Text = sb.ToString();
        }

        protected abstract void Describe(TagDataContent tdc, StringBuilder sb);

        // A bank's data, or the text of the exception that its read gave.
        protected static bool Read(byte[] data, NurApiException ex, StringBuilder sb)
        {
            if (ex != null)
                sb.AppendLine(ex.Message);
            // False on a read error or on null data; null data with no error writes nothing.
            return ex == null && data != null;
        }

        protected static void Line(StringBuilder sb, string name, object value)
        {
            sb.AppendFormat("{0,-20}{1}\r\n", name + ":", value);
        }
    }

    public class PWDView : TagBankView
    {
        protected override void Describe(TagDataContent tdc, StringBuilder sb)
        {
            if (!Read(tdc.pwdData, tdc.pwdException, sb))
                return;
            PWDTag pwd = new PWDTag();
            pwd.ParsePWD(tdc.pwdData);
            Line(sb, "Kill password", pwd.KillPasswd.ToString("X8"));
            Line(sb, "Access password", pwd.AccessPasswd.ToString("X8"));
        }
    }

    public class EPCView : TagBankView
    {
        protected override void Describe(TagDataContent tdc, StringBuilder sb)
        {
            // Two CRC bytes and the PC word come first, so with fewer than four bytes nothing is
            // shown.
            if (!Read(tdc.epcData, tdc.epcException, sb) || tdc.epcData.Length < 4)
                return;
            // The top five PC bits give the EPC length in words: PC 0x3000 gives 0x3000 >> 11 = 6
            // words, or 12 bytes, and the next line caps this at the bytes actually read.
            int pc = tdc.epcData[2] << 8 | tdc.epcData[3];
            byte[] epc = new byte[Math.Min((pc >> 11) * 2, tdc.epcData.Length - 4)];
            Array.Copy(tdc.epcData, 4, epc, 0, epc.Length);
            Line(sb, "CRC", Util.ToHex(new byte[] { tdc.epcData[0], tdc.epcData[1] }));
            Line(sb, "PC", pc.ToString("X4"));
            Line(sb, "EPC", Util.ToHex(epc));
            // Only an EPC whose header EPCTagEngine recognises gets a scheme name and URIs.
            if (EPCTagEngine.HasValidHeader(epc))
            {
                EPCTagEngine engine = new EPCTagEngine(epc, epc.Length);
                Line(sb, "Scheme", engine.GetFriendlyName());
                Line(sb, "Tag URI", engine.BuildTagURI());
                Line(sb, "Pure identity URI", engine.BuildPureIdentityURI());
            }
        }
    }

    public class TIDView : TagBankView
    {
        protected override void Describe(TagDataContent tdc, StringBuilder sb)
        {
            if (!Read(tdc.tidData, tdc.tidException, sb))
                return;
            TIDTag tid = new TIDTag(tdc.tidData);
            Line(sb, "TID", Util.ToHex(tdc.tidData));
            Line(sb, "Manufacturer", tid.Company);
            Line(sb, "Model", tid.TagModel);
            if (tid.XTID_valid && tid.XTID_SerialPresent)
                Line(sb, "Serial", Util.ToHex(tid.XTID_Serial));
        }
    }

    public class USERView : TagBankView
    {
        protected override void Describe(TagDataContent tdc, StringBuilder sb)
        {
            if (!Read(tdc.userData, tdc.userException, sb))
                return;
            // Sixteen bytes go on each line, labelled with the word address in hex: bytes 32 to 47
            // are words 16 to 23 and are labelled 0010. The last line may be shorter.
            for (int i = 0; i < tdc.userData.Length; i += 16)
                Line(sb, (i / 2).ToString("X4"), Util.ToHex(tdc.userData.Skip(i).Take(16).ToArray()));
        }
    }
}
