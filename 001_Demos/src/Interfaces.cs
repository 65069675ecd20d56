/*
 * Declares a tag scheme contract (name, header, bit counts, partition table) and a subform
 * visibility callback.
 */
using System.Windows.Forms;


namespace RFID_Demo
{
    interface TDTScheme
    {
        string Name { get; }

        int Header { get; }
        int TotalBits { get; }
        int SerialBits { get; }

        TDTPartitionEntry[] PartitionTable { get; }
    }

    interface ISubForm
    {
        void OnVisibility(bool show);
    }
}
