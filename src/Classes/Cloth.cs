/*
 * Extends Item with an integer type, a Stats set and a boolean sex flag. The constructor passes
 * the remaining arguments on to the Item constructor and starts the flag as true.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    public class Cloth : Item
    {
        bool sex;

        public bool Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        Stats stats;

        public Stats Stats
        {
            get { return stats; }
            set { stats = value; }
        }

        public Cloth(int type, Stats st, int pid, string name, string tex, string friendlyn, float price)
            : base(pid, name, tex, friendlyn, price)
        {
            this.type = type;
            this.stats = st;
            // Every new instance starts with the flag true; SetSex and the Sex setter both
            // overwrite it.
            sex = true;
        }

        public void SetSex(bool s)
        {
            sex = s;
        }
    }
}
