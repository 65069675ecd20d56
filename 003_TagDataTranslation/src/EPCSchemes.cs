/*
 * Defines the EPC schemes as TDTScheme subclasses that only pass their layout to the base
 * constructor. Each layout gives a header constant, a URI name and a title, then a number that is
 * 3 for the GS1 schemes, 0 for gid-96 and 4 for usdod-96. It also gives eight filter names, three
 * segment names, flags for each segment and a partition table. The longer variants reuse arrays of
 * their 96-bit scheme, so a change to a shared array affects both schemes.
 */
namespace DortaLix
{
    //
    // The schemes of the GS1 EPC Tag Data Standard known to EPCTagEngine
    //
    public class SGTIN96Scheme : TDTScheme
    {
        internal static readonly string[] Filters = { "All Others", "Point of Sale (POS) Trade Item", "Full Case for Transport", "Reserved",
                                                      "Inner Pack Trade Item Grouping for Handling", "Reserved", "Unit Load",
                                                      "Unit inside Trade Item or component inside a product not intended for individual sale" };
        internal static readonly string[] Segments = { "Company Prefix", "Item Reference", "Serial Number" };

        /// <summary>
        /// sgtin-96 in the standard is 8 header + 3 filter + 3 partition + 44 for company prefix
        /// and item reference (13 digits together) + 38 serial = 96 bits.
        /// </summary>
        public SGTIN96Scheme() : base(EPCTagEngine.EPC_SGTIN_96, "sgtin-96", "Serialised Global Trade Item Number", 3, Filters,
                                      Segments, new int[] { INT | PAD, INT | PAD, INT }, GS1Partitions(44, 13, 38)) { }
    }

