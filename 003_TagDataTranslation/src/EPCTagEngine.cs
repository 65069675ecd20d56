/*
 * Converts EPC tag data between its packed binary form and per-field text, using a scheme picked
 * from the static gSchemes table by the first data byte. The engine holds one current scheme plus
 * a filter, a partition index and three segment buffers; the scheme and partition decide how many
 * bits each field takes and how each segment is encoded. Encoding runs SetScheme, SetPartition and
 * SetFilter, then SetSegment for each segment, which validates into mSegments; BuildData then
 * packs header, filter, partition and segments in that order. ParseStringData and ParseData walk
 * the same layout back into the same state. The scheme must be set before the partition, and the
 * partition before the segments, because segment widths come from the selected partition row.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DortaLix
{
    public class EPCTagEngine
    {
        /// <summary>
        /// Three segment buffers, indexed 0 to 2 as in the EPC_*_SEGMENT_* constants. ValidateInput
        /// clears and refills these same objects instead of replacing them, so a StringBuilder
        /// returned by GetSegment reflects later SetSegment or ParseData calls.
        /// </summary>
        private StringBuilder[]         mSegments               = new StringBuilder[3] { new StringBuilder(), new StringBuilder(), new StringBuilder() };

        /// <summary>
        /// Null until SetScheme succeeds; every member that goes through GetScheme throws
        /// Error_NoScheme while it is null, including the segment-width and partition lookups.
        /// </summary>
        private TDTScheme               mScheme;
        /// <summary>
        /// Filter value written into the filter bits by BuildData; SetFilter keeps it within 0 to
        /// MAX_FILTER.
        /// </summary>
        private byte                    mFilter;
        /// <summary>
        /// Row index into the current scheme's partition table, which selects each segment's bit
        /// width and digit count. It is checked when set and checked again in
        /// GetPartitionTableEntry, because the scheme can be changed afterwards.
        /// </summary>
        private byte                    mPartition;
        
        /// <summary>
        /// Linear search returning the first instance in gSchemes whose header equals hdr; an
        /// unknown header throws Error_Unknown_Scheme instead of returning null. The result is the
        /// static table entry itself, so every engine using that header shares the same object.
        /// </summary>
        public  TDTScheme               GetSchemeForHeader(byte hdr)
        {
                                        for (int i = 0; i < gSchemes.Length; i++)
                                        {
                                            if (gSchemes[i].GetHeader() == hdr)
                                                return gSchemes[i];
                                        }

                                        throw new EPCTagEngineException("Does not match a known GS1 Scheme", EPCTagEngineException.Error_Unknown_Scheme);
        }

        /// <summary>
        /// Names come out in gSchemes order, and a new array is built on each call.
        /// </summary>
        public  string[]                GetSchemeNameList()
        {
                                        List<string> list = new List<string>();

                                        for (int i = 0; i < gSchemes.Length; i++)
                                            list.Add(gSchemes[i].GetName());

                                        return list.ToArray();
        }

        /// <summary>
        /// The array is new on each call, but its elements are the same static scheme objects the
        /// engines use, not copies.
        /// </summary>
        public  TDTScheme[]             GetSchemeList()
        {
                                        List<TDTScheme> list = new List<TDTScheme>();
                                        
                                        for (int i = 0; i < gSchemes.Length; i++)
                                            list.Add(gSchemes[i]);

                                        return list.ToArray();
        }


        /// <summary>
        /// Central guard used by almost every getter below, so calling them before a scheme is set
        /// raises Error_NoScheme rather than a null reference error.
        /// </summary>
        public  TDTScheme               GetScheme()
        {
                                        if (mScheme == null)
                                            throw new EPCTagEngineException("There is no scheme set", EPCTagEngineException.Error_NoScheme);

                                        return mScheme;
        }
        
        /// <summary>
        /// Static pre-check that needs no engine: it rejects data shorter than two bytes and
        /// accepts only the fourteen header bytes listed, looking at epc[0] alone. It does not
        /// consult gSchemes or check the rest of the data, and a null array throws from the Length
        /// access.
        /// </summary>
        public  static bool             HasValidHeader(byte[] epc)
        {
                                        if (epc.Length < 2)
                                            return false;

                                        switch (epc[0])
                                        {
                                            case (byte)EPCTagEngine.Scheme_Header.GDTI96: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GSRN: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.USDOD: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.SGTIN96: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.SSCC96: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.SGLN96: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GRAI96: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GIAI96: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GID: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.SGTIN198: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GRAI170: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GIAI202: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.SGLN195: return true;
                                            case (byte)EPCTagEngine.Scheme_Header.GDTI113: return true;
                                            default: return false;
                                        }
        }


        /// <summary>
        /// A failed lookup throws before the assignment, so the previous scheme stays in place;
        /// filter, partition and segment buffers are not reset when the scheme changes.
        /// </summary>
        public  void                    SetScheme(byte hdr)
        {
                                        mScheme = GetSchemeForHeader(hdr);
        }

        /// <summary>
        /// The name comparison is exact and case-sensitive. On a match the scheme is set through
        /// its header, so lookups by name and by header end in the same SetScheme path.
        /// </summary>
        public  void                    SetSchemeByName(string name)
        {
                                        for (int i = 0; i < gSchemes.Length; i++)
                                        {
                                            if (name == gSchemes[i].GetName())
                                            {
                                                SetScheme(gSchemes[i].GetHeader());
                                                return;
                                            }
                                        }

                                        throw new EPCTagEngineException("Does not match a known GS1 Scheme", EPCTagEngineException.Error_Unknown_Scheme);
        }

        public  List<TDTPartitionEntry> GetPartitionTable()
        {
                                        return GetScheme().GetPartitionTable();
        }

        public  int                     GetPartitionTableSize()
        {
                                        return GetScheme().GetPartitionTableSize();
        }

        /// <summary>
        /// Guards against a partition index left over from a scheme with a longer table; without
        /// the check the list indexer would throw a generic out-of-range error instead of
        /// Error_Invalid_Partition.
        /// </summary>
        public  TDTPartitionEntry       GetPartitionTableEntry()
        {
                                        if (mPartition >= GetPartitionTableSize())
                                            throw new EPCTagEngineException("Invalid partition value specified", EPCTagEngineException.Error_Invalid_Partition);

                                        return GetPartitionTable()[mPartition];
        }

        public  string                  GetName()
        {
                                        return (GetScheme().GetName());
        }       

        public  byte                    GetHeader()
        {
                                        return GetScheme().GetHeader();
        }
        
        public  void                    SetHeader(byte hdr)
        {
                                        SetScheme(hdr);
        }
 
        public  byte                    GetFilter()
        {
                                        return mFilter;
        }
        
        /// <summary>
        /// Accepts 0 to MAX_FILTER (7), so 8 or more throws. The value is not compared with the
        /// scheme's filter bit count here.
        /// </summary>
        public  void                    SetFilter(byte val)
        {
                                        if (val > EPCTagEngine.MAX_FILTER)
                                            throw new EPCTagEngineException("Invalid filter value specified", EPCTagEngineErrorCodes.INVALID_FILTER);

                                        mFilter = val;
        }

        public  byte                    GetPartition()
        {
                                        return mPartition;
        }

        /// <summary>
        /// Needs a scheme, since the bound is the current partition table size: with a seven-row
        /// table, values 0 to 6 pass and 7 throws Error_Invalid_Partition.
        /// </summary>
        public  void                    SetPartition(byte val)
        {
                                        if (val >= GetPartitionTableSize())
                                            throw new EPCTagEngineException("Invalid partition value specified", EPCTagEngineException.Error_Invalid_Partition);

                                        mPartition = val;
        }

        public  int                     GetFilterBits()
        {
                                        return GetScheme().GetFilterBits();
        }

        public  int                     GetPartitionBits()
        {
                                        return GetScheme().GetPartitionBits();
        }

        /// <summary>
        /// Keeps whatever partition is already selected, so the input is validated against that
        /// partition's widths.
        /// </summary>
        public  void                    SetSegment(int i, StringBuilder str)
        {
                                        SetSegment(i, str, false);
        }
        
        /// <summary>
        /// With setPartition true, the partition is chosen from the string length before
        /// validation. The table is scanned from its last row down to row 0, and the first row
        /// whose segDigits[i] is at least str.Length wins. For instance a row with 20 bits for this
        /// segment allows 20*100/333 = 6 digits, so a 7-character string skips it and the scan
        /// moves to lower rows. If no row fits, Error_StringTooLong is thrown and the partition is
        /// left unchanged.
        /// </summary>
        public  void                    SetSegment(int i, StringBuilder str, bool setPartition)
        {
                                        if (setPartition)
                                        {
                                            bool partFound = false;
                                            List<TDTPartitionEntry> partList = GetPartitionTable();

                                            // Counts j down from Count-1 to 0 and stops once j
                                            // reaches -1, so an empty table simply finds nothing.
                                            for (int j = partList.Count-1; j != -1; j--)
                                            {
                                                if (partList[j].segDigits[i] >= str.Length)
                                                {
                                                    SetPartition((byte)j);
                                                    partFound = true;
                                                    break;
                                                }
                                            }

                                            if (!partFound)
                                                throw new EPCTagEngineException("String too long", EPCTagEngineException.Error_StringTooLong);
                                        }
                                        
                                        // Runs after any partition change above, so the new
                                        // partition's bit width and digit count are the ones
                                        // applied.
                                        ValidateInput(str, i);
        }






        /// <summary>
        /// Convert.ToString gives plain decimal with no leading zeros; segments that pad get them
        /// back in ValidateInput.
        /// </summary>
        public  void                    SetSegmentInt(int i, ulong val)
        {
                                        StringBuilder str = new StringBuilder(Convert.ToString(val));
                                        SetSegment(i, str);    
        }

        public  void                    SetSegmentInt(int i, ulong val, bool setPartition)
        {
                                        StringBuilder str = new StringBuilder(Convert.ToString(val));
                                        SetSegment(i, str, setPartition);    
        }

        /// <summary>
        /// Returns the live buffer, not a copy, so editing it bypasses validation.
        /// </summary>
        public  StringBuilder           GetSegment(int i)
        {
                                        return mSegments[i];
        }

        /// <summary>
        /// Parses the stored text back to a number; this is the value BuildData writes for
        /// integer-encoded segments.
        /// </summary>
        public  ulong                   GetSegmentInt(int i)
        {
                                        return EPCUtil.strtou64(mSegments[i]);
        }

        /// <summary>
        /// Depends on both the scheme and mPartition, so it throws if either is not usable.
        /// </summary>
        public  int                     GetSegmentBits(int i)
        {                               
                                        return GetPartitionTableEntry().segBits[i];
        }
        
        public  int                     GetSegmentDigits(int i)
        {
                                        return GetPartitionTableEntry().segDigits[i];
        }

        public  bool                    GetSegmentReserved(int i)
        {
                                        return GetScheme().GetSegmentReserved(i);
        }

        public  int                     GetSegmentEnc(int i)
        {
                                        return GetScheme().GetSegmentEnc(i);
        }

        public  bool                    GetSegmentPad(int i)
        {
                                        return GetScheme().GetSegmentPad(i);
        }

        public string GetFriendlyName()
        {
                                        return GetScheme().GetFriendlyName();
        }

        public string[] GetFilterNames()
        {
                                        return GetScheme().GetFilterNames();
        }

        public string GetSegmentName(int i)
        {
                                        return GetScheme().GetSegmentName(i);
        }

        /// <summary>
        /// Passes the current partition, so the result can change after SetPartition even when the
        /// scheme stays the same.
        /// </summary>
        public  int                     GetSegmentStrLen(int i)
        {
                                        return GetScheme().GetSegmentStrLen(i, mPartition);
        }

        /// <summary>
        /// Forces str to exactly len characters in place. Longer strings are cut from the right
        /// even when leftPad is true, so "12345" with len 3 becomes "123"; shorter ones are filled
        /// with ch, so "7" with len 3, leftPad and '0' becomes "007". A string already of length
        /// len is left alone.
        /// </summary>
        private void PadStringBuilder(ref StringBuilder str, bool leftPad, Char ch, int len)
        {
                                        // check padding of the input string
                                        if (str.Length > len)
                                        {
                                            // if the string is bigger truncate it
                                            str.Length = len;
                                        }
                                        else if (str.Length < len)
                                        {
                                            // if the string is too small then pad it
                                            string padStr = new string(ch, len - str.Length);

                                            if (leftPad)
                                            {
                                                str.Insert(0, padStr);
                                            }
                                            else
                                            {
                                                str.Append(padStr);
                                            }
                                        }
        }
        



        /// <summary>
        /// Checks input against the encoding of outputSegment and stores the result in
        /// mSegments[outputSegment]. Each branch finishes all its checks before clearing the
        /// buffer, so a rejected input throws and leaves the previous segment value in place. The
        /// input builder itself is never modified.
        /// </summary>
        public  void                    ValidateInput(StringBuilder input, int outputSegment)
        {
                                        StringBuilder output = mSegments[outputSegment];
                                        // These lookups throw when no scheme or no valid partition
                                        // is set, so validation always reflects the current
                                        // partition row.
                                        int enc = GetSegmentEnc(outputSegment);
                                        bool pad = GetSegmentPad(outputSegment);
                                        int segBits = GetSegmentBits(outputSegment);
                                        int segDigits = GetSegmentDigits(outputSegment);

                                        if (enc == EPCTagEngine.ENC_7BIT)
                                        {
                                            // Seven bits per character with integer division, so a
                                            // 140-bit segment takes at most 20 characters and a
                                            // 20-bit one only 2.
                                            if (input.Length > (segBits / 7))
                                                throw new EPCTagEngineException("String too long", EPCTagEngineException.Error_StringTooLong);

                                            ValidateString7Bit(input, ref output);
                                        }
                                        else 
                                        if (enc == EPCTagEngine.ENC_ISO_646)
                                        {
                                            // Eight bits per character: a 48-bit segment allows up
                                            // to 6 characters.
                                            if (input.Length > (segBits / 8))
                                                throw new EPCTagEngineException("String too long", EPCTagEngineException.Error_StringTooLong);

                                            for (int i = 0; i < input.Length; i++)
                                            {
                                                Char ch = input[i];
                                                // Because && binds tighter than ||, this rejects any
                                                // character that is neither an upper-case letter nor
                                                // a digit, and also rejects 'I' and 'O'. Lower-case
                                                // letters and spaces fail.
                                                if ( ( ch < 0x41 || ch > 0x5A ) 
                                                    && ( ch < 0x30 || ch > 0x39 )
                                                    || ( ch == 0x49 || ch == 0x4F ) )
                                                {
                                                    throw new EPCTagEngineException("String contains un-encodable characters", EPCTagEngineException.Error_UnencodableChars);
                                                }
                                            }

                                            output.Length = 0;
                                            output.Append(input);
                                        }
                                        else 
                                        if (enc == EPCTagEngine.ENC_NUMERIC)
                                        {
                                            // Seventeen digits plus the leading '1' that BuildData
                                            // prepends make at most 18 digits, which fits in the
                                            // ulong that Convert.ToUInt64 produces there.
                                            if (input.Length > 17)
                                                throw new EPCTagEngineException("String too long", EPCTagEngineException.Error_StringTooLong);

                                            for (int i = 0; i < input.Length; i++)
                                            {
                                                Char ch = input[i];
                                                // Digits only; an empty string passes, and BuildData
                                                // then encodes just the marker digit "1".
                                                if (ch < 0x30 || ch > 0x39) 
                                                {
                                                    throw new EPCTagEngineException("String contains un-encodable characters", EPCTagEngineException.Error_UnencodableChars);
                                                }
                                            }

                                            output.Length = 0;
                                            output.Append(input);
                                        }
                                        else
                                        // assume that this is an integer
                                        {
                                            // Every other encoding value, including ENC_INTEGER
                                            // and ENC_NOT_USED, goes through the numeric range
                                            // check with the segment's bit width.
                                            ValidateIntString(input, ref output, segBits);
                                        }

                                        // check padding of the input string
                                        if (pad)
                                        {
                                            // Left-pads with zeros to segDigits, or cuts longer
                                            // text to its first segDigits characters. Example: 24
                                            // bits give 24*100/333 = 7 digits, so "12345" is
                                            // stored as "0012345".
                                            PadStringBuilder(ref output, true, '0', segDigits);
                                        }
        }

        /// <summary>
        /// Parses the text, requires the value to be below 2^maxBitLen, and stores it again in
        /// decimal. With 20 bits the limit is 1048576, so 1048575 is accepted and 1048576 throws
        /// Error_NumberTooLarge. Because the stored text is rebuilt from the number, any leading
        /// zeros the parse accepted are dropped.
        /// </summary>
        public  void                    ValidateIntString(StringBuilder input, ref StringBuilder output, int maxBitLen)
        {
                                        // this will throw an exception if there are un-convertable characters
                                        ulong val = EPCUtil.strtou64(input);

                                        // check the range
                                        ulong max = ((ulong)1) << maxBitLen;

                                        // throw an exception if the number exceeds the maximum
                                        if (val >= max)
                                        {
                                            throw new EPCTagEngineException("Number is too large", EPCTagEngineException.Error_NumberTooLarge);
                                        }

                                        // clear the output
                                        output.Length = 0;

                                        // add it to the output buffer
                                        output.Append(Convert.ToString(val));

        }


        /// <summary>
        /// Accepts characters from 0x21 ('!') to 0x7A ('z') except '#' and '$'; space, control
        /// characters and anything above 'z' are rejected. It does no length check itself, since
        /// ValidateInput has already done that.
        /// </summary>
        public  void                    ValidateString7Bit(StringBuilder input, ref StringBuilder output)
        {
                                        for (int i = 0; i < input.Length; i++)
                                        {
                                            Char ch = input[i];
                                            if ( (ch < 0x21 || ch > 0x7A) 
                                                || ch == '#'
                                                || ch == '$' )
                                            {
                                                throw new EPCTagEngineException("String contains un-encodable characters", EPCTagEngineException.Error_UnencodableChars);
                                            }
                                        }

                                        output.Length = 0;
                                        output.Append(input);
        }




        /// <summary>
        /// Sizes the bit array from the layout first: 8 header bits, then the scheme's filter and
        /// partition bits, then the three segment widths of the current partition. For example 3
        /// filter bits, 3 partition bits and segments of 20, 24 and 38 bits give 8+3+3+20+24+38 =
        /// 96 bits. Fields are then written in the same order, with index advancing after each
        /// insert, which is the order ParseData reads them back.
        /// </summary>
        public  EPCBitArray             BuildData()
        {
                                        int bitCount = 0;
                                        int index    = 0;

                                        // header
                                        bitCount += 8;

                                        // filter
                                        bitCount += GetFilterBits();

                                        // partition
                                        bitCount += GetPartitionBits();

                                        // segments
                                        for (int i = 0; i < 3; i++)
                                            bitCount += GetSegmentBits(i);

                                        // create and populate the bit array
                                        EPCBitArray array = new EPCBitArray(bitCount);

                                        // The header always takes the first 8 bits and comes from
                                        // the scheme, not from stored data.
                                        ulong val = GetHeader();
                                        array.InsertIntInc(ref index, val, 8);

                                        // Schemes with no filter or partition field skip these
                                        // writes, so the segments start right after the header.
                                        if (GetFilterBits() > 0)
                                            array.InsertIntInc(ref index, (ulong)GetFilter(), GetFilterBits());

                                        if (GetPartitionBits() > 0)
                                            array.InsertIntInc(ref index, (ulong)GetPartition(), GetPartitionBits());

                                        for (int i = 0; i < 3; i++)
                                        {
                                            // Reserved segments are written as zeros of the full
                                            // segment width, whatever text the buffer holds.
                                            if (GetSegmentReserved(i))
                                            {
                                                array.InsertIntInc(ref index, 0, GetSegmentBits(i));
                                            }
                                            else if (GetSegmentEnc(i) == EPCTagEngine.ENC_7BIT)
                                            {
                                                array.InsertString7BitInc(ref index, mSegments[i]);
                                            }
                                            else if (GetSegmentEnc(i) == EPCTagEngine.ENC_ISO_646)
                                            {
                                                // Works on a copy so the stored segment keeps its
                                                // unpadded text; the copy is left-padded with spaces
                                                // to 6 characters, and ParseData strips those
                                                // leading spaces again.
                                                StringBuilder cage = new StringBuilder(mSegments[i].ToString());

                                                PadStringBuilder (ref cage, true, ' ', 6);

                                                array.InsertCage8BitInc(ref index, cage);
                                            }
                                            else if (GetSegmentEnc(i) == EPCTagEngine.ENC_NUMERIC)
                                            {
                                                // The leading '1' keeps leading zeros through the
                                                // integer conversion: "0042" becomes "10042", stored
                                                // as the number 10042, and ParseData removes the
                                                // first digit to get "0042" back.
                                                string numStr = "1";    // leading 1 bit

                                                numStr += mSegments[i];

                                                array.InsertIntInc(ref index, Convert.ToUInt64(numStr), GetSegmentBits(i));
                                            }
                                            else
                                            {
                                                // Integer segments are stored as the number parsed
                                                // from the buffer, in the segment's full bit width.
                                                array.InsertIntInc(ref index, GetSegmentInt(i), GetSegmentBits(i)); 
                                            }
                                        }

                                        // swap all the bytes
                                        for (int i = 0; i < array.BitData.Length; i++)
                                        {
                                            // Every byte of BitData goes through
                                            // EPCBitArray.SwapBits only after all fields are
                                            // packed, so callers of BuildData, including
                                            // BuildDataString and the TID reader, see the swapped
                                            // bytes.
                                            array.BitData[i] = EPCBitArray.SwapBits(array.BitData[i]);
                                        }

                                        return array;
        }

        /// <summary>
        /// Two upper-case hex digits per byte in array order, so a 96-bit (12-byte) result gives 24
        /// characters and a byte 0x3A appears as "3A". Capacity is reserved up front for that exact
        /// length.
        /// </summary>
        public  string                  BuildDataString()
        {
                                        StringBuilder str = new StringBuilder();
                                        EPCBitArray array = BuildData();
                                        str.Capacity = array.BitData.Length * 2;

                                        byte[] bytes = array.BitData;

                                        foreach (byte val in bytes)
                                        {
                                            str.AppendFormat("{0:X2}", val);
                                        }

                                        return str.ToString();
        }

        public  string                  BuildBitString()
        {
                                        return BuildData().GetBitString().ToString();
        }

        /// <summary>
        /// Reverses BuildData: bytes[0] selects the scheme, and an unknown header throws. Filter,
        /// partition and each segment are then read from bit 8 onward in the same order BuildData
        /// wrote them. Data shorter than two bytes throws Error_DataTooShort, and only the first
        /// bytesLen bytes are handed to the bit array.
        /// </summary>
        public  void                    ParseData(byte[] bytes, int bytesLen)
        {
                                        if (bytesLen < 2)
                                            throw new EPCTagEngineException("Data content too short", EPCTagEngineException.Error_DataTooShort);

                                        byte hdr = bytes[0];

                                        // The scheme must be set before any other field is read,
                                        // since it decides whether filter and partition bits exist
                                        // and how wide they are.
                                        SetScheme(hdr);

                                        // Bit 8 is the first bit after the header byte.
                                        int index = 8;

                                        EPCBitArray data = new EPCBitArray(0);
                                        StringBuilder str = new StringBuilder();

                                        byte filter = 0;
                                        byte partition = 0;


                                        data.SetData(bytes, bytesLen);

                                        if (GetFilterBits() > 0)
                                            filter = (byte)data.ExtractIntInc(ref index, GetFilterBits());

                                        if (GetPartitionBits() > 0)
                                            partition = (byte)data.ExtractIntInc(ref index, GetPartitionBits());

                                        // The partition is applied before the segment loop because
                                        // GetSegmentBits reads it; an out-of-range partition value
                                        // in the data throws Error_Invalid_Partition here, and a
                                        // filter above 7 throws in SetFilter.
                                        SetPartition(partition);
                                        SetFilter(filter);

                                        for (int i = 0; i < 3; i++)
                                        {
                                            int segBits = GetSegmentBits(i);

                                            // Zero-width segments are skipped without consuming
                                            // bits.
                                            if (segBits == 0)
                                                continue;
                                            
                                            // When the data ends early, parsing stops and any
                                            // remaining segment buffers keep their earlier
                                            // contents.
                                            if (index >= data.BitLength)
                                                return;

                                            if (GetSegmentEnc(i) == EPCTagEngine.ENC_7BIT)
                                            {
                                                // str is reused for every segment; this works
                                                // because ValidateInput appends its characters into
                                                // mSegments[i] instead of keeping the reference.
                                                data.ExtractString7BitInc(ref index, segBits, ref str);
                                                SetSegment(i, str);
                                            }
                                            else if (GetSegmentEnc(i) == EPCTagEngine.ENC_ISO_646)
                                            {
                                                data.ExtractCage8BitInc(ref index, segBits, ref str);

                                                // Removes the space padding BuildData adds for this
                                                // encoding, so "   AB1" becomes "AB1"; a value made
                                                // only of spaces ends up empty.
                                                if (str[0] == ' ')
                                                {
                                                    int k = 0;

                                                    for (k = 0; k < str.Length; k++)
                                                        if (str[k] != ' ')
                                                            break;

                                                    if (k > 0)
                                                    {
                                                        // remove the leading spaces
                                                        str.Remove(0, k);
                                                    }
                                                }

                                                SetSegment(i, str);
                                            }
                                            else if (GetSegmentEnc(i) == EPCTagEngine.ENC_NUMERIC)
                                            {
                                                // The value must begin with the marker digit '1'
                                                // that BuildData adds. 10042 yields "0042", while a
                                                // stored value such as 0 or 20042 throws
                                                // Error_SerialNumIsInvalid.
                                                string numStr = data.ExtractIntInc(ref index, segBits).ToString();
                                                
                                                if (!numStr.StartsWith("1"))
                                                    throw new EPCTagEngineException("Serial number member is invalid", EPCTagEngineException.Error_SerialNumIsInvalid);

                                                numStr = numStr.Remove(0, 1);

                                                SetSegment(i, new StringBuilder(numStr));
                                            }
                                            else
                                            {
                                                // Integer segments go back through SetSegmentInt, so
                                                // they are range-checked again and padded if the
                                                // scheme requires it.
                                                ulong val = data.ExtractIntInc(ref index, segBits);
                                                SetSegmentInt(i, val);
                                            }
                                        }
        }
    
        /// <summary>
        /// Decodes a hex string at two characters per byte, so "3074" becomes {0x30, 0x74}, then
        /// parses the bytes. An odd length throws Error_StrDataWrongLength before any conversion.
        /// </summary>
        public  void                    ParseStringData(string dataStr)
        {
        
                                        if ((dataStr.Length % 2) != 0)
                                            throw new EPCTagEngineException("Input data length is not an even number", EPCTagEngineException.Error_StrDataWrongLength);

                                        int len = dataStr.Length / 2;

                                        // parse the string into a byte array of the appropriate length
                                        byte[] tmp = new byte[len];

                                        // convert each pair of chars into a byte
                                        StringBuilder sb = new StringBuilder();

                                        // One two-character buffer is reused for every pair, and
                                        // its contents are overwritten on each pass.
                                        sb.Length = 2;

                                        int j = 0;
                                        for (int i = 0; i <  dataStr.Length; i += 2)
                                        {
                                            sb[0] = dataStr[i];
                                            sb[1] = dataStr[i + 1];

                                            tmp[j++] = (byte)EPCUtil.hexstrtol(sb);
                                        }

                                        ParseData(tmp, len);
        }
        
        /// <summary>
        /// Builds "urn:epc:tag:" plus the scheme name and a colon, then the filter if the scheme
        /// has filter bits, then each non-reserved segment that has bits, separated by dots.
        /// appendDot keeps a dot from appearing before the first value. For name N, filter 1 and
        /// segments "0614141", "812345" and "6789" the result is
        /// "urn:epc:tag:N:1.0614141.812345.6789". The partition value is not written.
        /// </summary>
        public  string                  BuildTagURI()
        { 
                                        StringBuilder buf = new StringBuilder();
                                        StringBuilder segStr;

                                        buf.Append("urn:epc:tag:");
                                        buf.Append(GetName());
                                        buf.Append(':');

                                        bool appendDot = false;

                                        if (GetFilterBits() > 0)
                                        {
                                            buf.Append(GetFilter());
                                            appendDot = true;
                                        }

                                        for (int j = 0; j < 3; j++)
                                        {
                                            if (GetSegmentBits(j) > 0 && !GetSegmentReserved(j))
                                            {
                                                // Seven-bit segments are escaped through
                                                // EPCUtil.EscapeString7Bit into a fresh builder;
                                                // other encodings are appended straight from the
                                                // stored buffer.
                                                if (GetSegmentEnc(j) == EPCTagEngine.ENC_7BIT)
                                                {
                                                    segStr = new StringBuilder("");
                                                    EPCUtil.EscapeString7Bit(mSegments[j], ref segStr);
                                                }
                                                else
                                                {
                                                    segStr = mSegments[j];
                                                }

                                                if (appendDot)
                                                    buf.Append('.');
                                                
                                                buf.Append(segStr);
                                                appendDot = true;
                                            }
                                        }

                                        return buf.ToString();
        }

        /// <summary>
        /// Applies the same rule as the URI builders to one segment: empty for zero-width or
        /// reserved segments, escaped text for seven-bit ones, and stored text otherwise.
        /// </summary>
        public string BuildSegmentForDisplay(int i)
        {
                                        if (GetSegmentBits(i) == 0 || GetSegmentReserved(i))
                                            return String.Empty;

                                        StringBuilder segStr;

                                        if (GetSegmentEnc(i) == EPCTagEngine.ENC_7BIT)
                                        {
                                            segStr = new StringBuilder("");
                                            EPCUtil.EscapeString7Bit(mSegments[i], ref segStr);
                                        }
                                        else
                                        {
                                            segStr = mSegments[i];
                                        }

                                        return segStr.ToString();
        }

        /// <summary>
        /// Works like BuildTagURI but uses "urn:epc:id:", writes no filter, and cuts the scheme
        /// name at its first '-', so a name "abc-96" becomes "abc"; a name without '-' is used
        /// whole.
        /// </summary>
        public  string                  BuildPureIdentityURI()
        { 
                                        StringBuilder buf = new StringBuilder();
                                        StringBuilder segStr;
                                        string tag = GetName();
                                        int sep = tag.IndexOf('-');

                                        if (sep != -1)
                                            tag = tag.Substring(0, sep);

                                        buf.Append("urn:epc:id:");
                                        buf.Append(tag);
                                        buf.Append(':');

                                        bool appendDot = false;

                                        for (int j = 0; j < 3; j++)
                                        {
                                            if (GetSegmentBits(j) > 0 && !GetSegmentReserved(j))
                                            {
                                                if (GetSegmentEnc(j) == EPCTagEngine.ENC_7BIT)
                                                {
                                                    segStr = new StringBuilder("");
                                                    EPCUtil.EscapeString7Bit(mSegments[j], ref segStr);
                                                }
                                                else
                                                {
                                                    segStr = mSegments[j];
                                                }

                                                if (appendDot)
                                                    buf.Append('.');
                                                
                                                buf.Append(segStr);
                                                appendDot = true;
                                            }
                                        }

                                        return buf.ToString();
        }






        /// <summary>
        /// Upper bound enforced by SetFilter; ParseData also passes parsed filters through it.
        /// </summary>
        private const    int            MAX_FILTER          = 7;

//        Encoding type
//
//        Reserved                  = 0
//        7 Bit                     = 1
//        ISO 646                   = 2
//        Integer                   = 3
//        Numeric                   = 4
    
        public const    int ENC_NOT_USED    = 0;
        /// <summary>
        /// Values returned by the scheme's GetSegmentEnc. ValidateInput, BuildData and ParseData
        /// test 1, 2 and 4 explicitly, and any other value takes the integer path.
        /// </summary>
        public const    int ENC_7BIT        = 1;
        public const    int ENC_ISO_646     = 2;
        public const    int ENC_INTEGER     = 3;
        public const    int ENC_NUMERIC     = 4;


//
// EPC Tag Header Values
//
public enum                     Scheme_Header
{
                                /// <summary>
                                /// Header byte values found in the first byte of tag data;
                                /// HasValidHeader and BuildBarcode switch on these.
                                /// </summary>
                                SGTIN96     = 0x30, 
                                SSCC96      = 0x31,
                                SGLN96      = 0x32,
                                GRAI96      = 0x33,
                                GIAI96      = 0x34,
                                
                                GDTI96      = 0x2C,
                                GSRN        = 0x2D,
                                USDOD       = 0x2F,
                                GID         = 0x35,

                                SGTIN198    = 0x36,
                                GRAI170     = 0x37,
                                GIAI202     = 0x38,
                                SGLN195     = 0x39,
                                GDTI113     = 0x3A,
                                GSRNP       = 0x2E
}

//
// EPC Tag Header Values and segment indices used by the GENEPCTag classes
//
        public const    byte EPC_SGTIN_96                       = (byte)Scheme_Header.SGTIN96;
        public const    byte EPC_SGTIN_198                      = (byte)Scheme_Header.SGTIN198;
        public const    byte EPC_SSCC_96                        = (byte)Scheme_Header.SSCC96;
        public const    byte EPC_SGLN_96                        = (byte)Scheme_Header.SGLN96;
        public const    byte EPC_SGLN_195                       = (byte)Scheme_Header.SGLN195;
        public const    byte EPC_GRAI_96                        = (byte)Scheme_Header.GRAI96;
        public const    byte EPC_GRAI_170                       = (byte)Scheme_Header.GRAI170;
        public const    byte EPC_GIAI_96                        = (byte)Scheme_Header.GIAI96;
        public const    byte EPC_GIAI_202                       = (byte)Scheme_Header.GIAI202;
        public const    byte EPC_GSRN_96                        = (byte)Scheme_Header.GSRN;
        public const    byte EPC_GDTI_96                        = (byte)Scheme_Header.GDTI96;
        public const    byte EPC_GDTI_113                       = (byte)Scheme_Header.GDTI113;
        public const    byte EPC_GID_96                         = (byte)Scheme_Header.GID;
        public const    byte EPC_USDOD_96                       = (byte)Scheme_Header.USDOD;

        /// <summary>
        /// Segment indices for mSegments and the Get/SetSegment family; each scheme gives the same
        /// index 0 to 2 its own meaning.
        /// </summary>
        public const    int EPC_SGTIN_SEGMENT_COMPANY_PREFIX    = 0;
        public const    int EPC_SGTIN_SEGMENT_ITEM_REF          = 1;
        public const    int EPC_SGTIN_SEGMENT_SERIAL            = 2;
        public const    int EPC_SSCC_SEGMENT_COMPANY_PREFIX     = 0;
        public const    int EPC_SSCC_SEGMENT_SERIAL_REF         = 1;
        public const    int EPC_SGLN_SEGMENT_COMPANY_PREFIX     = 0;
        public const    int EPC_SGLN_SEGMENT_LOCATION_REF       = 1;
        public const    int EPC_SGLN_SEGMENT_EXTENSION          = 2;
        public const    int EPC_GRAI_SEGMENT_COMPANY_PREFIX     = 0;
        public const    int EPC_GRAI_SEGMENT_ASSET_TYPE         = 1;
        public const    int EPC_GRAI_SEGMENT_SERIAL             = 2;
        public const    int EPC_GIAI_SEGMENT_COMPANY_PREFIX     = 0;
        public const    int EPC_GIAI_SEGMENT_ASSET_REF          = 1;
        public const    int EPC_GSRN_SEGMENT_COMPANY_PREFIX     = 0;
        public const    int EPC_GSRN_SEGMENT_SERVICE_REF        = 1;
        public const    int EPC_GDTI_SEGMENT_COMPANY_PREFIX     = 0;
        public const    int EPC_GDTI_SEGMENT_DOCTYPE            = 1;
        public const    int EPC_GDTI_SEGMENT_SERIAL             = 2;
        public const    int EPC_GID_SEGMENT_GMN                 = 0;
        public const    int EPC_GID_SEGMENT_OBJECT_CLASS        = 1;
        public const    int EPC_GID_SEGMENT_SERIAL              = 2;
        public const    int EPC_USDOD_SEGMENT_GMI               = 0;
        public const    int EPC_USDOD_SEGMENT_SERIAL            = 1;



        /// <summary>
        /// Static and shared by all engines. Its order sets the order of GetSchemeNameList and
        /// GetSchemeList, and the first entry with a matching header or name wins in the lookups.
        /// </summary>
        private static TDTScheme[]  gSchemes = new TDTScheme[]
        {
                new SGTIN96Scheme(),
                new SGTIN198Scheme(),
                new SSCC96Scheme(),
                new SGLN96Scheme(),
                new SGLN195Scheme(),
                new GRAI96Scheme(),
                new GRAI170Scheme(),
                new GIAI96Scheme(),
                new GIAI202Scheme(),
                new GSRN96Scheme(),
                new GDTI96Scheme(),
                new GDTI113Scheme(),
                new GID96Scheme(),
                new USDOD96Scheme(),
        };

        /// <summary>
        /// A header of 0 leaves the engine without a scheme, so scheme-dependent getters throw
        /// until SetScheme is called; any other value must match gSchemes or the constructor
        /// throws.
        /// </summary>
        public EPCTagEngine(byte hdr)
        {
                                        mFilter                 = 0;
                                        mPartition              = 0;
                                        mScheme                 = null;

                                        if (hdr != 0)
                                            SetScheme(hdr);
        }

        /// <summary>
        /// Chooses a tag wrapper class from the current header, passes this engine to it, and
        /// returns that wrapper's barcode. Headers without a specific case get a generic GENEPCTag
        /// built with the header. GetHeader throws when no scheme is set.
        /// </summary>
        public string BuildBarcode(bool includeSn, bool includeAi, bool includeCs)
        {

        GENEPCTag tag = null;
                                        switch (GetHeader())
                                        {
                                            case (byte)EPCTagEngine.Scheme_Header.SGTIN96:    tag = new SGTIN96Tag    (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.SGTIN198:   tag = new SGTIN198Tag   (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.SSCC96:     tag = new SSCC96Tag     (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.SGLN96:     tag = new SGLN96Tag     (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.SGLN195:    tag = new SGLN195Tag(this); break;
                                            case (byte)EPCTagEngine.Scheme_Header.GRAI96:     tag = new GRAI96Tag     (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.GRAI170:    tag = new GRAI170Tag(this); break;
                                            case (byte)EPCTagEngine.Scheme_Header.GIAI96:     tag = new GIAI96Tag     (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.GIAI202:    tag = new GIAI202Tag(this); break;
                                            case (byte)EPCTagEngine.Scheme_Header.GSRN:       tag = new GSRN96Tag(this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.GDTI96:     tag = new GDTI96Tag     (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.GDTI113:    tag = new GDTI113Tag    (this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.USDOD:      tag = new USDOD96Tag(this);break;
                                            case (byte)EPCTagEngine.Scheme_Header.GID:        tag = new GID96Tag(this);break;

                                            default:
                                                tag = new GENEPCTag(this, GetHeader());
                                                break;
                                        }

                                        return tag.BuildBarcode(includeSn, includeAi, includeCs);
        }

        /// <summary>
        /// Starts from the same empty state as the header constructor and then decodes the hex
        /// string, so any parse error surfaces as an exception from the constructor.
        /// </summary>
        public EPCTagEngine(string dataString)
        {
                                        mFilter                 = 0;
                                        mPartition              = 0;
                                        mScheme                 = null;

                                        ParseStringData(dataString);

        }

        /// <summary>
        /// Relies on the default field values (0 and null), which match the explicit resets in the
        /// other constructors.
        /// </summary>
        public EPCTagEngine(byte[] tagData, int bytesLen)
        {

                                        ParseData(tagData, bytesLen);
        }
    }
}
