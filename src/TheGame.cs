using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using FenreLor.GrillSimulator.Classes;
using FenreLor.GrillSimulator.Components;
using FenreLor.GrillSimulator.Graphics;
using FenreLor.GrillSimulator.Scenes;

namespace FenreLor.GrillSimulator
{
    /// <summary>
    /// Owns the shared game state, the model list and the scenes, and moves the player between
    /// them: the menu, home between the days, and the grill day. The tutorial page is drawn on
    /// top of whichever scene runs.
    /// </summary>
    public class TheGame
    {
        #region Variables
            /// <summary>
            /// Event types in the year schedule.
            /// </summary>
            private const int MissionEvent = 1;
            private const int MatchEvent = 2;

            private Game game;
            private Classes.System gameSystem;
            private List<DBModel> gameData;

            private MenuScene menuScene;
            private HomeScene homeScene;
            private GrillDay grillDay;
            private TutorialUI tutorialUI;

            /// <summary>
            /// 0 menu, 1 home, 2 grill day.
            /// </summary>
            private int scene = 0;
            private bool saveGame = false;
            private GamePadState oldState;
        #endregion

        #region Properties
            public Classes.System GameSystem
            {
                get { return gameSystem; }
                set { gameSystem = value; }
            }

            public MenuScene MenuScene
            {
                get { return menuScene; }
                set { menuScene = value; }
            }

            public HomeScene HomeScene
            {
                get { return homeScene; }
                set { homeScene = value; }
            }

            public bool SaveGame
            {
                get { return saveGame; }
                set { saveGame = value; }
            }
        #endregion

        #region TheGame Methods
        public TheGame(Game game)
        {
            this.game = game;
            gameSystem = new Classes.System();
            menuScene = new MenuScene(game);
            homeScene = new HomeScene(game);
            grillDay = new GrillDay(game);
            tutorialUI = new TutorialUI(game);

            // Ids run through clothes, tools, food and misc in this order, so entry i is item i.
            gameData = new List<DBModel>();
            foreach (Item item in gameSystem.GameItems.ClothItems) { AddModel(item); }
            foreach (Item item in gameSystem.GameItems.ToolItems) { AddModel(item); }
            foreach (Item item in gameSystem.GameItems.FoodItems) { AddModel(item); }
            foreach (Item item in gameSystem.GameItems.MiscItems) { AddModel(item); }
        }

        private void AddModel(Item item)
        {
            DBModel model = new DBModel(game);
            model.Name = item.ItemName;
            model.TextureColor = item.ItemTexture;
            model.TextureNormal = "Textures\\normal";
            model.Id = item.Id;
            model.NameIcon = item.IconName;
            model.AmbientLightColor = item.AmbientColor;
            model.DiffuseLightColor = item.DiffuesColor;
            model.SpecularLightColor = item.SpecularColor;
            model.SpecularPower = item.SpecularPower;
            gameData.Add(model);
        }

        /// <summary>
        /// The scenes build their projection in Initialize, and SetGameData initializes the models
        /// with it, so the scenes are initialized first.
        /// </summary>
        public void Initialize()
        {
            menuScene.Initialize();
            homeScene.Initialize();
            grillDay.Initialize();
            tutorialUI.Initialize();

            menuScene.SetGameSystem(ref gameSystem);
            menuScene.SetGameData(ref gameData);
            homeScene.SetGameSystem(gameSystem);
            homeScene.SetGameData(gameData);
            grillDay.SetGameSystem(ref gameSystem);
            grillDay.SetGameData(ref gameData);
        }

        /// <summary>
        /// Leaving the menu, after a new game or a load: the player's team meets each other team
        /// at home, and the first month gets a mission event per mission (day 2, 9, ...) and a
        /// match event per match (day 3, 10, ...).
        /// </summary>
        private void GoHome()
        {
            if (!menuScene.TutorialMode)
                gameSystem.TutorialMode = -1;

            League league = gameSystem.GameLeague;
            Team playerTeam = null;
            foreach (Team team in league.Teams)
            {
                if (team.PlayerTeam && playerTeam == null)
                    playerTeam = team;
            }
            // A load does not keep the team, so the first one is taken.
            if (playerTeam == null)
            {
                playerTeam = league.Teams[0];
                playerTeam.PlayerTeam = true;
            }
            foreach (Team team in league.Teams)
            {
                if (team != playerTeam)
                    league.Matches.Add(new Match(playerTeam, team));
            }

            for (int i = 0; i < gameSystem.GameMissions.GameMissions.Count; i++)
            {
                gameSystem.YearSchedule.AddEvent(2 + 7 * i, 1, MissionEvent, gameSystem.GameMissions.GameMissions[i].MissionTitle, -1, i);
            }
            for (int i = 0; i < league.Matches.Count; i++)
            {
                gameSystem.YearSchedule.AddEvent(3 + 7 * i, 1, MatchEvent, league.Matches[i].Home.TeamName + " vs. " + league.Matches[i].Away.TeamName, i, -1);
            }
            scene = 1;
        }

