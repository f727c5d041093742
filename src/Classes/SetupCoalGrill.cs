/*
 * Holds four whole-number grill settings, all 0 when created. Day hands a new instance to each
 * day's GrillHandler. The handler reads AddCoal and AddFlamable to shape the coal heating curve
 * and caps AddCoal at 99.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// För alla olika inställningar för grillen
    /// </summary>
    [Serializable]
    public class SetupCoalGrill
    {
        private int addCoal;

        public int AddCoal
        {
            get { return addCoal; }
            set { addCoal = value; }
        }
        private int addFlamable;

        public int AddFlamable
        {
            get { return addFlamable; }
            set { addFlamable = value; }
        }
        private int addTime;

        public int AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }
        private int addWater;

        public int AddWater
        {
            get { return addWater; }
            set { addWater = value; }
        }
        public SetupCoalGrill()
	    {
             addWater = 0;
             addTime = 0;
             addFlamable = 0;
             addCoal = 0;
	    }
    }
}
