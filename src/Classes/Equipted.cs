using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The equipted items of the user.
    /// </summary>
    [Serializable]
    public class Equipted
    {
        /// <summary>
        /// The hat of the user.
        /// </summary>
        private int head;

        /// <summary>
        /// THe neck of the user.
        /// </summary>
        private int neck;

        /// <summary>
        /// The top layer of the user.
        /// </summary>
        private int top;

        /// <summary>
        /// The belt of the user.
        /// </summary>
        private int belt;

        /// <summary>
        /// The middle of the user
        /// </summary>
        private int mid;

        /// <summary>
        /// The legs of the user.
        /// </summary>
        private int legs;

        /// <summary>
        /// The shoes of the user.
        /// </summary>
        private int shoes;

        /// <summary>
        /// The hair of the user.
        /// </summary>
        private int hair;

        /// <summary>
        /// The grill the user is using. This is the main item the user is using for his/hers cooking.
        /// </summary>
        private int grill;

        /// <summary>
        /// The thongs the user is using.
        /// </summary>
        private int thongs;

        /// <summary>
        /// The water spray the user is using for the shop.
        /// </summary>
        private int waterspray;

        /// <summary>
        /// The caravan.
        /// </summary>
        private int caravan;

        /// <summary>
        /// The car.
        /// </summary>
        private int car;

        /// <summary>
        /// Holds the int value of the car.
        /// </summary>
        public int Car
        {
            // Every slot is a plain int and there is no constructor, so a new Equipted has 0 in
            // every slot. Any value, negative or out of range, is stored unchecked.
            get { return car; }
            set { car = value; }
        }

        /// <summary>
        /// Holds the int value of the caravan.
        /// </summary>
        public int Caravan
        {
            // Runtime serialization stores the private fields by name, so renaming head, car or
            // any other field makes previously saved equipment unreadable.
            get { return caravan; }
            set { caravan = value; }
        }

        /// <summary>
        /// Holds the int value of the water spray.
        /// </summary>
        public int Waterspray
        {
            get { return waterspray; }
            // Waterspray, car and caravan are gear rather than clothing, but they are kept the
            // same way as the clothing slots.
            set { waterspray = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the hair that has been equipted.
        /// </summary>
        public int Hair
        {
            get { return hair; }
            set { hair = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the thongs that has been equipted.
        /// </summary>
        public int Thongs
        {
            get { return thongs; }
            set { thongs = value; }
        }
        /// <summary>
        /// Gets/sets an int values for the grill that has been equipted.
        /// </summary>
        public int Grill
        {
            // Grill is the main cooking item. Like the other slots it holds only a number, and
            // nothing here ties that number to an Item id.
            get { return grill; }
            set { grill = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the head that has been equipted.
        /// </summary>
        public int Head
        {
            // Setting one slot leaves all others untouched. No two slots are checked against each
            // other, so the same value can sit in several slots.
            get { return head; }
            set { head = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the neck that has been equipted.
        /// </summary>
        public int Neck
        {
            get { return neck; }
            set { neck = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the top that has been equipted.
        /// </summary>
        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the middle major that has been equipted.
        /// </summary>
        public int Mid
        {
            get { return mid; }
            set {mid = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the belt that has been equipted.
        /// </summary>
        public int Belt
        {
            get { return belt; }
            set { belt = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the legs section that has been equipted.
        /// </summary>
        public int Legs
        {
            get { return legs; }
            set { legs = value; }
        }

        /// <summary>
        /// Gets/sets an int values for the shoes section that have been equipted.
        /// </summary>
        public int Shoes
        {
            get { return shoes; }
            set { shoes = value; }
        }

    }
}
