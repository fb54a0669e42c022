/*
 * Checks that player numbers 1 and 2 get marks X and O and other numbers get none, and that a
 * network turn advances the counter without swapping the players.
 */
using Piskvorky;
using Xunit;

public class TahTests
{
    [Fact]
    public void PlayersOneAndTwoGetXAndO()
    {
        Assert.Equal("X", new Hrac(1, "Alice").znak);
        Assert.Equal("O", new Hrac(2, "Bob").znak);
        Assert.Null(new Hrac(3, "Cyril").znak);
    }

    [Fact]
    public void NetworkTurnKeepsTheLocalPlayer()
    {
        Hrac alice = new Hrac(1, "Alice"), bob = new Hrac(2, "Bob");
        Tah kolo = new Tah(alice, bob);

        kolo.dalsiTahSit();

        Assert.Equal(2, kolo.cisloTahu);
        Assert.Same(alice, kolo.hracHraje);
        Assert.Same(bob, kolo.hracCeka);
    }
}
