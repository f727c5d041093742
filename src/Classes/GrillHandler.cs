/*
 * Simulates one grill's temperature and holds what lies on it. Items are kept in two index-aligned
 * lists, one id and one DBModel per entry, and addItemToGrill fills both. Temperature takes a time
 * value and a grill type. For a coal grill it adds a step from GenerateTemperatureCoal while the
 * grill is fired up, driven by AddCoal and AddFlamable from the shared SetupCoalGrill. For a gas
 * grill it moves toward TargetGassTemperature. Each step is scaled by FastForward, which
 * Day.UpdateDay sets, and the result is clamped so it never falls below 0.
 */
using System;
using System.Collections.Generic;
using FenreLor.GrillSimulator.Graphics;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// Data klass för alla mina ritade model,
    /// kan ha flera saker ritade ovanpå varandra 
    /// </summary>
    [Serializable]
    public class GrillHandler
    {
        private List<int> itemsOnGrill;
        private List<DBModel> modelItemsOnGrill;

        private float temperature;
        private float targetGassTemperature;
        private bool firedUp;

        private SetupCoalGrill setup;

        public List<DBModel> ModelItemsOnGrill
        {
            get { return modelItemsOnGrill; }
            set { modelItemsOnGrill = value; }
        }
        public List<int> ItemsOnGrill
        {
            get { return itemsOnGrill; }
            set { itemsOnGrill = value; }
        }
        public float TargetGassTemperature
        {
            get { return targetGassTemperature; }
            set { targetGassTemperature = value; }
        }
        private float fastForward = 1.0f;
        public float FastForward
        {
            get { return fastForward; }
            set { fastForward = value; }
        }
        public float Temp
        {
            get { return temperature; }
            set { temperature = value; }
        }
        public bool FiredUp
        {
            get { return firedUp; }
            set { firedUp = value; }
        }
        /// <summary>
        /// Adds to both lists so that index i means the same item in ItemsOnGrill and
        /// ModelItemsOnGrill. The list setters bypass this pairing.
        /// </summary>
        public void addItemToGrill(int itemId, DBModel model)
        {
            itemsOnGrill.Add(itemId);
            modelItemsOnGrill.Add(model);
        }
        public SetupCoalGrill Setup
        {
            get { return setup; }
            set { setup = value; }
        }
        /// <summary>
        /// Stores the reference it receives, not a copy. The caller's later AddCoal changes reach
        /// this handler, and the cap in GenerateTemperatureCoal writes back into the caller's
        /// object.
        /// </summary>
        public GrillHandler(ref SetupCoalGrill s)
        {
            itemsOnGrill = new List<int>();
            modelItemsOnGrill = new List<DBModel>();
            setup = s;
        }

        /// <summary>
        /// Restarts from 0 on every call, even if the grill is already hot.
        /// </summary>
        public void Ignite()
        {
            temperature = 0;
            firedUp = true;
        }
        public void TurnOff()
        {
            firedUp = false;
        }
        /// <summary>
        /// Returns the heating rate (1 + Py - Px*t)^3, where t = time/6, Px = (200 -
        /// 2*AddCoal)/1800 and Py = AddFlamable/18. The rate is positive while Px*t &lt; 1 + Py and
        /// negative after that, so the coal heats, peaks and then cools. With AddCoal 50 and
        /// AddFlamable 0, Px is 100/1800. At time 60, t is 10 and the rate is (1 - 0.556)^3 ≈
        /// 0.088; at time 108 it reaches 0. More coal makes Px smaller, so heating lasts longer.
        /// More flammable raises the starting value.
        /// </summary>
        public float GenerateTemperatureCoal(float time)
        {
            // Capping at 99 keeps Px above zero, so the rate always turns negative eventually. The
            // capped value is written into the shared setup.
            if (setup.AddCoal >= 100)
            {
                setup.AddCoal = 99;
                    
            }
            float t = time/6;
            float Px=((200 - setup.AddCoal * 2) / 1800f);
            float Py = (setup.AddFlamable / 18.0f) ;
           
            return (float) Math.Pow(-(Px * t - (1+Py)), 3); // quick and dirty finding the sweet spot
        }

        /// <summary>
        /// Returns one thousandth of the gap to the target, with the gap's sign. Target 200 and
        /// temperature 0 give +0.2; temperature 250 gives -0.05. The time argument is not used.
        /// </summary>
        public float GenerateTemperatureGass(float time)
        {
            float temp = 0;

            if (temperature <= targetGassTemperature)
            {
                temp = ((targetGassTemperature - temperature)/1000.0f); 
            }
            else if (temperature > targetGassTemperature)
            {
                temp = Math.Abs(((targetGassTemperature - temperature) / 1000.0f));
                temp *= -1.0f;
            }


            return temp;
        }

        /// <summary>
        /// grillType false means coal and true means gas. The coal branch heats only while FiredUp;
        /// the gas branch runs either way. With fastForward 1, a coal rate of 0.088 adds about
        /// 0.0029 per call.
        /// </summary>
        public float Temperature(float time, bool grillType)
        {
            if (grillType == false) // coal grill
            {
                if (firedUp)
                {
                    temperature += (((GenerateTemperatureCoal(time))/30.0f)*(fastForward*1.001f)); 
                }
            }
            else // gass grill
            {
                temperature += ((GenerateTemperatureGass(time)) *fastForward);
            }

                
                // Clamps at 0, so a cooling coal grill stops there instead of going negative.
                if (temperature <= 0)
                {
                    temperature = 0;
                }

            return temperature;
        }
    }
}
