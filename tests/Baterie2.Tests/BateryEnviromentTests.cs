/*
 * Drives a two-battery environment whose settings are read from the console. Pushes go to battery
 * 2 first, then battery 1, and otherwise print an overflow message. Pulls first use a battery that
 * stays at or above its switch level, battery 2 preferred; otherwise they use any battery that
 * stays at or above the minimum, again battery 2 first. Every step prints the status line.
 */
using System;
using System.IO;
using Xunit;

namespace Baterie2.Tests
{
    public class BateryEnviromentTests
    {
        private readonly StringWriter output = new StringWriter();
        private readonly BateryEnviroment env;

        // obe baterie: spodni 2, prepnuti 4, max 8, min 0, nabiti 5
        public BateryEnviromentTests()
        {
            // Input must be redirected before construction, because the environment reads its
            // limits from the console answers; output is captured to check the printed messages.
            Console.SetIn(new StringReader(ProgramTests.Odpovedi));
            Console.SetOut(output);
            env = new BateryEnviroment();
        }

        [Fact]
        public void NabijeniJdeNapredDoDruheBateriePakDoPrvniPakPreteceni()
        {
            // The first push fits battery 2 (5 to 7). The second would take it to 9, so all of it
            // goes to battery 1 (5 to 7); an amount is never split.
            env.pushToBateries(2);
            Assert.Equal("Baterie 1: 5, baterie 2: 7", env.getStatus());
            env.pushToBateries(2);
            Assert.Equal("Baterie 1: 7, baterie 2: 7", env.getStatus());
            Assert.DoesNotContain("preteceni", output.ToString());

            // Neither battery can take 2 more without passing 8, so nothing changes and the
            // message is followed directly by the status line.
            env.pushToBateries(2);
            Assert.Equal("Baterie 1: 7, baterie 2: 7", env.getStatus());
            Assert.Contains("Doslo k preteceni obou baterek" + Environment.NewLine + "Baterie 1: 7, baterie 2: 7", output.ToString());
        }

        [Fact]
        public void OdberJdeNadHladinouPrepnutiPakPodNiAzNakonecChybi()
        {
            // These pushes set battery 1 to 7 and battery 2 to 8, so the pulls below start from
            // (7, 8).
            env.pushToBateries(3);
            env.pushToBateries(2);
            env.pullFromBateriesToOperator(-3); // druha zustane nad hladinou prepnuti
            env.pullFromBateriesToOperator(-2); // druha by klesla pod prepnuti 4, prvni ne
            Assert.Equal("Baterie 1: 5, baterie 2: 5", env.getStatus());
            env.pullFromBateriesToOperator(-3); // zadna nad prepnutim: druha k 2
            Assert.Equal("Baterie 1: 5, baterie 2: 2", env.getStatus());
            // At 4, battery 1 sits exactly on its switch level, so "above" includes equality.
            env.pullFromBateriesToOperator(-1); // prvni nad svou hladinou prepnuti
            Assert.Equal("Baterie 1: 4, baterie 2: 2", env.getStatus());
            env.pullFromBateriesToOperator(-2); // zadna nad prepnutim: druha az k minimu
            Assert.Equal("Baterie 1: 4, baterie 2: 0", env.getStatus());
            // Battery 2 would go to -3, so battery 1 supplies it and drops to 1, even below its
            // lower level 2.
            env.pullFromBateriesToOperator(-3); // druha pod minimum nemuze, tak prvni
            Assert.Equal("Baterie 1: 1, baterie 2: 0", env.getStatus());
            Assert.DoesNotContain("Zadna z baterii", output.ToString());

            // Both batteries would go negative (-1 and -2), so nothing is taken and the shortage
            // message is printed.
            env.pullFromBateriesToOperator(-2);
            Assert.Equal("Baterie 1: 1, baterie 2: 0", env.getStatus());
            Assert.Contains("Zadna z baterii nema dostatek proudu na pozadovane dodani do site" + Environment.NewLine + "Baterie 1: 1, baterie 2: 0", output.ToString());
        }
    }
}
