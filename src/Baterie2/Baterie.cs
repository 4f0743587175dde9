/*
 * Models one battery as a charge level with several thresholds. Its operations change the level
 * only when the result stays within the relevant limit, and otherwise return false and leave the
 * charge as it was. Charging from the company and discharging to the company are also refused
 * while usedNow is set; the caller sets that flag when the operator uses the battery and clears it
 * at every step.
 */
namespace Baterie2
    {
    class Baterie
    {
    public double spodniHladina; // dno baterie
    public double maxNabiti;
    public double minNabiti;
    public double aktualniNabiti;
    public double zakladni_hodnota;
    public double hladinaPrepnuti;


        // flag je zde pro to, ze pokud je baterie uvolnena a po zbytek kroku zustane stejna, tak se hodnota pri odebirani nebude menit
    public bool usedNow= false;
    
    /// <summary>
    /// A new battery starts at exactly zakladni_hodnota, which is the level vybijDoFirmy will not
    /// go below.
    /// </summary>
    public Baterie(double spodniHladina, double maxNabiti, double minNabiti, double zakladni_hodnota, double hladinaPrepnuti)
        {
        this.spodniHladina = spodniHladina;
        this.maxNabiti = maxNabiti;
        this.minNabiti = minNabiti;
        this.zakladni_hodnota = zakladni_hodnota;
        this.aktualniNabiti = zakladni_hodnota;
        this.hladinaPrepnuti = hladinaPrepnuti;

        }

    /// <summary>
    /// amount is signed, and a withdrawal is passed as a negative number. With charge 40,
    /// hladinaPrepnuti 20 and amount -25, the sum is 15, so this returns false. It only tests the
    /// value and never changes the charge.
    /// </summary>
    public bool muzuOdebrat(double amount)
        {
        if (this.aktualniNabiti + amount < this.hladinaPrepnuti)
            return false;
        else
            {
                return true;
            }

        }

    // Nastaveni hodnoty nabiti baterie na nejakou hodnotu v ramci limitu a tudiž provedeni testu
    public bool nabij(double amount)
        {
        // A result equal to maxNabiti is still accepted; only going above it fails.
        if (this.aktualniNabiti + amount > this.maxNabiti)
            return false; // preteceni
        else
            {
                this.aktualniNabiti += amount;
                return true;
            }
        }

    /// <summary>
    /// This also adds amount, so discharging expects a negative value. With charge 50 and minNabiti
    /// 10, -30 gives 20 and succeeds, while -45 would give 5 and leave 50 unchanged.
    /// </summary>
    public bool vybij(double amount)
        {
        if (this.aktualniNabiti + amount < this.minNabiti)
            return false; // mensi nez povoleny level
        else
            {
                this.aktualniNabiti += amount;
                return true;
            }
        }

    // funkce vybiti baterie do firmy
    // 2. test je jestli bych takhle padnul pod udanou hranici standardni hladiny, pokud ano, tak nic nedelam
    public bool vybijDoFirmy(double amount)
        {
        // Checked first, so a battery used by the operator this step cannot trade with the
        // company.
        if (this.usedNow)
            return false;
        // Here amount is positive and is subtracted. With charge 80 and base 60, 15 is accepted
        // (65), while 25 is refused (55).
        if (this.aktualniNabiti-amount<this.zakladni_hodnota)
            return false;
        else
            {
            this.aktualniNabiti = this.aktualniNabiti - amount;
            return true;
            }
        }
    // nabijeni baterie z firmy
        public bool nabijZFirmy(double amount)
            {
        if (this.usedNow)
            return false;
        // Only the current charge is tested, and it must be at or below spodniHladina; amount is
        // then added as given.
        if (this.aktualniNabiti > this.spodniHladina)
            return false;
        else
            {
                this.aktualniNabiti = amount + this.aktualniNabiti;
                return true;
            }
        }

    }
}
