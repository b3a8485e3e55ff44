/*
 * xUnit tests fix exact outputs and check round trips for byteEncode/byteDecode,
 * coreEncode/coreDecode and pathMapper.
 */
#:package xunit.v3@3.2.2
#:project ../src/CoreLib.csproj
using static CoreLib.CoreUtility;
using Xunit;

public class CoreUtilityTest
{
    [Fact]
    public void ByteCodingXorsFirstLenBytes()
    {
        var data = "hello!"u8.ToArray();
        byteEncode(data, 5, "ab");
        // The key repeats over the first five bytes: 'h' 0x68 XOR 'a' 0x61 gives 9, and 'e' XOR
        // 'b' gives 7. The sixth byte '!' stays 33.
        Assert.Equal(new byte[] { 9, 7, 13, 14, 14, 33 }, data);
        byteDecode(data, 5, "ab");
        Assert.Equal("hello!"u8.ToArray(), data);
    }

    [Fact]
    public void CoreDecodeGivesBackCoreEncode()
    {
        var core = coreEncode("hello"u8.ToArray());
        Assert.Equal("5847CABBF5F00F44492A6702", Convert.ToHexString(core));
        Assert.Equal("hello"u8.ToArray(), coreDecode(core));
        // Empty input must also decode back to empty.
        Assert.Empty(coreDecode(coreEncode([])));
    }

    [Fact]
    public void PathMapperIsSaltedMd5() => Assert.Equal("9352ae4c100295f588b033c1e98b77cf", pathMapper("ui/icon.png"));
}
