/*
 * Wraps an EPCTagEngine in one typed class per EPC scheme, so callers can read and write a tag's
 * fields by name instead of by segment index. Each subclass passes a header byte to the GENEPCTag
 * constructor. The constructor either checks a supplied engine's header against that byte or
 * creates a fresh engine of that type. Getters and setters forward to the engine with a segment
 * index fixed per scheme, and the Build* methods encode whatever the engine currently holds. The
 * BuildBarcode overrides join segments into GS1-style element strings, with an optional
 * application identifier prefix, a check digit from EPCUtil.CalculateGTINChecksum and a serial
 * unescaped by EPCUtil.UnescapeString7Bit.
 */
namespace DortaLix
{
    using NurApiDotNet;

    public class GENEPCTag
    {
        /// <summary>
        /// The single engine that holds all of this tag's data; every accessor and builder reads or
        /// writes it, so wrappers built over the same engine instance see each other's changes.
        /// </summary>
        protected EPCTagEngine mEng;
        /// <summary>
        /// Set to true only when the constructor created the engine itself, and false when the
        /// caller supplied one.
        /// </summary>
        protected bool allocated; //indicates if internal tag class has been allocated

        /// <summary>
        /// Returns the same engine instance the wrapper uses, so segments set through it are seen
        /// by this wrapper's builders.
        /// </summary>
        public EPCTagEngine TagEngine { get { return mEng; } }

        //constructors
        public GENEPCTag(EPCTagEngine eng, byte type)
        {
            // A null engine means "start empty": a new engine of the requested type is created. A
            // non-null engine is adopted as is, after its header has been checked.
            if (null != eng)
            {
                // Rejects an engine whose header is a different scheme, for example an SSCC-96
                // engine passed to SGTIN96Tag, with INVALID_TAG before any field is assigned.
                if (eng.GetHeader() != type)
                    throw new EPCTagEngineException("Invalid tag type", EPCTagEngineErrorCodes.INVALID_TAG);
                mEng = eng;
                allocated = false;
            }
            else
            {
                // A fresh engine of the requested type, owned by this wrapper.
                mEng = new EPCTagEngine(type);
                allocated = true;
            }

        }

        /// <summary>
        /// Forwards to the engine, so the name follows the engine's header rather than the wrapper
        /// class.
        /// </summary>
        public string GetName()
        {
            return mEng.GetName();
        }

        //tag data building functions
        public EPCBitArray BuildData()
        {
            // All Build* methods encode the engine's current state, so set every segment, filter
            // and partition value before calling them.
            return mEng.BuildData();
        }

        public string BuildDataString()
        {
            return mEng.BuildDataString();
        }

        public string BuildBitString()
        {
            return mEng.BuildBitString();
        }

        public string BuildTagURI()
        {
            return mEng.BuildTagURI();
        }

        public string BuildPureIdentityURI()
        {
            return mEng.BuildPureIdentityURI();
        }

        /// <summary>
        /// Default barcode: the first three engine segments joined in order. Segments marked
        /// ENC_7BIT are unescaped first, and the three flags are ignored. For example, segments
        /// "A", "B", "C" with none 7-bit encoded give "ABC".
        /// </summary>
        public virtual string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder(32);
            System.Text.StringBuilder fieldbuf = new System.Text.StringBuilder(32);

            // Always reads segment indices 0 to 2, whatever scheme the engine holds.
            for (int i = 0; i < 3; i++)
            {
                // Only segments the engine reports as 7-bit encoded pass through the unescape
                // step; the others are appended as stored.
                if (EPCTagEngine.ENC_7BIT == mEng.GetSegmentEnc(i))
                {
                    EPCUtil.UnescapeString7Bit(mEng.GetSegment(i), ref fieldbuf);
                    barcode.Append(fieldbuf);
                }
                else
                    barcode.Append(mEng.GetSegment(i));
            }

