/*
 * Checks that a message survives a round trip through its text form, with fields joined by '#' in
 * the order turn, player, x, y, name, and how parsing treats short or broken input.
 */
using System;
using Piskvorky;
using Xunit;

public class ZpravaTests
{
    [Fact]
    public void MessageCrossesTheWireAsTahHracXYJmeno()
    {
        Zprava poslana = new Zprava(3, 1, 4, 7, "Bob");
        Zprava prijata = new Zprava(poslana.toString());

        Assert.Equal("3#1#4#7#Bob", poslana.toString());
        Assert.Equal(3, prijata.tah);
        Assert.Equal(1, prijata.hrac);
        Assert.Equal(new[] { 4, 7 }, prijata.kamDano);
        Assert.Equal("Bob", prijata.jmenoSitovehoHrace);
    }

    [Fact]
    public void ShortMessageKeepsDefaultsAndBrokenNumberThrows()
    {
        Zprava kratka = new Zprava("2#1");

        // Fields missing from the text keep their defaults: coordinates -1, -1 and the preset
        // name.
        Assert.Equal(new[] { -1, -1 }, kratka.kamDano);
        Assert.Equal("alibaba", kratka.jmenoSitovehoHrace);
        Assert.Throws<FormatException>(() => new Zprava(""));
        Assert.Throws<FormatException>(() => new Zprava("1#1#x#0#"));
    }
}
