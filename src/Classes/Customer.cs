/*
 * Models one shop visitor. The constructor fills a per-instance name list. GenerateCustomer then
 * rolls a random name, age, impressedBy stats, mood and three wanted food ids, and IsBuying
 * decides from mood plus the day's temperature and weather whether the visitor buys. The static
 * rand is shared by every instance. GenerateCustomer relies on the constructor having created
 * wantToBuy and nameDataBase. Position, Speed, Started, Queing and HasBought are reset by
 * GenerateCustomer and otherwise read and changed through the public properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// Marked Serializable, so every instance field, including the name list and the wanted-food
    /// list, is part of a serialized customer; the static rand is not.
    /// </summary>
    [Serializable()]
    public class Customer
    {
        #region private attributes
        private int id;
        private string name;
        private int age;
        private Stats impressedBy;
        /// <summary>
        /// Rolled in 1..99 by GenerateCustomer, since the upper bound of Random.Next is exclusive;
        /// IsBuying adds a weather bonus to it.
        /// </summary>
        private int mood;
        private List<int> wantToBuy;
        /// <summary>
        /// Filled per instance by the constructor; GenerateCustomer picks from it by index, so it
        /// must not be empty when that runs.
        /// </summary>
        private List<String> nameDataBase;
        private Vector3 position;
        private int buyToAmntOfPersons;
        private Boolean hasBought;
        private float speed;
        private Boolean started;
        private Boolean queing;
        /// <summary>
        /// One generator shared by every customer, so customers generated in quick succession
        /// still come out different.
        /// </summary>
        private static Random rand = new Random();
        #endregion
        #region public attributes
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public Boolean Queing
        {
            get
            {
                return queing;
            }
            set
            {
                queing = value;
            }
        }
        public Boolean Started
        {
            get
            {
                return started;
            }
            set
            {
                started = value;
            }
        }
        public float Speed
        {
            get
            {
                return speed;
            }
            set
            {
                speed = value;
            }
        }
        public Boolean HasBought
        {
            get
            {
                return hasBought;
            }
            set
            {
                hasBought = value;
            }
        }
        public int BuyToAmntOfPersons
        {
            get
            {
                return buyToAmntOfPersons;
            }
            set
            {
                buyToAmntOfPersons = value;
            }
        }
        public Vector3 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }
        public List<int> WantToBuy
        {
            get
            {
                return wantToBuy;
            }
            set
            {
                wantToBuy = value;
            }
        }
        public Stats ImpressedBy
        {
            get
            {
                return impressedBy;
            }
            set
            {
                impressedBy = value;
            }
        }
        public int Age
        {
            get
            {
                return age;
            }
            set
            {
                age = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        #endregion
        #region public methods
        public void Update(GameTime gameTime)
        {

        }
        /// <summary>
        /// Returns false once hasBought is set. Otherwise mood is raised by Temperature times
        /// Weather divided by 1000, truncated toward zero by the int cast, and the customer buys at
        /// 50 or more. For example, mood 40 with Temperature 30 and Weather 400 gives 40 + 12 = 52,
        /// so true; with Weather 20 the bonus 0.6 truncates to 0 and 40 stays below 50.
        /// </summary>
        public Boolean IsBuying(Day day)
        {
            if (hasBought)
                return false;
            else
            {
                int moodFactor = mood;
                moodFactor += (int)(day.Temperature * day.Weather / 1000.0f);
                if (moodFactor >= 50)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Rerolls every field and appends three food ids to wantToBuy without clearing it, so a
        /// second call leaves six entries. Random.Next excludes its upper bound: age lands in
        /// 7..119, each stat in 1..98 and each food id in minFood..maxFood-1. If minFood equals
        /// maxFood every id is minFood, and if minFood exceeds maxFood Random.Next throws.
        /// </summary>
        public void GenerateCustomer(int minFood, int maxFood,int playerLevel)
        {
            name = nameDataBase[rand.Next(nameDataBase.Count)];
            age = rand.Next(7, 120);
            impressedBy = new Stats(rand.Next(1, 99), rand.Next(1, 99), rand.Next(1, 99), rand.Next(1, 99), rand.Next(1, 99));
            mood = rand.Next(1, 100);
            position = new Vector3(0, 0, 0);
            this.buyToAmntOfPersons = 1;
            this.hasBought = false;
            this.speed = 1.0f;
            this.started = false;
            this.queing = false;
            // Up to level 2 the first wish is fixed at minFood and only the second and third are
            // random, so a low-level player always gets at least one request for that food.
            if (playerLevel <= 2)
                this.wantToBuy.Add(minFood);
            else
                this.wantToBuy.Add(rand.Next(minFood, maxFood));
            this.wantToBuy.Add(rand.Next(minFood, maxFood));
            this.wantToBuy.Add(rand.Next(minFood, maxFood));
        }
        #endregion
        #region public methods
        /// <summary>
        /// Appends 48 fixed names. It only adds, so calling it again on the same instance
        /// duplicates each entry.
        /// </summary>
        public void GenerateNameDatabase()
        {
            this.nameDataBase.Add("Sindre");
            this.nameDataBase.Add("Victor");
            this.nameDataBase.Add("Einar");
            this.nameDataBase.Add("Henrik");
            this.nameDataBase.Add("Yvonne");
            this.nameDataBase.Add("Tuuli");
            this.nameDataBase.Add("Petri");
            this.nameDataBase.Add("Paul");
            this.nameDataBase.Add("Olav");
            this.nameDataBase.Add("Anni");
            this.nameDataBase.Add("Miikka");
            this.nameDataBase.Add("Mike");
            this.nameDataBase.Add("Christina");
            this.nameDataBase.Add("Lena");
            this.nameDataBase.Add("Irma");
            this.nameDataBase.Add("Mari");
            this.nameDataBase.Add("Marie");
            this.nameDataBase.Add("Knut");
            this.nameDataBase.Add("John");
            this.nameDataBase.Add("Thomas");
            this.nameDataBase.Add("Christian");
            this.nameDataBase.Add("Espen");
            this.nameDataBase.Add("Henning");
            this.nameDataBase.Add("Lars");
            this.nameDataBase.Add("Aron");
            this.nameDataBase.Add("Steffen");
            this.nameDataBase.Add("Egil");
            this.nameDataBase.Add("Marius");
            this.nameDataBase.Add("Adrian");
            this.nameDataBase.Add("Joey");
            this.nameDataBase.Add("Monica");
            this.nameDataBase.Add("Jennifer");
            this.nameDataBase.Add("Ross");
            this.nameDataBase.Add("Chandler");
            this.nameDataBase.Add("Ida");
            this.nameDataBase.Add("Cecilie");
            this.nameDataBase.Add("Martin");
            this.nameDataBase.Add("Amy");
            this.nameDataBase.Add("Jessica");
            this.nameDataBase.Add("Sally");
            this.nameDataBase.Add("Roy");
            this.nameDataBase.Add("Alice");
            this.nameDataBase.Add("Daniel");
            this.nameDataBase.Add("Tess");
            this.nameDataBase.Add("Keagan");

            this.nameDataBase.Add("Bastian");
            this.nameDataBase.Add("Gorm");

            this.nameDataBase.Add("Alex");

        }
        #endregion
        #region public constructors
        /// <summary>
        /// The lists are created first because GenerateNameDatabase calls Add on nameDataBase and
        /// GenerateCustomer adds to wantToBuy.
        /// </summary>
        public Customer()
        {
            this.wantToBuy = new List<int>();
            this.nameDataBase = new List<string>();
            GenerateNameDatabase();
        }
        #endregion
    }
}
