/*
 * Resources keeps four counters. Coal, whitesprit and water start at 100, and gass starts at 0 and
 * is capped at 50 when added. A withdrawal refuses and returns false when stock is short.
 * Inventory owns one Resources instance and a mixed list of items. Its counting methods sort the
 * list entries by runtime type. DeleteAllSoldItems removes Food entries flagged Deleted, and
 * FindNumberOfEatableItemsWithID counts grilled food of one id that has reached its done limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    class Resources
    {
        /// <summary>
        /// Gass is the only float counter. AddGass takes whole amounts, while SubGass accepts
        /// fractional ones.
        /// </summary>
        float gass;
        int coal;
        int whitesprit;
        int water;

        public float Gass
        {
            get { return gass; }
            set { gass = value; }
        }
        public int Coal
        {
            get { return coal; }
            set { coal = value; }
        }
        public int Whitesprit
        {
            get { return whitesprit; }
            set { whitesprit = value; }
        }
        public int Water
        {
            get { return water; }
            set { water = value; }
        }

        public void AddCoal(int amount)
        {
            coal += amount;
        }

        public void AddWhitesprit(int amount)
        {
            whitesprit += amount;
        }

        public void AddWater(int amount)
        {
            water += amount;
        }

        /// <summary>
        /// The clamp is applied after adding: with gass at 45, adding 10 gives 55, which is cut
        /// back to 50. The amount is not checked, so a negative one lowers the value instead.
        /// </summary>
        public void AddGass(int amount)
        {
            gass += amount;
            if (gass >= 50.0f)
            {
                gass = 50.0f;
            }
        }

        /// <summary>
        /// Withdrawal is all or nothing, and the other Sub methods follow the same rule. With coal
        /// at 30, SubCoal(40) returns false and leaves 30, while SubCoal(30) leaves 0 and returns
        /// true.
        /// </summary>
        public bool SubCoal(int amount)
        {
            if (coal < amount)
            {
                return false;
            }
            else
            {
                coal -= amount;
            }
            return true;
        }

        public bool SubWhitesprit(int amount)
        {
            if (whitesprit < amount)
            {
                return false;
            }
            else
            {
                whitesprit -= amount;
            }
            return true;
        }

        public bool SubWater(int amount)
        {
            if (water < amount)
            {
                return false;
            }
            else
            {
                water -= amount;
            }
            return true;
        }

        public bool SubGass(float amount)
        {
            if (gass < amount)
            {
                return false;
            }
            else
            {
                gass -= amount;
            }
            return true;
        }

        /// <summary>
        /// A new Resources holds 100 each of coal, whitesprit and water and no gass.
        /// </summary>
        public Resources()
        {
            coal = 100;
            whitesprit = 100;
            water = 100;
            gass = 0.0f;
        }

    }

    [Serializable()]
    public class Inventory
    {
        /// <summary>
        /// The list holds Food, Cloth, Misc and Tool entries side by side; the methods below tell
        /// them apart only by runtime type.
        /// </summary>
        public List<Item> Items;
        Resources currentResources;
        /// <summary>
        /// The property is internal because Resources is an internal class, and a public property
        /// of that type would not compile inside a public class.
        /// </summary>
        internal Resources CurrentResources
        {
            get { return currentResources; }
            set { currentResources = value; }
        }

        public Inventory()
        {
             currentResources = new Resources();
            Items = new List<Item>();
        }
        /// <summary>
        /// The as cast yields null for any entry that is not Food, including null entries, so only
        /// Food and its subclasses are counted. The three methods below apply the same pattern to
        /// Cloth, Misc and Tool.
        /// </summary>
        public int FindNumberOfFoodItems()
        {
            int amount = 0;
            foreach (Item citem in Items)
            {
                Food food = citem as Food;
                if (food != null)
                {
                    amount++;
                }

            }
            return amount;
        }

        public int FindNumberOfClothItems()
        {
            int amount = 0;
            foreach (Item citem in Items)
            {
                Cloth item = citem as Cloth;
                if (item != null)
                {
                    amount++;
                }

            }
            return amount;
        }

        public int FindNumberOfMiscItems()
        {
            int amount = 0;
            foreach (Item citem in Items)
            {
                Misc item = citem as Misc;
                if (item != null)
                {
                    amount++;
                }
            }
            return amount;
        }

        public int FindNumberOfToolItems()
        {
            int amount = 0;
            foreach (Item citem in Items)
            {
                Tool item = citem as Tool;
                if (item != null)
                {
                    amount++;
                }
            }
            return amount;
        }

        /// <summary>
        /// Each pass rescans the whole list, collects the indices of deleted Food and removes only
        /// the first one, because a removal shifts every later index. With deleted food at
        /// positions 2 and 5, the first pass removes 2, the second finds the old 5 at index 4 and
        /// removes it, and the third finds none and stops. Entries of other types are never
        /// removed.
        /// </summary>
        public void DeleteAllSoldItems()
        {
            List<int> deleteItem = new List<int>();
            Boolean done = false;

            while (!done)
            {
                deleteItem.Clear();
                int currentIndex = 0;
                foreach (Item citem in Items)
                {
                    Food item = citem as Food;
                    if (item != null)
                    {
                        if (item.Deleted)
                        {
                            deleteItem.Add(currentIndex);
                        }
                    }
                    currentIndex++;
                }
                if (deleteItem.Count <= 0)
                {
                    done = true;
                }
                else
                {
                    Items.RemoveAt(deleteItem[0]);
                }
            }
        }

        /// <summary>
        /// An item is counted only when all four conditions hold: it is not deleted, its id
        /// matches, it is grilled, and its Quality is at least MinDoneLimit. A quality exactly
        /// equal to the limit counts.
        /// </summary>
        public int FindNumberOfEatableItemsWithID(int id)
        {
            int amount = 0;
            foreach (Item citem in Items)
            {
                Food item = citem as Food;
                if (item != null)
                {
                    if (!item.Deleted)
                    {
                        if (item.id == id)
                        {
                            if (item.Grilled)
                            {
                                    if (item.Quality >= item.MinDoneLimit)
                                    {
                                        amount += 1;
                                    }
                            }
                        }
                    }
                }
            }
            return amount;
        }
 
    }
}
