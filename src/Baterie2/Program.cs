/*
 * Runs the simulation once: reads the parameters, loads the spreadsheet, processes every row,
 * reports the cumulative extremes, and then closes the reader.
 */
using System;
using ExcelDataReader;

namespace Baterie2
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("hi");
            BateryEnviroment env = new BateryEnviroment();
            Zpracovani z1 = new Zpracovani(env);
            z1.loadFile();
            z1.processFile();
            z1.testProcess();
            z1.closeDoc();
        }
    }
}
