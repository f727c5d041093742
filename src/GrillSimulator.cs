/*
 * Hosts the game loop. Initialize, Update and Draw are handed on to TheGame, and Update then turns
 * its save, load and quit flags into actions. A save or load request opens the storage device
 * selector asynchronously. Later frames poll the shared result until it completes, and then write
 * or read an XML file in a storage container. Loading copies fields from the deserialized
 * GrillSimSaveGame onto the player, marks research from comma-separated id lists, and rebuilds the
 * inventory from further id lists.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Xml.Serialization;
using FenreLor.GrillSimulator.Classes;

namespace FenreLor.GrillSimulator
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class GrillSimulator : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        /// <summary>
        /// The game logic object whose scenes raise the SaveGame, LoadGame, ChangeScene and
        /// SendQuitMessage flags handled in Update.
        /// </summary>
        TheGame theGame;

        #region Storage Device

        /// <summary>
        /// Handle returned by BeginShowStorageDeviceSelector. Save and load requests share this one
        /// field, and it is read only while one of the two requested flags below is set.
        /// </summary>
        IAsyncResult result;

        /// <summary>
        /// Set when a selector has been opened and cleared once its result is handled. While it is
        /// set, no further selector is opened for that operation.
        /// </summary>
        bool GameSaveRequested = false;
        bool GameLoadRequested = false;

        #endregion

        public GrillSimulator()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            theGame = new TheGame(this);
            // Back buffer size and full screen are set in the constructor, before the graphics
            // device is created at startup.
            graphics.PreferredBackBufferHeight = 768;
            graphics.PreferredBackBufferWidth = 1024;
            graphics.IsFullScreen = true;
            // The Guide calls used for storage selection in Update depend on the gamer services
            // this component provides.
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // TheGame is initialized before base.Initialize, which then initializes the registered
            // components such as gamer services.
            theGame.Initialize();
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // TheGame updates first, so any flags it raises this frame are handled later in this
            // same Update.
            theGame.Update(gameTime);


            // The request is consumed at once: both save flags are cleared even when no selector
            // was opened. A save asked for while the Guide is visible or while another save is
            // pending is therefore dropped rather than retried.
            if (theGame.SaveGame)
            {
                if (!Guide.IsVisible && !GameSaveRequested)
                {
                    GameSaveRequested = true;
                    result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
                }
                theGame.SaveGame = false;
                theGame.HomeScene.SaveGame = false;
            }

            // The load request is consumed the same way: the flag is cleared whether or not a
            // selector could be opened.
            if (theGame.MenuScene.LoadGame)
            {
                if (!Guide.IsVisible && !GameLoadRequested)
                {
                    GameLoadRequested = true;
                    result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);                    
                }
                theGame.MenuScene.LoadGame = false;
            }
            // The selector is polled each frame instead of using a callback.
            // EndShowStorageDeviceSelector is only called once the result has completed, so Update
            // never waits on it. A cancelled selector (no device) or a device that is not connected
            // skips the save but still clears the request.
            if (GameSaveRequested && result.IsCompleted)
            {
                StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
                if (device != null && device.IsConnected)
                {
                    SaveGame(device);
                }
                GameSaveRequested = false;
            }


            // ChangeScene is set after every finished load attempt, including a missing file, a
            // cancelled selector or a disconnected device, so the menu always moves on.
            if (GameLoadRequested && result.IsCompleted)
            {
                StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
                if (device != null && device.IsConnected)
                {
                    LoadGame(device);
                }
                GameLoadRequested = false;
                theGame.MenuScene.ChangeScene = true;
            }

            // The menu's quit flag and the Back button on pad one both end the game.
            if (theGame.MenuScene.SendQuitMessage)
            {
                this.Exit();
            }


            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();
            base.Update(gameTime);
        }

        #region Load/Store Game

        /// <summary>
        /// Opens its own container, removes the named file if it exists, and releases the container
        /// before returning.
        /// </summary>
        private void DoDelete(string name, StorageDevice device)
        {
            StorageContainer container = device.OpenContainer("GrillSimulator360");
            string filename = Path.Combine(container.Path, name);
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            container.Dispose();
        }

        void SaveGame(StorageDevice device)
        {
            // Deleting first lets the OpenOrCreate below start from an empty file. Without it, a
            // shorter XML document would leave the tail of the old file behind it.
            DoDelete("grillsim.dcc", device);
            StorageContainer container = device.OpenContainer("GrillSimulator360");
            string filename = Path.Combine(container.Path, "grillsim.dcc");
            FileStream stream = File.Open(filename, FileMode.OpenOrCreate);
            // The same serializer type is used in LoadGame, so the save object is written and read
            // as GrillSimSaveGame.
            XmlSerializer serializer = new XmlSerializer(typeof(GrillSimSaveGame));
            serializer.Serialize(stream, theGame.GameSystem.SaveGame);

            // The stream is closed before the container is disposed, so the file is finished
            // before the container is released.
            stream.Close();
            container.Dispose();
        }

        /// <summary>
        /// Opens the container, gives up quietly when no save file exists, deserializes the save
        /// and then applies it to the player in a fixed order: plain fields, research flags, then
        /// inventory.
        /// </summary>
        void LoadGame(StorageDevice device)
        {
            FileStream stream = null;
            StorageContainer container = null;
            try
            {
                container = device.OpenContainer("GrillSimulator360");
                string filename = Path.Combine(container.Path, "grillsim.dcc");
                // With no save file the player is left untouched; Update still sets ChangeScene
                // afterwards.
                if (!File.Exists(filename))
                {
                    container.Dispose();
                    return;
                }
                stream = File.Open(filename, FileMode.OpenOrCreate, FileAccess.Read);
                XmlSerializer serializer = new XmlSerializer(typeof(GrillSimSaveGame));
                GrillSimSaveGame save = (GrillSimSaveGame)serializer.Deserialize(stream);
                // The file and container are already closed before any data is applied, so the
                // steps below work only on the in-memory save.
                stream.Close();
                container.Dispose();

                // Level, name, points, money, popularity, colours, skills, statistics and
                // equipment are copied straight from the save without any checks.
                theGame.GameSystem.Player.Level = save.PlayerLevel;
                theGame.GameSystem.Player.Name = save.PlayerName;
                theGame.GameSystem.Player.Ap = save.PlayerAP;
                theGame.GameSystem.Player.Xp = save.PlayerXP;
                theGame.GameSystem.Player.Money = save.PlayerMoney;
                theGame.GameSystem.Player.Popularity = save.Popularity;
                theGame.GameSystem.Player.HairAmbientColor = save.HairAmbientColor;
                theGame.GameSystem.Player.HairDiffuesColor = save.HairDiffuesColor;

                //Skills
                theGame.GameSystem.Player.Skills.Flipping = save.SkillFlipping;
                theGame.GameSystem.Player.Skills.Tricking = save.SkillTricking;
                theGame.GameSystem.Player.Skills.Marinading = save.SkillMarinading;

                //Stats
                theGame.GameSystem.Player.PlayerStatistics.FoodSold = save.StatsFoodSold;
                theGame.GameSystem.Player.PlayerStatistics.BadFoodSold = save.StatsBadFoodSold;
                theGame.GameSystem.Player.PlayerStatistics.BadFoodGrilled = save.StatsBadFoodGrilled;
                theGame.GameSystem.Player.PlayerStatistics.PerfectFoodGrilled = save.StatsPerfectFoodGrilled;
                theGame.GameSystem.Player.PlayerStatistics.GoodFoodGrilled = save.StatsGoodFoodGrilled;


                //udstryer
                theGame.GameSystem.Player.Equiptment.Head = save.Head;
                theGame.GameSystem.Player.Equiptment.Neck = save.Neck;
                theGame.GameSystem.Player.Equiptment.Top = save.Top;
                theGame.GameSystem.Player.Equiptment.Belt = save.Belt;
                theGame.GameSystem.Player.Equiptment.Mid = save.Mid;
                theGame.GameSystem.Player.Equiptment.Legs = save.Legs;
                theGame.GameSystem.Player.Equiptment.Shoes = save.Shoes;
                theGame.GameSystem.Player.Equiptment.Hair = save.Hair;
                theGame.GameSystem.Player.Equiptment.Grill = save.Grill;
                theGame.GameSystem.Player.Equiptment.Thongs = save.Thongs;
                theGame.GameSystem.Player.Equiptment.Waterspray = save.Waterspray;
                theGame.GameSystem.Player.Equiptment.Caravan = save.Caravan;

                //reseach
                try
                {

                    //Food
                    string[] items = save.FoodResearch.Split(',');
                    // Each research string is a comma-separated list of ids, and each id marks the
                    // first catalogue entry with a matching Id as researched. A non-numeric entry
                    // makes Convert.ToInt32 throw, and the empty catch then abandons the rest of
                    // that list while keeping the flags already set. The other lists are still
                    // processed.
                    foreach (string item in items)
                    {
                        int id = Convert.ToInt32(item);
                        int n = 0;
                        foreach (Food fi in theGame.GameSystem.GameItems.FoodItems)
                        {
                            if (fi.Id == id)
                            {
                                fi.Researched = true;
                                theGame.GameSystem.GameItems.FoodItems[n].Researched = true;
                                break;
                            }
                            n++;
                        }
                    }
                }
                catch (Exception)
                {

                }


                //Tools
                try
                {

                    string[] items = save.ToolResearch.Split(',');
                    foreach (string item in items)
                    {
                        int id = Convert.ToInt32(item);
                        int n = 0;
                        foreach (Tool fi in theGame.GameSystem.GameItems.ToolItems)
                        {
                            if (fi.Id == id)
                            {
                                fi.Researched = true;
                                theGame.GameSystem.GameItems.ToolItems[n].Researched = true;
                                break;
                            }
                            n++;
                        }
                    }
                }
                catch (Exception)
                {

                }

                //Misc
                try
                {

                    string[] items = save.MiscResearch.Split(',');
                    foreach (string item in items)
                    {
                        int id = Convert.ToInt32(item);
                        int n = 0;
                        foreach (Misc fi in theGame.GameSystem.GameItems.MiscItems)
                        {
                            if (fi.Id == id)
                            {
                                fi.Researched = true;
                                theGame.GameSystem.GameItems.MiscItems[n].Researched = true;
                                break;
                            }
                            n++;
                        }
                    }
                }
                catch (Exception)
                {

                }

                //Cloth
                try
                {

                    string[] items = save.ClothResearch.Split(',');
                    foreach (string item in items)
                    {
                        int id = Convert.ToInt32(item);
                        int n = 0;
                        foreach (Cloth fi in theGame.GameSystem.GameItems.ClothItems)
                        {
                            if (fi.Id == id)
                            {
                                fi.Researched = true;
                                theGame.GameSystem.GameItems.ClothItems[n].Researched = true;
                                break;
                            }
                            n++;
                        }
                    }
                }
                catch (Exception)
                {

                }


                //Set the inventory
                theGame.GameSystem.Player.PlayerInventory.Items.Clear();

                //Food
                try
                {

                    // The player's inventory was cleared just above, so loading replaces its
                    // contents rather than merging with them. Each stored id adds one entry, so an
                    // id listed three times adds three items.
                    string[] items = save.FoodInventory.Split(',');
                    foreach (string item in items)
                    {
                        // The entry is an item id, and the loop turns it into that item's position
                        // in the master list. For example, id 12 stored fourth becomes index 3.
                        // An id with no matching item is skipped.
                        int pitem = Convert.ToInt32(item);
                        int gindex = 0;
                        foreach (Food i in theGame.GameSystem.GameItems.FoodItems)
                        {
                            if (i.id == pitem)
                            {
                                pitem = gindex;
                                break;
                            }
                            gindex++;
                        }
                        // When an id matches, gindex stops at the matching position, which is
                        // below Count. For example, with 20 food items and unknown id 99, gindex
                        // ends at 20 and nothing is added.
                        if (gindex == theGame.GameSystem.GameItems.FoodItems.Count)
                            continue;
                        Food fitem = theGame.GameSystem.GameItems.FoodItems[pitem];
                        if (fitem != null)
                        {
                            theGame.GameSystem.Player.PlayerInventory.Items.Add(fitem);
                        }
                    }
                }
                catch (Exception)
                {

                }

                //Tool
                try
                {

                    // Tool, cloth and misc lists use the same id-to-index lookup as food. Each
                    // list has its own try, so a bad entry stops only the rest of its own list,
                    // and items added before it remain.
                    string[] items = save.ToolInventory.Split(',');
                    foreach (string item in items)
                    {
                        int pitem = Convert.ToInt32(item);
                        int gindex = 0;
                        foreach (Tool i in theGame.GameSystem.GameItems.ToolItems)
                        {
                            if (i.id == pitem)
                            {
                                pitem = gindex;
                                break;
                            }
                            gindex++;
                        }
                        if (gindex == theGame.GameSystem.GameItems.ToolItems.Count)
                            continue;
                        Tool fitem = theGame.GameSystem.GameItems.ToolItems[pitem];
                        if (fitem != null)
                        {
                            theGame.GameSystem.Player.PlayerInventory.Items.Add(fitem);
                        }
                    }
                }
                catch (Exception)
                {

                }

                //Cloth
                try
                {

                    string[] items = save.ClothInventory.Split(',');
                    foreach (string item in items)
                    {
                        int pitem = Convert.ToInt32(item);
                        int gindex = 0;
                        foreach (Cloth i in theGame.GameSystem.GameItems.ClothItems)
                        {
                            if (i.id == pitem)
                            {
                                pitem = gindex;
                                break;
                            }
                            gindex++;
                        }
                        if (gindex == theGame.GameSystem.GameItems.ClothItems.Count)
                            continue;
                        Cloth fitem = theGame.GameSystem.GameItems.ClothItems[pitem];
                        if (fitem != null)
                        {
                            theGame.GameSystem.Player.PlayerInventory.Items.Add(fitem);
                        }
                    }
                }
                catch (Exception)
                {

                }

                //Misc
                try
                {

                    string[] items = save.MiscInventory.Split(',');
                    foreach (string item in items)
                    {
                        int pitem = Convert.ToInt32(item);
                        int gindex = 0;
                        foreach (Misc i in theGame.GameSystem.GameItems.MiscItems)
                        {
                            if (i.id == pitem)
                            {
                                pitem = gindex;
                                break;
                            }
                            gindex++;
                        }
                        if (gindex == theGame.GameSystem.GameItems.MiscItems.Count)
                            continue;
                        Misc fitem = theGame.GameSystem.GameItems.MiscItems[pitem];
                        if (fitem != null)
                        {
                            theGame.GameSystem.Player.PlayerInventory.Items.Add(fitem);
                        }
                    }
                }
                catch (Exception)
                {

                }

                // The inventory category is reset to 0 only when loading reaches this point
                // without an exception escaping to the outer catch.
                theGame.HomeScene.SelectedInventoryCategory = 0;


            }
            catch (Exception)
            {
                // Any failure here is swallowed, and the player keeps whatever values had already
                // been assigned before it.
                if (stream != null)
                {
                    stream.Close();
                    container.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // TheGame draws first, and base.Draw then draws any drawable components registered in
            // Components.
            theGame.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
