/*
 * Checks the EPC tag data translation engine in both directions. Hex EPC strings decode to a tag
 * URI, a pure identity URI and barcode text, then re-encode to the same hex, and the segment
 * setters encode back to hex. TID bytes decode to maker, model and serial. BadInput pairs each
 * failing call with the error code its EPCTagEngineException must carry, and the last theory
 * compares that code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DortaLix;
using Xunit;

public class TagDataTranslationTests
{
    [Theory]
    // integer segments with padding, GTIN check digit
    [InlineData("3074257BF7194E4000001A85", "urn:epc:tag:sgtin-96:3.0614141.812345.6789", "urn:epc:id:sgtin:0614141.812345.6789", "0180614141123458216789")]
    // 7-bit string, escaped in the URIs
    [InlineData("3674257BF7194E59B2C2BF100000000000000000000000000000", "urn:epc:tag:sgtin-198:3.0614141.812345.32a%2Fb", "urn:epc:id:sgtin:0614141.812345.32a%2Fb", "01806141411234582132a/b")]
    // reserved segment
    [InlineData("3174257BF4499602D2000000", "urn:epc:tag:sscc-96:3.0614141.1234567890", "urn:epc:id:sscc:0614141.1234567890", "00106141412345678908")]
    // numeric string with leading zeros
    [InlineData("3A74257BF46072000000000013898000", "urn:epc:tag:gdti-113:3.0614141.12345.0003", "urn:epc:id:gdti:0614141.12345.0003", "25306141411234520003")]
    // 8-bit CAGE code, 4-bit filter, no partition
    [InlineData("2F320434147455900000162E", "urn:epc:tag:usdod-96:3.CAGEY.5678", "urn:epc:id:usdod:CAGEY.5678", "CAGEY5678")]
    // no filter
    [InlineData("355AB1C60003039000000190", "urn:epc:tag:gid-96:95100000.12345.400", "urn:epc:id:gid:95100000.12345.400", "9510000012345400")]
    public void DecodesEpcToUrisAndBarcodeAndBack(string hex, string tagUri, string pureUri, string barcode)
    {
        // The constructor parses the hex at once, which is why the BadInput constructor cases
        // throw there.
        EPCTagEngine eng = new EPCTagEngine(hex);

        Assert.Equal(tagUri, eng.BuildTagURI());
        Assert.Equal(pureUri, eng.BuildPureIdentityURI());
        Assert.Equal(barcode, eng.BuildBarcode(true, true, true));
        // BuildDataString re-encodes the decoded segments, and equality with the input shows the
        // round trip loses nothing for these rows.
        Assert.Equal(hex, eng.BuildDataString());
    }

    [Fact]
    public void EncodesSegmentsToEpc()
    {
        // Builds the same tag as the first decode row, so filter, company prefix, item reference
        // and serial must give back that row's hex.
        SGTIN96Tag tag = new SGTIN96Tag();
        tag.SetFilter(3);
        // The company prefix is set through the engine's general SetSegment call, not a setter on
        // the tag class.
        tag.TagEngine.SetSegment(EPCTagEngine.EPC_SGTIN_SEGMENT_COMPANY_PREFIX, new StringBuilder("0614141"), true);
        tag.SetItemRef(new StringBuilder("812345"));
        tag.SetSerialInt(6789);

        Assert.Equal("3074257BF7194E4000001A85", tag.BuildDataString());
    }

    [Fact]
    public void DecodesTidMakerModelAndSerial()
    {
        TIDTag tid = new TIDTag(new byte[] { 0xE2, 0x80, 0x11, 0x05, 0x20, 0x00, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC });

        Assert.Equal("Impinj", tid.Company);
        Assert.Equal("Monza 4QT", tid.TagModel);
        // The six bytes after the first six are expected back as the serial.
        Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC }, tid.XTID_Serial);
        // model number with version bits set
        Assert.Equal("EM4325", new TIDTag(new byte[] { 0xE2, 0x00, 0xB0, 0x41, 0, 0, 0, 0 }).TagModel);
    }

    public static IEnumerable<object[]> BadInput()
    {
        // Each entry is an Action plus an error code; the action runs only inside Assert.Throws,
        // so constructor and setter failures surface there.
        yield return new object[] { (Action)(() => new EPCTagEngine("3074257")), EPCTagEngineException.Error_StrDataWrongLength };
        yield return new object[] { (Action)(() => new EPCTagEngine("3G74")), EPCTagEngineException.Error_UnencodableChars };
        yield return new object[] { (Action)(() => new EPCTagEngine("2F320636167657900000162E")), EPCTagEngineException.Error_UnencodableChars };
        yield return new object[] { (Action)(() => new EPCTagEngine("FF74257BF7194E4000001A85")), EPCTagEngineException.Error_Unknown_Scheme };
        yield return new object[] { (Action)(() => new EPCTagEngine("307C257BF7194E4000001A85")), EPCTagEngineException.Error_Invalid_Partition };
        // Valid hex, the first 16 characters of the first decode row, but too short for the whole
        // scheme.
        yield return new object[] { (Action)(() => new EPCTagEngine("3074257BF7194E40")), EPCTagEngineException.Error_DataTooShort };
        // This entry compares against an EPCTagEngineErrorCodes constant instead of one on the
        // exception class; the theory's int parameter takes either.
        yield return new object[] { (Action)(() => new EPCTagEngine(EPCTagEngine.EPC_SGTIN_96).SetFilter(8)), EPCTagEngineErrorCodes.INVALID_FILTER };
        yield return new object[] { (Action)(() => new EPCTagEngine(EPCTagEngine.EPC_SGTIN_96).SetSegment(0, new StringBuilder("0614141234567"), true)), EPCTagEngineException.Error_StringTooLong };
        // 1UL << 38 is the smallest value that needs 39 bits.
        yield return new object[] { (Action)(() => new EPCTagEngine(EPCTagEngine.EPC_SGTIN_96).SetSegmentInt(2, 1UL << 38)), EPCTagEngineException.Error_NumberTooLarge };
        yield return new object[] { (Action)(() => new EPCTagEngine(EPCTagEngine.EPC_SGTIN_198).SetSegment(2, new StringBuilder(new string('a', 21)))), EPCTagEngineException.Error_StringTooLong };
    }

    [Theory]
    [MemberData(nameof(BadInput))]
    public void BadInputRaisesEngineException(Action act, int errorCode)
    {
        // Assert.Throws requires exactly EPCTagEngineException, not a subclass.
        Assert.Equal(errorCode, Assert.Throws<EPCTagEngineException>(act).ErrorCode);
    }
}
