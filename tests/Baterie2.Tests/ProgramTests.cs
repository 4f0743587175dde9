/*
 * Runs the whole program against the README answers and the sample workbook, then checks lines of
 * its printed summary. Console input and output are redirected globally, so tests run one at a
 * time. The bad-input case starts the program in its own process and checks its exit code and
 * error stream.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Console je sdilena, testy pobezi po jednom
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Baterie2.Tests
{
    public class ProgramTests
    {
        // odpovedi z README: spodni 2, prepnuti 4, max 8, min 0, vychozi 5, vybijeni 1, odebirani 1
        public const string Odpovedi = "2\n4\n8\n0\n5\n1\n1\n";

        /// <summary>
        /// The working directory is set to the test output folder so relative file paths that Main
        /// opens resolve there. Main is invoked by reflection with an empty argument array, so it
        /// must take a string[] parameter.
        /// </summary>
        private static string spustMain()
        {
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            Console.SetIn(new StringReader(Odpovedi));
            var output = new StringWriter();
            Console.SetOut(output);
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void SimulaceNaVzorkuKoupiZFirmySest()
        {
            // kroky 6, 7, 8, 10, 11 a 12 nabiji z firmy po 1 (spocteno rucne nad document_user1.xlsx)
            Assert.Contains("Zakoupeno z firmy: 6" + Environment.NewLine, spustMain());
        }

        /// <summary>
        /// The printed text must match exactly, including the missing space before "v kroku". Steps
        /// are counted from 1: the running sum reaches -6 at the third row and 8 at the twelfth.
        /// </summary>
        [Fact]
        public void KumulativniMaximumAMinimumVzorku()
        {
            // soucty sloupce B: -2 -5 -6 -4 -1 3 4 2 5 7 6 8
            Assert.Contains("Celkove dosazene maximu: 8 v kroku: 12 celkove dosazene minimum: -6v kroku: 3", spustMain());
        }

        [Fact]
        public void SpatneZadaniUkonciProgramSKodem1()
        {
            // A separate dotnet process is used so the program's exit code and standard error can
            // be read.
            var start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using var process = Process.Start(start);
            // "dva" is not a number, so parsing the first answer fails. Closing input gives end of
            // stream, so no later read can block.
            process.StandardInput.WriteLine("dva");
            process.StandardInput.Close();
            process.StandardOutput.ReadToEnd();
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();

            Assert.Equal(1, process.ExitCode);
            Assert.StartsWith("chyba pri parsovani hodnot", error);
        }
    }
}