    public class SGTIN198Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 44 + 140 = 198 bits; the serial is text of up to 20 seven-bit characters.
        /// </summary>
        public SGTIN198Scheme() : base(EPCTagEngine.EPC_SGTIN_198, "sgtin-198", "Serialised Global Trade Item Number", 3, SGTIN96Scheme.Filters,
                                       SGTIN96Scheme.Segments, new int[] { INT | PAD, INT | PAD, STR }, GS1Partitions(44, 13, 140)) { }
    }

    public class SSCC96Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 58 bits for 17 digits + 24 reserved = 96 bits.
        /// </summary>
        public SSCC96Scheme() : base(EPCTagEngine.EPC_SSCC_96, "sscc-96", "Serial Shipping Container Code", 3,
                                     new string[] { "All Others", "Reserved", "Full Case for Transport", "Reserved", "Reserved", "Reserved", "Unit Load", "Reserved" },
                                     new string[] { "Company Prefix", "Serial Reference", "Reserved" },
                                     new int[] { INT | PAD, INT | PAD, RSV }, GS1Partitions(58, 17, 24)) { }
    }

    public class SGLN96Scheme : TDTScheme
    {
        internal static readonly string[] Segments = { "Company Prefix", "Location Reference", "Extension" };

        /// <summary>
        /// 8 + 3 + 3 + 41 bits for 12 digits + 41 extension = 96 bits.
        /// </summary>
        public SGLN96Scheme() : base(EPCTagEngine.EPC_SGLN_96, "sgln-96", "Global Location Number with Extension", 3, GS1Filters,
                                     Segments, new int[] { INT | PAD, INT | PAD, INT }, GS1Partitions(41, 12, 41)) { }
    }

    public class SGLN195Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 41 + 140 = 195 bits, with the extension as text.
        /// </summary>
        public SGLN195Scheme() : base(EPCTagEngine.EPC_SGLN_195, "sgln-195", "Global Location Number with Extension", 3, GS1Filters,
                                      SGLN96Scheme.Segments, new int[] { INT | PAD, INT | PAD, STR }, GS1Partitions(41, 12, 140)) { }
    }

    public class GRAI96Scheme : TDTScheme
    {
        internal static readonly string[] Segments = { "Company Prefix", "Asset Type", "Serial Number" };

        /// <summary>
        /// 8 + 3 + 3 + 44 + 38 = 96 bits.
        /// </summary>
        public GRAI96Scheme() : base(EPCTagEngine.EPC_GRAI_96, "grai-96", "Global Returnable Asset Identifier", 3, GS1Filters,
                                     Segments, new int[] { INT | PAD, INT | PAD, INT }, GS1Partitions(44, 12, 38)) { }
    }

    public class GRAI170Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 44 + 112 = 170 bits; the 112 bits hold up to 16 seven-bit characters.
        /// </summary>
        public GRAI170Scheme() : base(EPCTagEngine.EPC_GRAI_170, "grai-170", "Global Returnable Asset Identifier", 3, GS1Filters,
                                      GRAI96Scheme.Segments, new int[] { INT | PAD, INT | PAD, STR }, GS1Partitions(44, 12, 112)) { }
    }

    public class GIAI96Scheme : TDTScheme
    {
        internal static readonly string[] Filters = { "All Others", "Rail Vehicle", "Reserved", "Reserved", "Reserved", "Reserved", "Reserved", "Reserved" };
        /// <summary>
        /// GIAI has only two parts, so the third name is empty.
        /// </summary>
        internal static readonly string[] Segments = { "Company Prefix", "Individual Asset Reference", "" };

        /// <summary>
        /// 8 + 3 + 3 + 82 = 96 bits; the company prefix and asset reference take all that remains,
        /// up to 25 digits.
        /// </summary>
        public GIAI96Scheme() : base(EPCTagEngine.EPC_GIAI_96, "giai-96", "Global Individual Asset Identifier", 3, Filters,
                                     Segments, new int[] { INT | PAD, INT, RSV }, GS1Partitions(82, 25, 0)) { }
    }

    public class GIAI202Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 188 = 202 bits, with the asset reference as text.
        /// </summary>
        public GIAI202Scheme() : base(EPCTagEngine.EPC_GIAI_202, "giai-202", "Global Individual Asset Identifier", 3, GIAI96Scheme.Filters,
                                      GIAI96Scheme.Segments, new int[] { INT | PAD, STR, RSV }, GS1Partitions(188, 30, 0)) { }
    }

    public class GSRN96Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 58 + 24 reserved = 96 bits, the same split as sscc-96.
        /// </summary>
        public GSRN96Scheme() : base(EPCTagEngine.EPC_GSRN_96, "gsrn-96", "Global Service Relation Number", 3, GS1Filters,
                                     new string[] { "Company Prefix", "Service Reference", "Reserved" },
                                     new int[] { INT | PAD, INT | PAD, RSV }, GS1Partitions(58, 17, 24)) { }
    }

    public class GDTI96Scheme : TDTScheme
    {
        internal static readonly string[] Segments = { "Company Prefix", "Document Type", "Serial Number" };

        /// <summary>
        /// 8 + 3 + 3 + 41 + 41 = 96 bits.
        /// </summary>
        public GDTI96Scheme() : base(EPCTagEngine.EPC_GDTI_96, "gdti-96", "Global Document Type Identifier", 3, GS1Filters,
                                     Segments, new int[] { INT | PAD, INT | PAD, INT }, GS1Partitions(41, 12, 41)) { }
    }

    public class GDTI113Scheme : TDTScheme
    {
        /// <summary>
        /// 8 + 3 + 3 + 41 + 58 = 113 bits; the 58-bit serial holds up to 17 digits.
        /// </summary>
        public GDTI113Scheme() : base(EPCTagEngine.EPC_GDTI_113, "gdti-113", "Global Document Type Identifier", 3, GS1Filters,
                                      GDTI96Scheme.Segments, new int[] { INT | PAD, INT | PAD, NUM }, GS1Partitions(41, 12, 58)) { }
    }

    public class GID96Scheme : TDTScheme
    {
        /// <summary>
        /// gid-96 has no filter or partition: 8 + 28 + 24 + 36 = 96 bits, and it is given 0 and no
        /// filter names.
        /// </summary>
        public GID96Scheme() : base(EPCTagEngine.EPC_GID_96, "gid-96", "General Identifier", 0, new string[0],
                                    new string[] { "General Manager Number", "Object Class", "Serial Number" },
                                    new int[] { INT, INT, INT }, SinglePartition(28, 24, 36)) { }
    }

    public class USDOD96Scheme : TDTScheme
    {
        /// <summary>
        /// 8 header + 4 filter + 48 + 36 = 96 bits; the 48 bits are six 8-bit characters, the width
        /// that EPCBitArray's Cage methods use.
        /// </summary>
        public USDOD96Scheme() : base(EPCTagEngine.EPC_USDOD_96, "usdod-96", "US Department of Defense Identifier", 4,
                                      new string[] { "Pallet", "Case", "UID Item", "Reserved", "Reserved", "Reserved", "Reserved", "Reserved" },
                                      new string[] { "CAGE or DoDAAC", "Serial Number", "" },
                                      new int[] { ISO, INT, RSV }, SinglePartition(48, 36, 0)) { }
    }
}