            return barcode.ToString();
        }
    }

    /// <summary>
    /// SGTIN wrapper: a company prefix, an item reference whose first character is the indicator
    /// digit, and a serial, plus filter and partition.
    /// </summary>
    public class SGTIN96Tag
        : GENEPCTag
    {
        /// <summary>
        /// Lets SGTIN198Tag reuse every SGTIN accessor while passing its own header to the base
        /// check.
        /// </summary>
        protected SGTIN96Tag(EPCTagEngine tag, byte type)
            : base(tag, type)
        {
        }

        public SGTIN96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_SGTIN_96)
        {
        }

        /// <summary>
        /// Creates its own SGTIN-96 engine with no caller-supplied data.
        /// </summary>
        public SGTIN96Tag()
            : base(null, EPCTagEngine.EPC_SGTIN_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        /// <summary>
        /// Returns the engine's segment builder; the item reference and serial getters below work
        /// the same way with their own segment indices.
        /// </summary>
        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_COMPANY_PREFIX, str);
        }

        /// <summary>
        /// The Int setters hand a number to the engine instead of text; how it becomes segment text
        /// is decided by the engine.
        /// </summary>
        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SGTIN_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetItemRef()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_ITEM_REF);
        }

        public void SetItemRef(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_ITEM_REF, str);
        }

        public void SetItemRefInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SGTIN_SEGMENT_ITEM_REF, val);
        }

        public System.Text.StringBuilder GetSerial()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_SERIAL);
        }

        public void SetSerial(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_SERIAL, str);
        }

        public void SetSerialInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SGTIN_SEGMENT_SERIAL, val);
        }

        /// <summary>
        /// The indicator digit is the first character of the stored item reference. It throws
        /// IndexOutOfRangeException if the item reference is empty.
        /// </summary>
        public string GetIndicatorDigit()
        {
            return GetItemRef()[0].ToString();
        }

        public string GetItemRef_NoInd()
        {
            // Drops that first character, so an item reference "812345" gives "12345". An empty
            // item reference makes Substring throw.
            return GetItemRef().ToString().Substring(1, GetItemRef().Length - 1);
        }

        /// <summary>
        /// Keeps the current indicator digit and replaces only the rest. With a stored item
        /// reference "712345" and str "999", the new item reference is "7999". The item reference
        /// must already be non-empty.
        /// </summary>
        public void SetItemRef_NoInd(System.Text.StringBuilder str)
        {
            System.Text.StringBuilder tmpStr = new System.Text.StringBuilder();

            tmpStr.Append(GetIndicatorDigit());
            tmpStr.Append(str);
            SetItemRef(tmpStr);
        }

        /// <summary>
        /// GTIN = indicator digit + company prefix + item reference without indicator. With prefix
        /// "0614141" and item reference "812345" the GTIN is "8061414112345". Then comes optional
        /// AI "01", an optional check digit and an optional serial under AI "21".
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder bufferField = new System.Text.StringBuilder();
            System.Text.StringBuilder gtin = new System.Text.StringBuilder();

            //compute gtin from item ref and company prefix
            gtin.Append(GetIndicatorDigit());
            gtin.Append(GetCompanyPrefix());
            gtin.Append(GetItemRef_NoInd());

            //add prefixing AI
            if (includeAi)
                barcode.Append("01");
            // The check digit is computed over the GTIN digits only, never over the "01" prefix
            // appended before it.
            barcode.Append(gtin);

            //add checksum
            if (includeCs)
                barcode.Append(EPCUtil.CalculateGTINChecksum(gtin));

            //add serial if necessary
            if (includeSn && GetSerial().Length > 0)
            {
                // The serial is added only when requested and non-empty; its "21" prefix appears
                // only when AIs are on. An empty serial silently leaves it out instead of
                // throwing.
                if (includeAi)
                    barcode.Append("21");

                //unescape serial while appending it
                EPCUtil.UnescapeString7Bit(GetSerial(), ref bufferField);
                // The serial is unescaped into bufferField before it is appended, so escaped
                // characters in the tag appear in their plain form.
                barcode.Append(bufferField);
            }

            return barcode.ToString();
        }
    }

    /// <summary>
    /// Only the header differs; all fields and the barcode layout come from SGTIN96Tag.
    /// </summary>
    public class SGTIN198Tag
        : SGTIN96Tag
    {
        public SGTIN198Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_SGTIN_198)
        {
        }

        public SGTIN198Tag()
            : base(null, EPCTagEngine.EPC_SGTIN_198)
        {
        }
    }

    /// <summary>
    /// SSCC wrapper: a company prefix and a serial reference whose first character is the extension
    /// digit, plus filter and partition.
    /// </summary>
    public class SSCC96Tag
        : GENEPCTag
    {
        public SSCC96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_SSCC_96)
        {
        }

        public SSCC96Tag()
            : base(null, EPCTagEngine.EPC_SSCC_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SSCC_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SSCC_SEGMENT_COMPANY_PREFIX, str);
        }

        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SSCC_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetSerialRef()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SSCC_SEGMENT_SERIAL_REF);
        }

        public void SetSerialRef(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SSCC_SEGMENT_SERIAL_REF, str);
        }

        public void SetSerialRefInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SSCC_SEGMENT_SERIAL_REF, val);
        }

        public string GetExtensionDigit()
        {
            // The extension digit is the first character of the serial reference; an empty serial
            // reference throws.
            return GetSerialRef()[0].ToString();
        }

        public string GetSerialRef_NoExt()
        {
            // The serial reference without its first character, for example "3001234" gives
            // "001234". An empty value throws.
            return GetSerialRef().ToString().Substring(1, GetSerialRef().Length - 1);
        }

        /// <summary>
        /// Keeps the current extension digit and replaces only the remainder, so the serial
        /// reference must already be set.
        /// </summary>
        public void SetSerialRef_NoExt(System.Text.StringBuilder str)
        {
            System.Text.StringBuilder tmpStr = new System.Text.StringBuilder();

            tmpStr.Append(GetExtensionDigit());
            tmpStr.Append(str);
            SetSerialRef(tmpStr);
        }

        /// <summary>
        /// SSCC = extension digit + company prefix + serial reference remainder, with optional AI
        /// "00" and check digit. includeSn is not used here.
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder sscc = new System.Text.StringBuilder();

            //compute sscc from extension digit, company prefix and serial ref
            sscc.Append(GetExtensionDigit());
            // The company prefix sits between the extension digit and the remainder, so it is
            // split out of the stored serial reference rather than stored in that order.
            sscc.Append(GetCompanyPrefix());
            sscc.Append(GetSerialRef_NoExt());

            //add prefixing AI
            if (includeAi)
                barcode.Append("00");
            // As in SGTIN, the check digit covers only the SSCC digits, not the AI.
            barcode.Append(sscc);

            //add checksum
            if (includeCs)
                barcode.Append(EPCUtil.CalculateGTINChecksum(sscc));

            return barcode.ToString();
        }

    }

    /// <summary>
    /// SGLN wrapper: a company prefix, a location reference and an extension, plus filter and
    /// partition.
    /// </summary>
    public class SGLN96Tag
        : GENEPCTag
    {
        /// <summary>
        /// Lets SGLN195Tag reuse these accessors with its own header.
        /// </summary>
        protected SGLN96Tag(EPCTagEngine tag, byte type)
            : base(tag, type)
        {
        }

        public SGLN96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_SGLN_96)
        {
        }

        public SGLN96Tag()
            : base(null, EPCTagEngine.EPC_SGLN_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SGLN_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SGLN_SEGMENT_COMPANY_PREFIX, str);
        }

        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SGLN_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetLocationRef()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SGLN_SEGMENT_LOCATION_REF);
        }

        public void SetLocationRef(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SGLN_SEGMENT_LOCATION_REF, str);
        }

        public void SetLocationRefInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SGLN_SEGMENT_LOCATION_REF, val);
        }

        public System.Text.StringBuilder GetExtension()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_SGLN_SEGMENT_EXTENSION);
        }

        public void SetExtension(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_SGLN_SEGMENT_EXTENSION, str);
        }

        public void SetExtensionInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_SGLN_SEGMENT_EXTENSION, val);
        }

        /// <summary>
        /// GLN = company prefix + location reference, with optional AI "414" and check digit. When
        /// includeSn is set, a non-empty extension follows under AI "254".
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder bufferField = new System.Text.StringBuilder();
            System.Text.StringBuilder gln = new System.Text.StringBuilder();

            //compute gln from location ref and company prefix
            gln.Append(GetCompanyPrefix());
            // No indicator digit here: the GLN is the two segments joined directly.
            gln.Append(GetLocationRef());

            //add prefixing AI
            if (includeAi)
                barcode.Append("414");
            // The check digit is computed over the GLN alone.
            barcode.Append(gln);

            //add checksum
            if (includeCs)
                barcode.Append(EPCUtil.CalculateGTINChecksum(gln));

            //add extension if necessary
            if (includeSn && GetExtension().Length > 0)
            {
                // An extension of exactly "0" is left out. For example, "0" adds nothing, while
                // "00" or "5" are appended. An empty extension has already been excluded by the
                // length check above.
                if (GetExtension().Length != 1 || GetExtension()[0] != '0')
                {
                    if (includeAi)
                        barcode.Append("254");

                    //unescape extension while appending it
                    EPCUtil.UnescapeString7Bit(GetExtension(), ref bufferField);
                    // The extension is unescaped first, so escaped characters appear in their
                    // plain form.
                    barcode.Append(bufferField);
                }
            }

            return barcode.ToString();
        }
    }

    /// <summary>
    /// Only the header differs from SGLN96Tag.
    /// </summary>
    public class SGLN195Tag
        : SGLN96Tag
    {
        public SGLN195Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_SGLN_195)
        {
        }

        public SGLN195Tag()
            : base(null, EPCTagEngine.EPC_SGLN_195)
        {
        }
    }

    /// <summary>
    /// GRAI wrapper: a company prefix, an asset type and a serial, plus filter and partition.
    /// </summary>
    public class GRAI96Tag
        : GENEPCTag
    {
        /// <summary>
        /// Lets GRAI170Tag reuse these accessors with its own header.
        /// </summary>
        protected GRAI96Tag(EPCTagEngine tag, byte type)
            : base(tag, type)
        {
        }

        public GRAI96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GRAI_96)
        {
        }

        public GRAI96Tag()
            : base(null, EPCTagEngine.EPC_GRAI_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GRAI_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GRAI_SEGMENT_COMPANY_PREFIX, str);
        }

        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GRAI_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetAssetType()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GRAI_SEGMENT_ASSET_TYPE);
        }

        public void SetAssetType(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GRAI_SEGMENT_ASSET_TYPE, str);
        }

        public void SetAssetTypeInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GRAI_SEGMENT_ASSET_TYPE, val);
        }

        public System.Text.StringBuilder GetSerial()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GRAI_SEGMENT_SERIAL);
        }

        public void SetSerial(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GRAI_SEGMENT_SERIAL, str);
        }

        public void SetSerialInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GRAI_SEGMENT_SERIAL, val);
        }

        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder bufferField = new System.Text.StringBuilder();
            System.Text.StringBuilder grai = new System.Text.StringBuilder();

            // For GRAI the serial is mandatory whatever includeSn says; an empty one throws
            // SERIAL_MISSING before any output is built.
            if(GetSerial().Length == 0)
                throw new EPCTagEngineException("Serial not present in tag data", EPCTagEngineErrorCodes.SERIAL_MISSING);

            //compute grai from asset type and company prefix
            grai.Append(GetCompanyPrefix());
            // GRAI digits = company prefix + asset type, with no indicator digit.
            grai.Append(GetAssetType());

            //add prefixing AI
            if (includeAi)
                barcode.Append("8003");
            // A literal '0' always follows the optional "8003" and precedes the GRAI digits. The
            // check digit below is computed over the GRAI digits without that '0'. For example,
            // prefix "0614141" and asset type "12345" give "8003" + "0" + "061414112345" + check
            // digit + serial.
            barcode.Append('0');
            barcode.Append(grai);

            //add checksum
            if (includeCs)
                barcode.Append(EPCUtil.CalculateGTINChecksum(grai));

            //unescape serial while appending it
            EPCUtil.UnescapeString7Bit(GetSerial(), ref bufferField);
            // The unescaped serial is always appended last, with no AI of its own, even when
            // includeSn is false.
            barcode.Append(bufferField);

            return barcode.ToString();
        }
    }

    /// <summary>
    /// Only the header differs from GRAI96Tag.
    /// </summary>
    public class GRAI170Tag
        : GRAI96Tag
    {
        public GRAI170Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GRAI_170)
        {
        }

        public GRAI170Tag()
            : base(null, EPCTagEngine.EPC_GRAI_170)
        {
        }
    }

    /// <summary>
    /// GIAI wrapper: a company prefix and an asset reference, plus filter and partition.
    /// </summary>
    public class GIAI96Tag
        : GENEPCTag
    {
        /// <summary>
        /// Lets GIAI202Tag reuse these accessors with its own header.
        /// </summary>
        protected GIAI96Tag(EPCTagEngine tag, byte type)
            : base(tag, type)
        {
        }

        public GIAI96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GIAI_96)
        {
        }

        public GIAI96Tag()
            : base(null, EPCTagEngine.EPC_GIAI_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GIAI_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GIAI_SEGMENT_COMPANY_PREFIX, str);
        }

        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GIAI_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetAssetRef()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GIAI_SEGMENT_ASSET_REF);
        }

        public void SetAssetRef(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GIAI_SEGMENT_ASSET_REF, str);
        }

        public void SetAssetRefInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GIAI_SEGMENT_ASSET_REF, val);
        }

        /// <summary>
        /// GIAI barcode: optional AI "8004", then the company prefix, then the unescaped asset
        /// reference. No check digit is added, and includeSn and includeCs are not used.
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder bufferField = new System.Text.StringBuilder();

            //add prefixing AI
            if (includeAi)
                barcode.Append("8004");
            // The company prefix goes in as stored, with no 7-bit unescaping; only the asset
            // reference is unescaped.
            barcode.Append(GetCompanyPrefix());

            //unescape asset ref while appending it
            EPCUtil.UnescapeString7Bit(GetAssetRef(), ref bufferField);
            barcode.Append(bufferField);

            return barcode.ToString();
        }

    }

    /// <summary>
    /// Only the header differs from GIAI96Tag.
    /// </summary>
    public class GIAI202Tag
        : GIAI96Tag
    {
        public GIAI202Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GIAI_202)
        {
        }

        public GIAI202Tag()
            : base(null, EPCTagEngine.EPC_GIAI_202)
        {
        }
    }

    /// <summary>
    /// GSRN wrapper: a company prefix and a service reference, plus filter and partition.
    /// </summary>
    public class GSRN96Tag
        : GENEPCTag
    {
        public GSRN96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GSRN_96)
        {
        }

        public GSRN96Tag()
            : base(null, EPCTagEngine.EPC_GSRN_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GSRN_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GSRN_SEGMENT_COMPANY_PREFIX, str);
        }

        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GSRN_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetServiceRef()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GSRN_SEGMENT_SERVICE_REF);
        }

        public void SetServiceRef(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GSRN_SEGMENT_SERVICE_REF, str);
        }

        public void SetServiceRefInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GSRN_SEGMENT_SERVICE_REF, val);
        }

        /// <summary>
        /// GSRN = company prefix + service reference, with optional AI "8018" and check digit;
        /// includeSn is not used.
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder gsrn = new System.Text.StringBuilder();

            //compute gsrn from service ref and company prefix
            gsrn.Append(GetCompanyPrefix());
            gsrn.Append(GetServiceRef());


            //add prefixing AI
            if (includeAi)
                barcode.Append("8018");
            // The check digit covers only the GSRN digits, not the AI.
            barcode.Append(gsrn);

            //add checksum
            if (includeCs)
                barcode.Append(EPCUtil.CalculateGTINChecksum(gsrn));

            return barcode.ToString();
        }

    }

    /// <summary>
    /// GDTI wrapper: a company prefix, a document type and a serial, plus filter and partition.
    /// </summary>
    public class GDTI96Tag
        : GENEPCTag
    {
        public GDTI96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GDTI_96)
        {
        }

        public GDTI96Tag()
            : base(null, EPCTagEngine.EPC_GDTI_96)
        {
        }

        /// <summary>
        /// Lets GDTI113Tag reuse these accessors with its own header.
        /// </summary>
        protected GDTI96Tag(EPCTagEngine tag, byte type)
            : base(tag, type)
        {
        }


        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public byte GetPartition()
        {
            return mEng.GetPartition();
        }

        public void SetPartition(byte val)
        {
            mEng.SetPartition(val);
        }

        public System.Text.StringBuilder GetCompanyPrefix()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GDTI_SEGMENT_COMPANY_PREFIX);
        }

        public void SetCompanyPrefix(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GDTI_SEGMENT_COMPANY_PREFIX, str);
        }

        public void SetCompanyPrefixInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GDTI_SEGMENT_COMPANY_PREFIX, val);
        }

        public System.Text.StringBuilder GetDocType()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GDTI_SEGMENT_DOCTYPE);
        }

        public void SetDocType(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GDTI_SEGMENT_DOCTYPE, str);
        }

        public void SetDocTypeInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GDTI_SEGMENT_DOCTYPE, val);
        }


        public System.Text.StringBuilder GetSerial()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GDTI_SEGMENT_SERIAL);
        }

        public void SetSerial(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GDTI_SEGMENT_SERIAL, str);
        }

        public void SetSerialInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GDTI_SEGMENT_SERIAL, val);
        }

        /// <summary>
        /// GDTI = company prefix + document type, with optional AI "253" and check digit. When
        /// includeSn is set, the serial follows directly.
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();
            System.Text.StringBuilder gdti = new System.Text.StringBuilder();

            // The serial is required only when it is requested; with includeSn false, an empty
            // serial is accepted.
            if (includeSn && (GetSerial().Length == 0))
                throw new EPCTagEngineException("Serial not present in tag data", EPCTagEngineErrorCodes.SERIAL_MISSING);

            //compute gdti from company prefix and doc type
            gdti.Append(GetCompanyPrefix());
            gdti.Append(GetDocType());


            //add prefixing AI
            if (includeAi)
                barcode.Append("253");
            // The check digit covers the GDTI digits. The serial appended after it is taken as
            // stored, without the 7-bit unescaping the SGTIN and GRAI serials get.
            barcode.Append(gdti);

            //add checksum
            if (includeCs)
                barcode.Append(EPCUtil.CalculateGTINChecksum(gdti));

            //add serial
            if (includeSn)
                barcode.Append(GetSerial());

            return barcode.ToString();
        }

    }

    /// <summary>
    /// Only the header differs from GDTI96Tag.
    /// </summary>
    public class GDTI113Tag
        : GDTI96Tag
    {
        public GDTI113Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GDTI_113)
        {
        }

        public GDTI113Tag()
            : base(null, EPCTagEngine.EPC_GDTI_113)
        {
        }
    }

    /// <summary>
    /// USDOD wrapper: filter, a GMI segment and a serial. It has no partition or company prefix
    /// accessors.
    /// </summary>
    public class USDOD96Tag
        : GENEPCTag
    {
        public USDOD96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_USDOD_96)
        {
        }

        public USDOD96Tag()
            : base(null, EPCTagEngine.EPC_USDOD_96)
        {
        }

        //get/set functions
        public byte GetFilter()
        {
            return mEng.GetFilter();
        }

        public void SetFilter(byte val)
        {
            mEng.SetFilter(val);
        }

        public System.Text.StringBuilder GetGMI()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_USDOD_SEGMENT_GMI);
        }

        public void SetGMI(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_USDOD_SEGMENT_GMI, str);
        }

        public System.Text.StringBuilder GetSerial()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_USDOD_SEGMENT_SERIAL);
        }

        public void SetSerial(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_USDOD_SEGMENT_SERIAL, str);
        }

        public void SetSerialInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_USDOD_SEGMENT_SERIAL, val);
        }

        /// <summary>
        /// The output is the GMI followed by the serial when requested; includeAi and includeCs are
        /// not used, so no prefix or check digit is ever added.
        /// </summary>
        public override string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {
            System.Text.StringBuilder barcode = new System.Text.StringBuilder();

            barcode.Append(GetGMI());
            if(includeSn)
                barcode.Append(GetSerial());

            return barcode.ToString();
        }
    }

    /// <summary>
    /// GID wrapper: a GMN, an object class and a serial. It has no filter or partition accessors
    /// and no BuildBarcode override, so barcodes come from the base three-segment join.
    /// </summary>
    public class GID96Tag
        : GENEPCTag
    {
        public GID96Tag(EPCTagEngine tag)
            : base(tag, EPCTagEngine.EPC_GID_96)
        {
        }

        public GID96Tag()
            : base(null, EPCTagEngine.EPC_GID_96)
        {
        }

        /// <summary>
        /// GMN is set only as text; unlike the object class and serial, it has no Int setter.
        /// </summary>
        public System.Text.StringBuilder GetGMN()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GID_SEGMENT_GMN);
        }

        public void SetGMN(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GID_SEGMENT_GMN, str);
        }

        public System.Text.StringBuilder GetObjectClass()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GID_SEGMENT_OBJECT_CLASS);
        }

        public void SetObjectClass(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GID_SEGMENT_OBJECT_CLASS, str);
        }

        public void SetObjectClassInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GID_SEGMENT_OBJECT_CLASS, val);
        }

        public System.Text.StringBuilder GetSerial()
        {
            return mEng.GetSegment(EPCTagEngine.EPC_GID_SEGMENT_SERIAL);
        }

        public void SetSerial(System.Text.StringBuilder str)
        {
            mEng.SetSegment(EPCTagEngine.EPC_GID_SEGMENT_SERIAL, str);
        }

        public void SetSerialInt(ulong val)
        {
            mEng.SetSegmentInt(EPCTagEngine.EPC_GID_SEGMENT_SERIAL, val);
        }

    }

}
