/*
 * Holds five integer scores, all set together by the constructor and individually changeable
 * through properties. Cloth carries one of these sets.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    public class Stats
    {
        int sexy;

        public int Sexy
        {
            get { return sexy; }
            set { sexy = value; }
        }
        int cool;

        public int Cool
        {
            get { return cool; }
            set { cool = value; }
        }
        int geek;

        public int Geek
        {
            get { return geek; }
            set { geek = value; }
        }
        int funny;

        public int Funny
        {
            get { return funny; }
            set { funny = value; }
        }
        int snobb;

        public int Snobb
        {
            get { return snobb; }
            set { snobb = value; }
        }
        /// <summary>
        /// The arguments map in order to Sexy, Cool, Geek, Funny and Snobb. No range is enforced on
        /// any score.
        /// </summary>
        public Stats(int se, int c, int g, int f, int sn)
        {
            sexy = se;
            cool = c;
            geek = g;
            funny = f;
            snobb = sn;
        }       
    }    
}
