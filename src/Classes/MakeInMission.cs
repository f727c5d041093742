/*
 * Pairs a food id with an amount, one line of what a Mission asks the player to make; Mission
 * keeps these in its WhatToMake list.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    public class MakeInMission
    {
        #region private attributes
        private int foodId;
        private int amount;
        #endregion
        #region public attributes
        public int FoodId
        {
            get
            {
                return foodId;
            }
            set
            {
                foodId = value;
            }
        }
        public int Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// Takes the food id first and the amount second, and stores both unchecked.
        /// </summary>
        public MakeInMission(int id, int amnt)
        {
            foodId = id;
            amount = amnt;
        }
        #endregion
    }
}