        private void BeginDay()
        {
            Day today = gameSystem.Today;
            today.StartDay();
            int eventType = gameSystem.YearSchedule.GetTodaysEventType(today.Date, today.Month);
            today.MissionDay = eventType == MissionEvent;
            today.PlayMatchDay = eventType == MatchEvent;
            if (today.PlayMatchDay)
            {
                today.PlayerOpponement = new Opponement();
                gameSystem.Player.ScoreInMatch = 0;
            }
            grillDay.Mode = 0;
            scene = 2;
        }

        /// <summary>
        /// Results are taken before the sold food is removed and before NewDay moves the date.
        /// </summary>
        private void FinishDay()
        {
            Day today = gameSystem.Today;
            Player player = gameSystem.Player;
            if (today.PlayMatchDay)
            {
                Match match = gameSystem.GameLeague.Matches[gameSystem.YearSchedule.GetTodaysMatchId(today.Date, today.Month)];
                today.YesterdaysMatchResults = player.ScoreInMatch + " " + match.Home.TeamName + " vs. " + match.Away.TeamName + " " + today.PlayerOpponement.Score;
            }
            if (today.MissionDay)
            {
                Mission mission = gameSystem.GameMissions.GameMissions[gameSystem.YearSchedule.GetTodaysMissionId(today.Date, today.Month)];
                bool done = true;
                foreach (MakeInMission make in mission.WhatToMake)
                {
                    if (player.PlayerInventory.FindNumberOfEatableItemsWithID(make.FoodId) < make.Amount)
                        done = false;
                }
                if (done)
                {
                    player.Money += mission.MoneyPrize;
                    today.LastMissionStatus = mission.MissionTitle + ": completed, " + mission.MoneyPrize + " $";
                }
                else
                {
                    today.LastMissionStatus = mission.MissionTitle + ": failed";
                }
            }
            gameSystem.YearSchedule.CompleteTodaysEvents(today.Date, today.Month);
            player.PlayerInventory.DeleteAllSoldItems();
            // The research counts its day in HomeScene, which sees the new date.
            today.NewDay();
            scene = 1;
        }

        public void Update(GameTime gameTime)
        {
            // A scene's request is acted on at the start of the next frame, so the scene it leads
            // to has run its Update before it is first drawn.
            if (scene == 0 && menuScene.ChangeScene)
            {
                GoHome();
            }
            else if (scene == 1 && homeScene.StartDay)
            {
                homeScene.StartDay = false;
                BeginDay();
            }
            else if (scene == 2 && grillDay.EndDay)
            {
                grillDay.EndDay = false;
                FinishDay();
            }

            switch (scene)
            {
                case 0:
                    menuScene.Update(gameTime);
                    break;
                case 1:
                    homeScene.Update(gameTime);
                    if (homeScene.SaveGame)
                        saveGame = true;
                    break;
                case 2:
                    grillDay.Update(gameTime);
                    break;
            }

            // The tutorial starts at home. Start turns the page; pages 10 to 12 wait for the grill
            // and business panels, and the tutorial ends after page 15.
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            if (scene != 0)
            {
                int page = gameSystem.TutorialMode;
                if (page >= 0 && page != 10 && page != 11 && page != 12 &&
                    state.Buttons.Start == ButtonState.Pressed && oldState.Buttons.Start != ButtonState.Pressed)
                {
                    page++;
                    if (page > 15)
                        page = -1;
                    gameSystem.TutorialMode = page;
                }
                tutorialUI.Mode = gameSystem.TutorialMode;
                tutorialUI.Update(gameTime);
            }
            oldState = state;
        }

        public void Draw(GameTime gameTime)
        {
            switch (scene)
            {
                case 0:
                    menuScene.Draw(gameTime);
                    break;
                case 1:
                    homeScene.Draw(gameTime);
                    break;
                case 2:
                    grillDay.Draw(gameTime);
                    break;
            }
            tutorialUI.Draw(gameTime);
        }
        #endregion
    }
}
