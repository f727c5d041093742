using Microsoft.Xna.Framework;
using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The item class that all the shop items that the user can buy will be stored.
    /// </summary>
    [Serializable]
    public class Item
    {
        /// <summary>
        /// The raw name of the item.
        /// </summary>
        public string itemName;

        /// <summary>
        /// The friendly way the item can be seen.
        /// </summary>
        public string friendlyName;

        /// <summary>
        /// The item's texture name.
        /// </summary>
        public string itemTexture;

        /// <summary>
        /// The items icon.
        /// </summary>
        public string iconName;

        /// <summary>
        /// The item's id.
        /// </summary>
        public int id;

        /// <summary>
        /// The price of tne item.
        /// </summary>
        public float price;

        /// <summary>
        /// If the item has been researched or not.
        /// </summary>
        public bool researched;

        /// <summary>
        /// The research time of the item.
        /// </summary>
        public int researchTime;

        /// <summary>
        /// The description of the item in a a heavenly form.
        /// </summary>
        public string description;

        /// <summary>
        /// The size of the item.
        /// </summary>
        public int size;

        /// <summary>
        /// The level of the product
        /// </summary>
        public int level;

        /// <summary>
        /// Scale of the item when it is draw onto the screen.
        /// </summary>
        public float scale;

        /// <summary>
        /// The count of how many horizontal moves the item has done
        /// </summary>
        public float moveX;

        /// <summary>
        /// The category of the item.
        /// </summary>
        public int category;

        /// <summary>
        /// The holder of the rotation of the item on the screen.
        /// </summary>
        public float rotX;

        /// <summary>
        /// The amount holder for the item.
        /// </summary>
        public int amount;

        /// <summary>
        /// The diffuse color of the item.
        /// </summary>
        public Vector3 diffuesColor;

        /// <summary>
        /// The ambient color of the item.
        /// </summary>
        public Vector3 ambientColor;

        /// <summary>
        /// The specular color of the item.
        /// </summary>
        public Vector3 specularColor;

        /// <summary>
        /// The specular power of the item.
        /// </summary>
        public float specularPower;

        /// <summary>
        /// The moves in the X axis the item as done.
        /// </summary>
        public float MoveX
        {
            // Each property only wraps the public field of the same name with no checks, so writes
            // through either path land in the same storage and any value, negative included, is
            // accepted.
            get { return moveX; }
            set { moveX = value; }
        }

        /// <summary>
        /// The amount of an item.
        /// </summary>
        public int Amount
        {
            // Runtime serialization behind [Serializable] records fields by name, so renaming a
            // field such as diffuesColor or amount makes data saved earlier unreadable.
            get { return amount; }
            set { amount = value; }
        }
        /// <summary>
        /// The rotation of the item on the screen.
        /// </summary>
        public float RotX
        {
            get { return rotX; }
            set { rotX = value; }
        }

        /// <summary>
        /// The category of the item.
        /// </summary>
        public int Category
        {
            get { return category; }
            set { category = value; }
        }
        /// <summary>
        /// The icon to be drawn in the different menus.
        /// </summary>
        public string IconName
        {
            get { return iconName; }
            set { iconName = value; }
        }
        /// <summary>
        /// Size holder for the item when it is drawn onto the screen.
        /// </summary>
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// The size of the item.
        /// </summary>
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// The level of the item.
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// THe description of an item in a heavenly form.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// The research time of the item.
        /// </summary>
        public int ResearchTime
        {
            get { return researchTime; }
            set { researchTime = value; }
        }
       
        /// <summary>
        /// The diffuse color of the item.
        /// </summary>
        public Vector3 DiffuesColor
        {
            // Vector3 is a struct, so the getter hands back a copy. Changing one component through
            // this property does not compile, so assign a whole new vector or use the field.
            get { return diffuesColor; }
            set { diffuesColor = value; }
        }

        /// <summary>
        /// The ambient color of the item.
        /// </summary>
        public Vector3 AmbientColor
        {
            get { return ambientColor; }
            set { ambientColor = value; }
        }

        /// <summary>
        /// The specular color of the item.
        /// </summary>
        public Vector3 SpecularColor
        {
            get { return specularColor; }
            set { specularColor = value; }
        }

        /// <summary>
        /// The specular power of the item.
        /// </summary>
        public float SpecularPower
        {
            get { return specularPower; }
            set { specularPower = value; }
        }
        

        /// <summary>
        /// To see if the item has been researched or not.
        /// </summary>
        public bool Researched
        {
            get { return researched; }
            set { researched = value; }
        }

        /// <summary>
        /// The price of the item.
        /// </summary>
        public float Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// The ID of the item.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// The texture of the item to be drawn.
        /// </summary>
        public string ItemTexture
        {
            get { return itemTexture; }
            set { itemTexture = value; }
        }

        /// <summary>
        /// The item friendly name
        /// </summary>
        public string FriendlyName
        {
            get { return friendlyName; }
            set { friendlyName = value; }
        }

        /// <summary>
        /// The item name
        /// </summary>
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        /// <summary>
        /// Holds the data for a new item. When a new GrillSimualtor.Classes.Item is created we will pass in its values.
        /// </summary>
        /// <param name="pid">The id of the item.</param>
        /// <param name="name">The name of the item.</param>
        /// <param name="tex">The item texture.</param>
        /// <param name="friendlyn">The friendly name of the item.</param>
        /// <param name="price">The price of the item.</param>
        public Item(int pid, string name, string tex, string friendlyn, float price)
        {
            // There is no parameterless constructor, so XmlSerializer cannot create this class.
            // Every instance comes from this constructor or from runtime deserialization.
            id = pid;
            itemName = name;
            itemTexture = tex;
            friendlyName = friendlyn;
            this.price = price;
            // New items start researched, so whoever builds an item that should be locked has to
            // switch this off.
            researched = true;
            // Level, research time and size all start at 1 rather than 0.
            level = 1;
            researchTime = 1;
            size = 1;
            // Placeholder text shown until a real description is assigned.
            description = "item..";
            // Scale 1 draws the item at natural size. The colour fields and specularPower are not
            // set here, so they stay zero (black, no highlight) until assigned.
            scale = 1;
            rotX = 0;
            moveX = 0;
            // A new item is held in quantity zero. Category is never set here and stays 0.
            amount = 0;
        }
    }
}
