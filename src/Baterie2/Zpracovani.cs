/*
 * Reads the first sheet of document_user1.xlsx and replays its second column row by row through
 * the battery environment. loadFile must run before processFile and testProcess, because both read
 * dt, and closeDoc releases the reader at the end. Both loops skip row 0.
 */
using System;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace Baterie2
{
    internal class Zpracovani
    {
        public IExcelDataReader excelReader;
        public DataSet doc;
        public DataTable dt;

        // Enviroment
        private BateryEnviroment env;

        // Constructor s tim, ze chci predat objekt (env:BateryEnviroment) aby se dostal dovnitr
        public Zpracovani(BateryEnviroment env)
        {
            this.env = env;
        }

        // Nacteni souboru a vytvoreni promennych
        public void loadFile()
        {
            // The path is relative to the working directory; if the file is missing, File.Open
            // throws and ends the program.
            var stream = File.Open("document_user1.xlsx", FileMode.Open, FileAccess.Read);
            // ExcelDataReader needs code-page encodings, which .NET Core provides only after this
            // provider is registered.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
            doc = excelReader.AsDataSet();
            dt = doc.Tables[0];
            Console.WriteLine("Data nactena");
        }
        // tady se to bude projizdet po kazdem kroku
        public void processFile()
        {
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                // pri kazdem kroku musim uvolnit baterie
                env.setNewStep();

                // Reads column 1 with double.Parse; a non-numeric cell throws here, unlike console
                // input.
                var v = double.Parse(dt.Rows[i][1].ToString());
                // The sign is flipped: a cell of -12 becomes 12 and charges the batteries, while 8
                // becomes -8 and is drawn by the operator. Zero goes to the operator branch.
                v = v*-1; /// nasledne nabijeni (pozn. pro PNO DT nema smysl)

            if (v > 0)
                {
                // hodnota je kladna, takze se nabiji baterky
                this.env.pushToBateries(v); // dalo by se skrt
                
                }
            else
                {
                  
                   
                this.env.pullFromBateriesToOperator(v); 

                }

            // prvni kontrola
            env.checkVybiti();

        }

            // DISPLAY

            Console.WriteLine("Zakoupeno z firmy: "+env.odebranoZFirmy);
            // Waits for Enter before returning to Main.
            Console.ReadLine();


        }


        /// <summary>
        /// Sums the raw cell values without flipping their sign, and records the highest and lowest
        /// running totals with the row where each first occurs; strict comparisons keep the first
        /// row. For values 5, -8 and 4 the totals are 5, -3 and 1, giving a maximum of 5 at row 1
        /// and a minimum of -3 at row 2.
        /// </summary>
        public void testProcess()
        {
            // promemne pro kontrolu minimalni a maximalni hodnoty
            var minHladina = double.MaxValue;
            // Starting at 0 means that if the total never rises above zero, the maximum is
            // reported as 0 at step 0.
            var maxHladina = 0.0;
            var minIndex = 0;
            var maxIndex = 0;

            var celkovyOdber = 0.0;
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                celkovyOdber = celkovyOdber + double.Parse(dt.Rows[i][1].ToString());
                if (celkovyOdber > maxHladina)
                {
                    maxHladina = celkovyOdber;
                    maxIndex = i;
                
                }
                if (celkovyOdber < minHladina)
                {
                    minHladina = celkovyOdber;
                    minIndex = i;
                }
            }
            Console.WriteLine("Celkove dosazene maximu: "+maxHladina+" v kroku: "+maxIndex+ " celkove dosazene minimum: "+minHladina+
                "v kroku: "+minIndex);
            Console.Read();
        }

        public void closeDoc()
        {
            // Must run last, because processFile and testProcess read dt produced through this
            // reader.
            excelReader.Close();
        }
    }
}
