using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// A tool the player can own and equip: a grill, a spatula or a water spray.
    /// </summary>
    [Serializable]
    public class Tool : Item
    {
        #region private attributes
        private int type;
        private int capacity;
        private bool grillType;
        private float maxHeat;
        private float moveXPos;
        private float value1;
        #endregion
        #region public attributes
        /// <summary>
        /// 0 grill, 1 spatula, 2 water spray.
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// How many items a grill holds at once.
        /// </summary>
        public int Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }
        /// <summary>
        /// False for a coal grill, true for a gas grill.
        /// </summary>
        public bool GrillType
        {
            get { return grillType; }
            set { grillType = value; }
        }
        /// <summary>
        /// The highest target temperature of a gas grill.
        /// </summary>
        public float MaxHeat
        {
            get { return maxHeat; }
            set { maxHeat = value; }
        }
        /// <summary>
        /// How far the grill model is moved when it is drawn.
        /// </summary>
        public float MoveXPos
        {
            get { return moveXPos; }
            set { moveXPos = value; }
        }
        /// <summary>
        /// The tool's own value: the flip penalty of a spatula, the effect of a water spray.
        /// </summary>
        public float Value1
        {
            get { return value1; }
            set { value1 = value; }
        }
        #endregion
        #region public constructors
        public Tool(int type, int pid, string name, string tex, string friendlyn, float price)
            : base(pid, name, tex, friendlyn, price)
        {
            this.type = type;
        }
        #endregion
    }
}
