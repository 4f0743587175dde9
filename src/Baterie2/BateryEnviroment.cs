/*
 * Builds two batteries from console input, the second with the same parameters as the first, and
 * routes each step's energy between them, the operator and the company. Operator traffic always
 * tries batery2 before batery1. checkVybiti then moves at most one fixed amount to or from the
 * company. setNewStep must clear the usedNow marks before each step, and odebranoZFirmy totals
 * what was taken from the company over all steps.
 */
using System;

namespace Baterie2
{
    class BateryEnviroment
    {
        private Baterie batery1;
        private Baterie batery2;

        private double vybijeni; // hodnota vybijeni do firmy
        private double nabijeni; // hodnota odebirani z firmy

        /// <summary>
        /// Read by the caller after processing; only charging from the company adds to it.
        /// </summary>
        public double odebranoZFirmy = 0;

        /// <summary>
        /// Reads all parameters from the console, so construction blocks until the battery values
        /// and then the two company rates are entered.
        /// </summary>
        public BateryEnviroment()
            {
            ReadParams();
            }
        private void ReadParams()
            {
            loadBateries();
            loadVybijeni();
            }
        private void loadVybijeni()
            {
            Console.WriteLine("Zadej hodnotu vybijeni do firmy");
            vybijeni = readValue();

            Console.WriteLine("Zadej hodnotu odebirani z firmy: ");
            nabijeni = readValue();
            }

        private void loadBateries()
            {
            Console.WriteLine("Parametry PRVNI baterie: ");
            batery1 = nactiBaterii();
            // batery2 copies every parameter of batery1, so both batteries start with the same
            // charge.
            batery2 = new Baterie(batery1.spodniHladina, batery1.maxNabiti,batery1.minNabiti,batery1.zakladni_hodnota,batery1.hladinaPrepnuti);
            }
        private Baterie nactiBaterii()
            {
            Console.WriteLine("Zadej spodni level baterky:  ");
            double spodni = readValue();
            
            Console.WriteLine("Zadej hladinu prepnuti: ");
            double prepniHrance = readValue();

            Console.WriteLine("Zadej maximalni hodnotu nabiti: ");
            double max = readValue();

            Console.WriteLine("Zadej minimalni hodnotu nabiti: ");
            double min = readValue();

            Console.WriteLine("Zadej vychozi hodnodu nabiti");
            double vychozi = readValue();

            return new Baterie(spodni,max,min,vychozi,prepniHrance);
            }

    /// <summary>
    /// On any parse failure this prints the error, waits for a key and exits with code 1, so
    /// callers never receive the 0 default. Parsing follows the current culture's number format.
    /// </summary>
    private double readValue()
            {
            var input = Console.ReadLine();
            double resultValue = 0;
            try
                {
                resultValue = double.Parse(input);
                }
            catch (Exception exc)
                {
                Console.Error.WriteLine("chyba pri parsovani hodnot, zkontrolujte prosim zadani, detail: "+exc.Message);
                Console.Read();
                Environment.Exit(1);
                }
            return resultValue;
            }

    /// <summary>
    /// amount is positive here. If it would push batery2 above maxNabiti, batery1 is tried instead.
    /// If both fail, the status is printed, the energy is stored nowhere, and processing continues
    /// after Enter.
    /// </summary>
    public void pushToBateries(double amount)
            {
            if (batery2.nabij(amount))
                {
                batery2.usedNow = true; 
                }
            else
                {
                if (batery1.nabij(amount))
                    {
                    batery1.usedNow = true;
                    }
                else
                    {
                    Console.WriteLine("Doslo k preteceni obou baterek");
                Console.WriteLine(this.getStatus());
                    Console.ReadLine();
                
                }
                }
            }

    public void pullFromBateriesToOperator(double amount)
            {
            
            // napred probehne kontrola jestli muzes odebrat z horni, pokud ne tak se zkouse i z dolni
            // pokud neni moznost odebrat z teto, tak se znovu zkousi odebrat z horni
            // pokud ani to nejde tak dojde k odebrani i z dolni (specialni pripad)
            if (batery2.muzuOdebrat(amount))
                {
                batery2.vybij(amount);
                }
            else if (batery1.muzuOdebrat(amount))
                {
                batery1.vybij(amount);
                }
            else
                {

                // The fallback only requires the charge to stay at or above minNabiti, and it
                // marks the battery as used.
                if (batery2.vybij(amount))
                    {
                    batery2.usedNow = true;
                    }
            else
                {
                if (batery1.vybij(amount))
                    {
                    batery1.usedNow = true;
                    }
                else
                    {
                    Console.WriteLine("Zadna z baterii nema dostatek proudu na pozadovane dodani do site");
                Console.WriteLine(this.getStatus());
                        Console.ReadLine();
                    
                    }
                }

                }

            }

    /// <summary>
    /// At most one action happens: discharging vybijeni from batery1, else from batery2, else
    /// charging nabijeni into batery1, else into batery2. The empty blocks simply end the chain
    /// when an earlier call succeeds.
    /// </summary>
    public void checkVybiti()
            {

            // musime vybrat ktera baterie bude vybijena do firmy
            if (batery1.vybijDoFirmy(vybijeni))
                {

                }
            else if (batery2.vybijDoFirmy(vybijeni))
                {
                } else if (batery1.nabijZFirmy(nabijeni))
                    {
                    this.odebranoZFirmy += nabijeni;
                    }
                else if (batery2.nabijZFirmy(nabijeni))
                    {
                    this.odebranoZFirmy += nabijeni;
                    }

            }

        /// <summary>
        /// Must run at the start of every step; otherwise a battery marked in one step would stay
        /// blocked from company trades afterwards.
        /// </summary>
        public void setNewStep()
            {
            batery1.usedNow = false;
            batery2.usedNow = false;
            }

        public string getStatus()
            {
            return "Baterie 1: "+ batery1.aktualniNabiti + ", baterie 2: " + batery2.aktualniNabiti;
            }
        }


    }
