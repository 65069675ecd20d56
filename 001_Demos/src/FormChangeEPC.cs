/*
 * A dialog that shows a tag's current EPC and lets the user edit it in a hex box that starts with
 * that EPC. On Write it singulates the tag by its old EPC through the shared reader, writes the
 * new EPC and closes.
 */
using System;
using System.Windows.Forms;
using Be.Windows.Forms;

namespace RFID_Demo
{
    // Writes a new EPC to the tag that has the given EPC.
    public class FormChangeEPC : Form
    {
        private readonly byte[] epc;
        private readonly HexBox newEpc = new HexBox();

        public FormChangeEPC(byte[] epc)
        {
            this.epc = epc;
            Text = "Change EPC";
            Name = "FormChangeEPC";
            Width = 420;
            Height = 160;
            FormBorderStyle = FormBorderStyle.FixedDialog;

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.Controls.Add(new Label { Name = "epcLabel", Text = "EPC", AutoSize = true }, 0, 0);
            table.Controls.Add(new Label { Text = Util.ToHex(epc), AutoSize = true }, 1, 0);
            table.Controls.Add(new Label { Name = "newEpcLabel", Text = "New EPC", AutoSize = true }, 0, 1);
            // The hex box keeps at most 62 bytes of new EPC.
            newEpc.MaxSizeInBytes = 62;
            newEpc.Value = epc;
            newEpc.Width = 300;
            table.Controls.Add(newEpc, 1, 1);
            Button write = new Button { Name = "writeBtn", Text = "Write" };
            write.Click += writeBtn_Click;
            table.Controls.Add(write, 1, 2);
            Controls.Add(table);
            Lang.TranslateContainer(this);
        }

        private void writeBtn_Click(object sender, EventArgs e)
        {
            RfidReader nur = Program.nur;
            // Bank 1 from bit 32 is where the EPC follows the CRC and PC words. The full old EPC
            // is the mask, so a 12-byte EPC gives a 96-bit mask over bits 32 to 127, selecting
            // tags whose EPC begins with those bits.
            nur.singulation.sBank = 1;
            nur.singulation.sAddress = 32;
            nur.singulation.sMask = epc;
            nur.singulation.sMaskBitLength = epc.Length * 8;
            nur.singulation.sUseSingulation = true;
            nur.singulation.UpdateSingulation();
            nur.WriteEpc(newEpc.Value);
            // Close is reached only when WriteEpc returns without throwing; otherwise the dialog
            // stays open.
            Close();
        }
    }
}
