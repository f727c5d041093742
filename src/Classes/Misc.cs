/*
 * Adds only an integer type to Item and passes the other constructor arguments unchanged to the
 * Item base constructor.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable]
    public class Misc : Item
    {
        private int type;
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public Misc(int type, int pid, string name, string tex, string friendlyn, float price)
            : base(pid, name, tex, friendlyn, price)
        {
            this.type = type;
        }
    }
}
