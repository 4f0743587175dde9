/*
 * Checks one Baterie's charging and discharging limits, where vybij takes a negative amount and
 * the firm transfers take a positive one. Each test starts from a fresh battery at charge 5, since
 * xUnit builds a new class instance per test.
 */
using Xunit;

namespace Baterie2.Tests
{
    public class BaterieTests
    {
        // spodni 2, max 8, min 0, vychozi 5, prepnuti 4
        private readonly Baterie baterie = new Baterie(2, 8, 0, 5, 4);

        [Fact]
        public void NabijAVybijDrziMeze()
        {
            // 5 + 4 = 9 exceeds the maximum 8, so the call is refused and the charge stays 5; 5 +
            // 3 = 8 lands exactly on the maximum and is accepted.
            Assert.False(baterie.nabij(4));
            Assert.Equal(5, baterie.aktualniNabiti);
            Assert.True(baterie.nabij(3));
            Assert.Equal(8, baterie.aktualniNabiti);

            // 8 - 9 = -1 falls below the minimum 0 and is refused, while 8 - 8 = 0 is allowed.
            Assert.False(baterie.vybij(-9));
            Assert.Equal(8, baterie.aktualniNabiti);
            Assert.True(baterie.vybij(-8));
            Assert.Equal(0, baterie.aktualniNabiti);
        }

        [Fact]
        public void VybijDoFirmyJenNadVychoziHodnotouANepouzita()
        {
            // Selling at charge 5 would leave 4, under the default 5, so it fails; after charging
            // to 6 it goes through only once usedNow is false.
            Assert.False(baterie.vybijDoFirmy(1));
            Assert.Equal(5, baterie.aktualniNabiti);

            baterie.nabij(1);
            baterie.usedNow = true;
            Assert.False(baterie.vybijDoFirmy(1));
            baterie.usedNow = false;
            Assert.True(baterie.vybijDoFirmy(1));
            Assert.Equal(5, baterie.aktualniNabiti);
        }

        [Fact]
        public void NabijZFirmyJenDoSpodnihoLeveluANepouzita()
        {
            // Buying is refused at charge 5 but allowed at charge 2, which equals the lower level,
            // and then lifts the charge to 3.
            Assert.False(baterie.nabijZFirmy(1));
            Assert.Equal(5, baterie.aktualniNabiti);

            baterie.vybij(-3);
            baterie.usedNow = true;
            Assert.False(baterie.nabijZFirmy(1));
            baterie.usedNow = false;
            Assert.True(baterie.nabijZFirmy(1));
            Assert.Equal(3, baterie.aktualniNabiti);
        }
    }
}
