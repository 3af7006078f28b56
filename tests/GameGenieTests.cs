/*
 * Checks GameGenie in both directions. Letter and raw text parse to the same address and value, a
 * number pair formats back to both text forms, and the two string conversions round-trip. Text in
 * neither form is refused, and so is an address of 0x1000000.
 */
using System;
using Genesis_ROM_Patcher;
using Xunit;

public class GameGenieTests
{
    [Fact]
    public void DecodesLetterCodeInEitherCase()
    {
        foreach (var text in new[] { "SCRA-BJX0", "scra-bjx0", " SCRA-BJX0" })
        {
            var code = new GameGenie(text);
            Assert.Equal(0x009C76u, code.Address);
            Assert.Equal(0x5478, code.Value);
            Assert.Equal(CodeType.RomPatch, code.Type);
        }
    }

    [Fact]
    public void ReadsRawCode()
    {
        // The second string has extra characters before the address, yet it must still give
        // 0x009C76.
        foreach (var text in new[] { "009C76:5478", "ABCDE009C76:5478" })
        {
            var code = new GameGenie(text);
            Assert.Equal(0x009C76u, code.Address);
            Assert.Equal(0x5478, code.Value);
        }
    }

    [Fact]
    public void WritesBothFormsAndRefusesAddressOutOfRange()
    {
        var code = new GameGenie(0x009C76, 0x6002);
        Assert.Equal("ALRA-AA50", code.ToString());
        Assert.Equal("009C76:6002", code.ToString(false));

        // Assert.Throws matches the exact type, so this constructor must throw plain Exception
        // rather than a subclass. 0x1000000 is the first value above 24 bits.
        Assert.Throws<Exception>(() => new GameGenie(0x1000000, 0));
    }

    [Fact]
    public void ConvertsImplicitlyToAndFromString()
    {
        GameGenie code = "SCRA-BJX0";
        string text = code;
        Assert.Equal("SCRA-BJX0", text);
    }

    [Fact]
    public void RefusesTextInNeitherForm()
    {
        // Bad text must throw FormatException exactly, which differs from the plain Exception for
        // an address out of range.
        Assert.Throws<FormatException>(() => new GameGenie(""));
        Assert.Throws<FormatException>(() => new GameGenie("hello"));
    }
}
