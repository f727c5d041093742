/*
 * Holds the grilling state of one food item on top of its Item data: doneness for each side and
 * the inside, inner temperature, a preferred temperature band, flip and rotation progress,
 * per-side charge, quality, price and five taste values. The main constructor creates a fresh,
 * ungrilled piece with zeroed progress and taste and a fixed selling price. The copy constructor
 * builds a separate Food object from another one, field by field, including the protected Item
 * fields. No method here changes the cooking state; other code reads and writes it through the
 * properties.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable]
    public class Food : Item
    {
        /// <summary>
        /// Members are numbered from 1, so a type value of 0 matches none of them. The public Type
        /// property is a plain int and accepts any value.
        /// </summary>
        private enum TYPE
        {
            SAUSAGE = 1,
            BEEF = 2,
            CUTLET = 3,
            BURGER = 4,
            MEAT = 5,
            FISH = 6,
            CHICKEN = 7,
            HOTSALAD = 8
        };

        private bool deleted;

        private int type;
        private int maxPoints;
        private int smell;
        private int daysUntillRotten;
        private float humidity;

        /// <summary>
        /// Paired per side like the charge and outside-temperature fields below. The main
        /// constructor leaves all three at the float default of 0.
        /// </summary>
        private float doneSide1;
        private float doneSide2;
        private float doneInside;

        private float innerTemperature;
        private float transProgress;

        private bool takenOffTheGrill;

        /// <summary>
        /// Together these bound a band; the constructors copy them but never compare them with each
        /// other or with innerTemperature.
        /// </summary>
        private float preferdTempMin;
        private float preferdTempMax;

        private float minDoneLimit;

        private bool grilled;
        private bool eatable;

        private bool currentlyOnSide;

        private int sweetness;
        private int hotness;
        private int sourness;
        private int salty;
        private int spicy;

        /// <summary>
        /// One value per side, like doneSide1 and doneSide2. The copy constructor carries both
        /// over.
        /// </summary>
        private float side1OutsidePrefTemp, side2OutsidePrefTemp;

        private float quality;
        private float sellingPrice;

        /// <summary>
        /// The copy constructor copies both fields, so a copy taken in the middle of a flip keeps
        /// the same flip flag and progress value.
        /// </summary>
        private bool isFlipping;
        private float rotateProgress;

        private float qualityPenalty;

        /// <summary>
        /// The main constructor sets both to 0. The copy constructor does not assign these or
        /// innerTemperature, so a copy holds 0 for all three whatever the source held.
        /// </summary>
        private float chargeSide1, chargeSide2;

        public bool Deleted
        {
            get { return deleted; }
            set { deleted = value; }
        }

        public float InnerTemperature
        {
            get { return innerTemperature; }
            set { innerTemperature = value; }
        }
        public bool TakenOffTheGrill
        {
            get { return takenOffTheGrill; }
            set { takenOffTheGrill = value; }
        }
        
        public float TransProgress
        {
            get { return transProgress; }
            set { transProgress = value; }
        }
        public bool IsFlipping
        {
            get { return isFlipping; }
            set { isFlipping = value; }
        }
        public float QualityPenalty
        {
            get { return qualityPenalty; }
            set { qualityPenalty = value; }
        }
        public float SellingPrice
        {
            get { return sellingPrice; }
            set { sellingPrice = value; }
        }

        public float Side1OutsidePrefTemp
        {
            get { return side1OutsidePrefTemp; }
            set { side1OutsidePrefTemp = value; }
        }
        public float Side2OutsidePrefTemp
        {
            get { return side2OutsidePrefTemp; }
            set { side2OutsidePrefTemp = value; }
        }
        public float Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        public bool CurrentlyOnSide
        {
            get { return currentlyOnSide; }
            set { currentlyOnSide = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public int MaxPoints
        {
            get { return maxPoints; }
            set { maxPoints = value; }
        }
        public int Smell
        {
            get { return smell; }
            set { smell = value; }
        }
        public int DaysUntillRotten
        {
            get { return daysUntillRotten; }
            set { daysUntillRotten = value; }
        }
        public float Humidity
        {
            get { return humidity; }
            set { humidity = value; }
        }
        public float DoneSide1
        {
            get { return doneSide1; }
            set { doneSide1 = value; }
        }
        public float DoneSide2
        {
            get { return doneSide2; }
            set { doneSide2 = value; }
        }
        public float DoneInside
        {
            get { return doneInside; }
            set { doneInside = value; }
        }
        public float PreferdTempMin
        {
            get { return preferdTempMin; }
            set { preferdTempMin = value; }
        }
        public float PreferdTempMax
        {
            get { return preferdTempMax; }
            set { preferdTempMax = value; }
        }
        public float MinDoneLimit
        {
            get { return minDoneLimit; }
            set { minDoneLimit = value; }
        }
        public bool Grilled
        {
            get { return grilled; }
            set { grilled = value; }
        }
        public bool Eatable
        {
            get { return eatable; }
            set { eatable = value; }
        }
        public int Sweetness
        {
            get { return sweetness; }
            set { sweetness = value; }
        }
        public int Hotness
        {
            get { return hotness; }
            set { hotness = value; }
        }
        public int Sourness
        {
            get { return sourness; }
            set { sourness = value; }
        }
        public int Salty
        {
            get { return salty; }
            set { salty = value; }
        }
        public int Spicy
        {
            get { return spicy; }
            set { spicy = value; }
        }

        public float RotateProgress
        {
            get { return rotateProgress; }
            set { rotateProgress = value; }
        }


        public float ChargeSide1
        {
            get { return chargeSide1; }
            set { chargeSide1 = value; }
        }
        public float ChargeSide2
        {
            get { return chargeSide2; }
            set { chargeSide2 = value; }
        }

        /// <summary>
        /// Fields not named here, such as maxPoints, doneSide1, quality and the preferred
        /// temperatures, keep their default of 0 or false until callers set them. sellingPrice
        /// starts at 10 no matter what price is passed to the base.
        /// </summary>
        public Food(int type, int pid, string name, string tex, string friendlyn, float price)
            : base(pid, name, tex, friendlyn, price)
        {
            this.type = type;
            Grilled = false;
            currentlyOnSide = false;
            takenOffTheGrill = false;
            deleted = false;
            isFlipping = false;
            rotateProgress = 0.0f;

            transProgress = 0.0f;

            chargeSide1 = 0.0f;
            chargeSide2 = 0.0f;
            innerTemperature = 0.0f;

            sweetness = 0;
            hotness = 0;
            sourness = 0;
            salty = 0;
            spicy = 0;
            sellingPrice = 10.0f;

            qualityPenalty = 0.0f;
        }

        /// <summary>
        /// The five values passed to the base constructor are assigned again in the body. The body
        /// also copies the protected Item fields that the base constructor does not take, such as
        /// research state, size, level, scale, rotation, amount and the three colours with specular
        /// power.
        /// </summary>
        public Food(Food cf)
            : base(cf.Id, cf.ItemName, cf.ItemTexture, cf.FriendlyName, cf.Price)
        {
            this.type = cf.type;
            this.grilled = cf.grilled;
            this.maxPoints = cf.maxPoints;
            this.smell = cf.smell;
            this.daysUntillRotten = cf.daysUntillRotten;
            this.humidity = cf.humidity;
            this.doneSide1 = cf.doneSide1;
            this.doneSide2 = cf.doneSide2;
            this.doneInside = cf.doneInside;
            this.preferdTempMin = cf.preferdTempMin;
            this.preferdTempMax = cf.preferdTempMax;
            this.minDoneLimit = cf.minDoneLimit;
            this.grilled = cf.grilled;
            this.eatable = cf.eatable;
            this.currentlyOnSide = cf.currentlyOnSide;
            this.sweetness = cf.sweetness;
            this.hotness = cf.hotness;
            this.sourness = cf.sourness;
            this.salty = cf.salty;
            this.spicy = cf.spicy;
            this.side1OutsidePrefTemp = cf.side1OutsidePrefTemp;
            this.side2OutsidePrefTemp = cf.side2OutsidePrefTemp;
            this.quality = cf.quality;
            this.sellingPrice = cf.sellingPrice;
            this.isFlipping = cf.isFlipping;
            this.rotateProgress = cf.rotateProgress;
            this.transProgress = cf.transProgress;
            this.takenOffTheGrill = cf.takenOffTheGrill;
            this.deleted = cf.deleted;
            // From here on the assignments write the inherited Item fields directly rather than
            // going through properties.
            this.itemName = cf.itemName;
            this.friendlyName = cf.friendlyName;
            this.itemTexture = cf.itemTexture;
            this.iconName = cf.iconName;
            this.id = cf.id;
            this.price = cf.price;
            this.researched = cf.researched;
            this.researchTime = cf.researchTime;
            this.description = cf.description;
            this.size = cf.size;
            this.level = cf.level;
            this.scale = cf.scale;
            this.moveX = cf.moveX;
            this.qualityPenalty = cf.qualityPenalty;
            this.category = cf.category;
            this.rotX = cf.rotX;
            this.amount = cf.amount;
            this.diffuesColor = cf.diffuesColor;
            this.ambientColor = cf.ambientColor;
            this.specularColor = cf.specularColor;
            this.specularPower = cf.specularPower;
        }
    }
}
