/*
 * Holds one in-game day: a calendar of 30-day months, a clock in hours, minutes, seconds and
 * milliseconds, the day's money, weather, temperature, match and mission flags, and that day's
 * grill objects. The constructor sets defaults and then calls NewDay. NewDay moves the date
 * forward, carries today's net profit into YesterdaysProfit, clears the counters and builds a new
 * SetupCoalGrill with a GrillHandler on top of it. UpdateDay runs once per frame. It advances the
 * clock by the elapsed game time and passes the fast-forward factor to the current GrillHandler,
 * so a handler must already be set; NewDay sets one.
 */
using System;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// Jag håller koll på en dag i spelet
    /// </summary>
    [Serializable]
    public class Day
    {
        bool wonSeason;
        public bool WonSeason
        {
            get { return wonSeason; }
            set { wonSeason = value; }
        }
       
       
        private int month=1;

        public int Month
        {
            get { return month; }
            set { month = value; }
        }
        private int year=1;

        public int Year
        {
            get { return year; }
            set { year = value; }
        }
        /// <summary>
        /// Counts whole seconds since the last NewDay. Unlike timeOfDaySek it is never wrapped, so
        /// it grows by one for every in-game second.
        /// </summary>
        private int timeOfDayTick;

        public int TimeOfDayTick
        {
            get { return timeOfDayTick; }
            set { timeOfDayTick = value; }
        }
        
        private int timeOfDayHour;
        private int timeOfDayMS;
        

        private int timeOfDaySek;
        /// <summary>
        /// A value of 60 or more has 60 subtracted only once, and one minute is added: 61 gives
        /// second 1 and minute +1. Values below 60, negative ones included, are stored as given.
        /// </summary>
        public int TimeOfDaySek
        {
            get { return timeOfDaySek; }
            set  
            {
                if (value < 60)
                {
                    timeOfDaySek = value;
                }
                else if (value >= 60)
                {
                    timeOfDaySek = value - 60;
                    TimeOfDayMin += 1;
                }
            }
        }

        public int TimeOfDayHour
        {
            get { return timeOfDayHour ; }
            set { timeOfDayHour = value; }
        }

        public int TimeOfDayMS
        {
            get { return timeOfDayMS ; }
            set { timeOfDayMS = value; }
        }
        private int timeOfDayMin;

        public int TimeOfDayMin
        {
            get { return timeOfDayMin; }
            set { timeOfDayMin = value; }
        }
  

        private Opponement m_Opponement;

        public Opponement PlayerOpponement
        {
            get { return m_Opponement; }
            set { m_Opponement = value; }
        }

        private string yesterdaysMatchResults;

        public string YesterdaysMatchResults
        {
            get { return yesterdaysMatchResults; }
            set { yesterdaysMatchResults = value; }
        }
        private string lastMissionStatus;

        public string LastMissionStatus
        {
            get { return lastMissionStatus; }
            set { lastMissionStatus = value; }
        }
        /// <summary>
        /// Money spent during the current day. NewDay subtracts it from profit to get
        /// YesterdaysProfit, then zeroes both.
        /// </summary>
        private float moenyUsedToday;

        public float MoenyUsedToday
        {
            get { return moenyUsedToday; }
            set { moenyUsedToday = value; }
        }
        private float profit;
        
        public float Profit
        {
            get { return profit; }
            set { profit = value; }
        }
        private bool missionDay;

        public bool MissionDay
        {
            get { return missionDay; }
            set { missionDay = value; }
        }
        private bool playMatchDay;

        public bool PlayMatchDay
        {
            get { return playMatchDay; }
            set { playMatchDay = value; }
        }
        private float yesterdaysProfit;

        public float YesterdaysProfit
        {
            get { return yesterdaysProfit; }
            set { yesterdaysProfit = value; }
        }

        /// <summary>
        /// The same object is passed to this day's GrillHandler, so changing AddCoal or AddFlamable
        /// on it changes what the handler reads, until either property is given a new object.
        /// </summary>
        private SetupCoalGrill setupCoalGrillData;

        public SetupCoalGrill SetupCoalGrillData
        {
            get { return setupCoalGrillData; }
            set { setupCoalGrillData = value; }
        }
        private GrillHandler grillHandler;

        public GrillHandler GrillHandler
        {
            get { return grillHandler; }
            set { grillHandler = value; }
        }
        /// <summary>
        /// Day of the month, 1 to 30 after NewDay. The constructor starts it at 0 so that the first
        /// NewDay makes it 1.
        /// </summary>
        private int date;

        public int Date
        {
            get { return date; }
            set { date = value; }
        }
        private int weather;

        public int Weather
        {
            get { return weather; }
            set { weather = value; }
        }
        private float temperature;

        public float Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }
        /// <summary>
        /// NewDay overwrites part of what is set here: temperature and the grill setup get new
        /// values, and date becomes 1.
        /// </summary>
        public Day()
        {
            lastMissionStatus = ""; 
            temperature = 20;
			date = 0;
            wonSeason = false;
            setupCoalGrillData = new SetupCoalGrill();
            NewDay();
		}

        /// <summary>
        /// Sets the clock to hour 0, minute 6, second 1 and 1 ms. TimeOfDaySek goes through its
        /// setter, which leaves minutes alone for a value of 1. timeOfDayTick is not reset here.
        /// </summary>
        public void StartDay()
        {
            timeOfDayMS = 1;
            TimeOfDaySek = 1;
            TimeOfDayHour = 0;
            TimeOfDayMin = 6; 
        }
        public void UpdateDay(GameTime gameTime, float fastForward) 
        {
            // fastForward is truncated to an int first. A factor of 2.7 advances time at 2x, and any
            // value below 1 stops the clock.
            timeOfDayMS += gameTime.ElapsedGameTime.Milliseconds * (int)(fastForward);
            // för att hantera ticks
            if (timeOfDayMS >= 1000)
            {
                // Each call carries at most one second, one minute and one hour. If timeOfDayMS
                // jumps from 900 to 2500, it drops to 1500 here and the rest carries over on later
                // calls.
                timeOfDayMS -= 1000;
                timeOfDaySek++;
				timeOfDayTick++;
			}
			if (timeOfDaySek >= 60)
            {
                // Seconds are reset to 0 rather than reduced by 60. This works because each call
                // adds at most one second.
                timeOfDaySek = 0;
                timeOfDayMin++;
            }
            if (timeOfDayMin >= 60)
            {
                timeOfDayMin = 0;
                // Hours are not wrapped. NewDay leaves the hour as it is; only StartDay and the
                // setter change it back.
                timeOfDayHour++;
		    }
            // The grill gets the float factor, not the truncated int, so a factor of 2.7 runs the
            // clock at 2x but the grill at 2.7x.
            grillHandler.FastForward = fastForward;
                               
        }
        public void NewDay()
        {
            playMatchDay = false;
            missionDay = false;
            timeOfDayMS = 0;
            timeOfDaySek = 0;
            timeOfDayMin = 6; // senare än så går grillen upp automatiskt
            timeOfDayTick = 0;
            // This must run before profit and moenyUsedToday are zeroed. With a profit of 120 and
            // 45 spent, YesterdaysProfit becomes 75.
            yesterdaysProfit = profit - moenyUsedToday;
            profit = 0;
            moenyUsedToday = 0;
            // A new setup and handler each day means items on the grill, grill temperature and the
            // fired-up flag do not carry over.
            setupCoalGrillData = new SetupCoalGrill();
            grillHandler = new GrillHandler(ref setupCoalGrillData);
            date++;
            // Months count as 30 days: date 31 becomes day 1 of the next month, and month 13
            // becomes month 1 of the next year.
            if (date > 30)
            {
                date = 1;
                month++;
            }
            if(month > 12)
            {
                month = 1;
                year++;
            }

            // The seed is the wall clock's millisecond, 0 to 999, so days created in the same
            // millisecond get the same weather and temperature.
            Random rand = new Random(DateTime.Now.Millisecond);
            // weather is 0 to 999 and temperature is a whole number from 5 to 39, because the
            // upper bound of Next is exclusive.
            weather = rand.Next(1000);
            temperature = rand.Next(5,40);
            
            if (temperature <= -30)
            {
                temperature = -30;
            }
            if (temperature >= 40)
            {
                temperature = 40;
            }
        }
    }
}
