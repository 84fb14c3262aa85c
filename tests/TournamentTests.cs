/*
 * Boots a game with a fixed player and fifteen ranked NPCs, then checks tournament screens and
 * helpers against hand-made data: the bracket, the end-of-match views, the statistics table, match
 * facts, the achievement validator and card, the calendar page and scores, and the simulation
 * tool's round row. Most tests start from NewGame, which resets the test engine and fills the
 * global game state. Components are then assembled the way their prefabs wire them, by writing
 * private fields through TestEngine.Set. Their inputs (tournament, match log, achievement) are
 * assigned before EngineHost frames run. Assertions then read texts, sprite names, animator
 * triggers and layout sizes back through the same reflection helpers.
 */
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Tennis;
using LorriTra.UI;
using LorriTra._Sprites;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra.Tests
{
    /// <summary>
    /// The bracket, the end-of-match screens, the statistics table, the in-match achievement
    /// validator, the achievement card, the calendar panels and the simulation tool's round row.
    /// </summary>
    public class TournamentTests
    {
        /// <summary>A booted game: the player Ann Moss (rank 40) and npc_1..npc_15 (rank = number).</summary>
        internal static GameState NewGame()
        {
            // The engine is reset and handed to the boot scene before building and booting.
            // RunBoot must return true, so a failed boot stops the test before any profile is
            // changed.
            BootScene.SetUp(TestEngine.Reset());
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            // Everything below edits the global current state in place, so each component that
            // reads Game.currentGameState later sees this player and these NPCs.
            GameState state = Game.currentGameState;
            PlayerProfile player = state.playerProfileDB.player;
            // Id gives this profile the Player type, because "player" is the one id that maps to
            // ProfileType.Player.
            player.id = Id("player");
            player.personal.firstName = "Ann";
            player.personal.lastName = "Moss";
            player.gameplay.rank = 40;
            player.gameplay.energy = 100;
            // The booted NPC list is emptied so only the fifteen profiles made below exist. npc_i
            // gets rank i, so npc_3 (rank 3) is inside the top ten and npc_12 is not, and the
            // expected rank texts read straight from the id.
            state.playerProfileDB.npcs.Clear();
            for (int i = 1; i <= 15; i++)
            {
                // The id is "npc_1" to "npc_15" and the last name "Npc1" to "Npc15". These are the
                // names the bracket and tool rows print.
                PlayerProfile npc = new PlayerProfile() { id = Id("npc_" + i) };
                npc.personal.lastName = "Npc" + i;
                npc.gameplay.rank = i;
                state.playerProfileDB.npcs.Add(npc);
            }
            return state;
        }

        /// <summary>
        /// Type is Player only for the exact string "player". Any other string, including an id
        /// with no profile such as "npc_unknown", becomes an NPC id.
        /// </summary>
        private static PlayerProfileId Id(string id) => new PlayerProfileId() { id = id, type = id == "player" ? ProfileType.Player : ProfileType.NPC };

        /// <summary>A match of a and b; winner 0 or 1 (-1: not played yet), sets as "6-3 6-4".</summary>
        internal static TournamentMatch Match(string a, string b, int winner = -1, string sets = "6-3 6-4")
        {
            // Participant a sits at team index 0 and b at index 1. The winner argument uses the
            // same indices, so Match("npc_3", "player", 1) is won by the player.
            TournamentMatch match = new TournamentMatch();
            match.AddParticipant(Id(a), 0, 0, 0);
            match.AddParticipant(Id(b), 1, 0, 0);
            // Without a winner no match log is made, and the bracket treats the match as not yet
            // played.
            if (winner < 0)
                return match;
            // Winning team and player index are the same because each team holds one player. Read
            // as seconds, 5400 is ninety minutes, which the game-over screen shows as "1h30".
            match.matchLog = new MatchLog() { winningTeamIndex = winner, winningPlayerIndex = winner, matchTotalDuration = 5400 };
            // Sets are separated by spaces and games by a dash, so "4-6 6-3 7-6" gives [4,6],
            // [6,3], [7,6]. A set without a dash or with non-numeric games makes int.Parse or
            // games[1] throw.
            foreach (int[] games in sets.Split(' ').Select(set => set.Split('-').Select(int.Parse).ToArray()))
            {
                TeamScores scores = new TeamScores();
                scores.scoreEntries.AddRange(games.Select(g => new TeamScores.ScoreEntry() { score = g }));
                // Team 0 takes the set only with strictly more games. For example "6-7" gives
                // winner 1, and an equal score would also go to team 1.
                int setWinner = games[0] > games[1] ? 0 : 1;
                match.matchLog.setLogs.Add(new SetLog() { winningTeamIndex = setWinner, winningPlayerIndex = setWinner, teamSetScores = scores });
            }
            return match;
        }

        /// <summary>
        /// A turn is one round of the tournament. Its matches stay in the given order, which is the
        /// order the bracket lays out in a column.
        /// </summary>
        internal static TournamentTurn Turn(params TournamentMatch[] matches)
        {
            TournamentTurn turn = new TournamentTurn();
            turn.matches.AddRange(matches);
            return turn;
        }

        internal static Tournament Active(GameState state, string definitionId, params TournamentTurn[] turns)
        {
            // The definition comes from the game's tournament table by its id. The new tournament
            // also becomes the state's active tournament, which the statistics table and outcome
            // banner look up.
            Tournament tournament = new Tournament() { definition = Tournaments.GetTournament(1, definitionId) };
            tournament.turns.AddRange(turns);
            return state.activeTournament = tournament;
        }

        private static void LoadSprites(params string[] ids)
        {
            SpriteDictionary dictionary = new SpriteDictionary();
            // Entries go into the private serialized array and OnAfterDeserialize is called by
            // hand, as Unity would do after loading the asset. Each sprite is named after its id,
            // so tests can identify a shown image by sprite.name.
            TestEngine.Set(dictionary, "m_Entries", ids.Select(id => new SpriteDictionary._Entry() { id = id, sprite = new Sprite() { name = id } }).ToArray());
            dictionary.OnAfterDeserialize();
            Sprites.LoadDictionary(dictionary, false);
        }

        private static T Add<T>(Component parent, string name = null, float width = 0f, float height = 0f) where T : Component
        {
            // The object gets a RectTransform at creation so it takes part in UI layout. The false
            // in SetParent keeps local values instead of preserving world position.
            GameObject gameObject = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            gameObject.transform.SetParent(parent.transform, false);
            ((RectTransform)gameObject.transform).sizeDelta = new Vector2(width, height);
            // T may already be on the new object, as RectTransform always is, so an existing
            // component is returned before a new one is added.
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }

        /// <summary>Sets fields as the prefab holds them: name, value, name, value...</summary>
        private static void Set(object target, params object[] fieldsAndValues)
        {
            // Arguments are read in name/value pairs. An odd count makes fieldsAndValues[i + 1]
            // index past the end and throw.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                TestEngine.Set(target, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
        }

        /// <summary>Gives each field a new child of type T named after it.</summary>
        private static void Wire<T>(Component target, params string[] fields) where T : Component
        {
            // Each child carries the field's name, so later lookups such as transform.Find("Even")
            // or the icon filters can find it by name.
            foreach (string field in fields)
                TestEngine.Set(target, field, Add<T>(target, field));
        }

        /// <summary>
        /// Reads a private field by name and casts it. A wrong T throws InvalidCastException rather
        /// than returning null.
        /// </summary>
        private static T Get<T>(object target, string field) => (T)TestEngine.Get(target, field);

        /// <summary>
        /// Shortcut for the text of a Text component held in a private field.
        /// </summary>
        private static string Text(Component target, string field) => Get<Text>(target, field).text;

        private static T Animated<T>(T component) where T : Component
        {
            // The Animator is added first and then the trigger component. Triggers reads that
            // component's m_Pending list, which holds names queued but not yet applied.
            component.gameObject.AddComponent<Animator>();
            component.gameObject.AddComponent<LateUpdateAnimatorTrigger>();
            return component;
        }

        /// <summary>The triggers a LateUpdateAnimatorTrigger holds for the next LateUpdate.</summary>
        private static List<string> Triggers(Component component) => Get<List<string>>(component.GetComponent<LateUpdateAnimatorTrigger>(), "m_Pending");

        // ---- tournament bracket ----

        private static RectTransform MatchItem(Component parent)
        {
            // Two name and two score Text fields, one per participant. The 200×60 size feeds the
            // bracket's column layout and the body height checked in the group-stage test.
            TournamentMatchItem item = Add<TournamentMatchItem>(parent, "MatchItem", 200, 60);
            Set(item, "m_Names", new[] { Add<Text>(item), Add<Text>(item) }, "m_Scores", new[] { Add<Text>(item), Add<Text>(item) });
            return (RectTransform)item.transform;
        }

        /// <summary>
        /// The bracket as its prefab holds it, and the "TournamentBracketItemsTemplates" scene (16
        /// match items under a tagged list) registered with the host.
        /// </summary>
        private static TournamentBracketGUI BuildBracket()
        {
            // The callback builds the templates scene when the bracket asks the host for it. Its
            // list is tagged so it can be found by tag, and it holds a capacity of 16 match items.
            EngineHost.RegisterScene("TournamentBracketItemsTemplates", () =>
            {
                GameObject root = new GameObject("Templates", typeof(RectTransform)) { tag = "TournamentBracketItemsTemplates" };
                UILimitedListNoData list = root.AddComponent<UILimitedListNoData>();
                Set(list, "m_ItemTemplate", MatchItem(list), "m_ItemCapacity", 16);
            });
            // Assigned inside the build callback and read after Build returns, so the callback has
            // run by then.
            TournamentBracketGUI bracket = null;
            EngineHost.Build(() =>
            {
                // The root is 800×600 and the viewport 800×500. Columns are added under "Body",
                // which is how Column finds them.
                RectTransform root = new GameObject("Bracket", typeof(RectTransform)).GetComponent<RectTransform>();
                root.sizeDelta = new Vector2(800, 600);
                ScrollRect scroll = Add<ScrollRect>(root, "Scroll");
                RectTransform viewPort = Add<RectTransform>(scroll, "ViewPort", 800, 500);
                RectTransform body = Add<RectTransform>(viewPort, "Body");
                // The header is nested under HeaderBar/Headers and animated, so its Text can later
                // be read per round, as "Semi-final" for "Round: 1".
                TournamentBracketHeader header = Animated(Add<TournamentBracketHeader>(Add<RectTransform>(Add<RectTransform>(root, "HeaderBar"), "Headers"), "Header", 220, 50));
                Wire<Text>(header, "m_Title");
                RectTransform trophy = Animated(Add<RectTransform>(root, "Trophy", 100, 80));
                // The group-stage table is 200×150. Its 150 height and the 30 height of the day
                // separator below appear in the expected body height of the group-stage test.
                UILimitedListNoData group = Add<UILimitedListNoData>(root, "Group", 200, 150);
                group.gameObject.AddComponent<ContentSizeFitter>();
                group.gameObject.AddComponent<GroupPhaseResultsView>();
                RectTransform row = Add<RectTransform>(group, "Row");
                Add<Text>(row, "Name"); Add<Text>(row, "Matches"); Add<Text>(row, "Sets");
                Set(group, "m_ItemTemplate", row);
                // The separator is 30 high with padding 4 on top and 2 at the bottom. The
                // group-stage test counts 4 + 30 − 2 = 32 per separator.
                DaySeparatorView separator = Add<DaySeparatorView>(root, "Separator", 200, 30);
                Wire<Text>(separator, "m_DayText");
                bracket = root.gameObject.AddComponent<TournamentBracketGUI>();
                // Every serialized field of the bracket is set here, as the prefab would hold it.
                // Paddings of 10,10,5,5 around items and groups are part of the height sum the
                // group-stage test expects.
                Set(bracket, "m_HeaderTemplate", header.transform, "m_ColumnTemplate", Add<RectTransform>(body, "Column", 220, 0), "m_Trophy", trophy,
                    "m_ItemTemplate", MatchItem(root), "m_GroupStageTemplate", group.transform, "m_GroupStageDaySeparatorTemplate", separator.transform,
                    "m_ItemPadding", new RectOffset(10, 10, 5, 5), "m_GroupPadding", new RectOffset(10, 10, 5, 5), "m_DaySeparatorPadding", new RectOffset(10, 10, 4, 2),
                    "m_BracketScrollRect", scroll, "m_Content", body, "m_ViewPort", viewPort, "m_WaitCircleAnimator", Add<Animator>(root, "Wait"),
                    "m_TournamentFlowViewAnimator", root.gameObject.AddComponent<Animator>(), "m_PlayerEnergyButtonPlay", Add<Animator>(root, "Prompt").transform,
                    "m_TrophyImage", Add<Image>(trophy), "m_WinnerFlag", Add<Image>(trophy), "m_WinnerName", Add<Text>(trophy), "m_VictoryText", Add<Text>(root),
                    "m_VictoryTrophies", Enumerable.Range(0, 5).Select(i => new GameObject("Trophy" + i)).ToList(), "m_VictoryTrophyEvent", new GameObject("EventTrophy"),
                    "m_DefeatAnimationDurationPerRound", new List<float> { 0.2f }, "m_DefeatTransitionAnimationCurve", new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1)));
            });
            return bracket;
        }

        /// <summary>
        /// The tournament and the player's id are set first, then ten frames run so the bracket's
        /// updates can lay out columns and set animator triggers before anything is read.
        /// </summary>
        private static void Show(TournamentBracketGUI bracket, Tournament tournament)
        {
            bracket.tournament = tournament;
            bracket.playerProfileId = Id("player");
            EngineHost.RunFrames(10);
        }

        /// <summary>
        /// Searches every RectTransform, inactive included, for a child of "Body" with the given
        /// name. First throws when no such column was built.
        /// </summary>
        private static Transform Column(TournamentBracketGUI bracket, string name) => bracket.GetComponentsInChildren<RectTransform>(true).First(t => t.name == name && t.parent.name == "Body");

        /// <summary>
        /// Without the includeInactive flag, only active match items are counted, so unused or
        /// hidden items do not add to the count.
        /// </summary>
        private static int Items(TournamentBracketGUI bracket, string column) => Column(bracket, column).GetComponentsInChildren<TournamentMatchItem>().Length;

        [Fact]
        public void KnockoutBracketLaysOutRoundsFindsThePlayersMatchPromptsPlayAndEnergyThenCelebratesTheWin()
        {
            // Energy is lowered from the 100 that NewGame sets. With it, the prompt shows both the
            // PlayButton and EnergyTop triggers asserted below.
            GameState state = NewGame();
            state.playerProfileDB.player.gameplay.energy = 50;
            // Round 0 has four played matches, and round 1 has the player's match against npc_2
            // and one more, neither played yet. The final is not listed but still gets a column.
            Tournament tournament = Active(state, "MELBOURNE_OPEN",
                Turn(Match("player", "npc_8", 0), Match("npc_2", "npc_7", 0), Match("npc_3", "npc_6", 1), Match("npc_4", "npc_5", 0)),
                Turn(Match("player", "npc_2"), Match("npc_6", "npc_4")));
            TournamentBracketGUI bracket = BuildBracket();

            // The player's id may come before the tournament: that update builds nothing and throws nothing.
            bracket.playerProfileId = Id("player");
            // Only the id is set and there is no tournament yet. Three frames must pass without
            // any log containing "Exception".
            EngineHost.RunFrames(3);
            Assert.DoesNotContain(EngineHost.logs, log => log.Contains("Exception"));
            Show(bracket, tournament);

            // The knockout halves each round: 4, 2 and 1 items, including the final that has no
            // turn yet.
            Assert.Equal(new[] { 4, 2, 1 }, new[] { "Round: 0", "Round: 1", "Round: 2" }.Select(column => Items(bracket, column)));
            Assert.Equal("Semi-final", bracket.GetComponentsInChildren<TournamentBracketHeader>().First(h => h.name == "Round: 1").GetComponentInChildren<Text>().text);
            // The next match is the player's unplayed one, so it sits in the "Round: 1" column.
            // Its first name reads "A. Moss (40)": initial, last name, rank.
            Transform next = bracket.GetNextMatchInstance();
            Assert.Same(Column(bracket, "Round: 1"), next.parent);
            Assert.Equal("A. Moss (40)", Get<Text[]>(next.GetComponent<TournamentMatchItem>(), "m_Names")[0].text);
            Animator prompt = bracket.transform.Find("Prompt").GetComponent<Animator>();
            Assert.True(prompt.IsTriggerSet("PlayButton") && prompt.IsTriggerSet("EnergyTop"));
            // While the tournament is not over, the trophy's animator has TrophyHide set.
            Assert.True(Column(bracket, "Trophy").Find("Trophy").GetComponent<Animator>().IsTriggerSet("TrophyHide"));

            // The player wins: victory animation, dismissed; the twister message; then the user's turn.
            tournament.turns[1].matches[0] = Match("player", "npc_2", 0);
            // The player wins round 1 and the final is added as a third turn. With isOver set, the
            // next Show plays the victory flow.
            tournament.turns.Add(Turn(Match("player", "npc_6", 0)));
            tournament.isOver = true;
            // Cleared here so the later asserts show when the bracket sets it again. It stays
            // false through the dismissal and turns true only after DismissVictoryAnimationEnded.
            PersistentData.Instance.TournamentBracketMustDisplayTwisterMessage = false;
            Show(bracket, tournament);
            Animator flow = bracket.GetComponent<Animator>();
            Assert.True(flow.IsTriggerSet("DisplayVictoryAnimation"));
            Assert.Equal("MOSS WINS THE TOURNAMENT!", Text(bracket, "m_VictoryText"));
            Assert.Equal(new[] { false, true }, Get<List<GameObject>>(bracket, "m_VictoryTrophies").Take(2).Select(t => t.activeSelf));
            // The request alone only sets HideVictoryAnimation after two frames.
            // DismissVictoryAnimationEnded is the call that lets the flow go on.
            bracket.RequestDismissVictoryAnimation();
            EngineHost.RunFrames(2);
            Assert.True(flow.IsTriggerSet("HideVictoryAnimation"));
            Assert.False(PersistentData.Instance.TournamentBracketMustDisplayTwisterMessage);
            bracket.DismissVictoryAnimationEnded();
            // While the twister message is displaying, the bracket keeps IsTournamentOver false
            // and horizontal scrolling off. Once it stops, three frames later both turn on.
            PersistentData.Instance.TwisterMessageIsDisplaying = true;
            EngineHost.RunFrames(3);
            Assert.True(PersistentData.Instance.TournamentBracketMustDisplayTwisterMessage);
            Assert.False(flow.GetBool("IsTournamentOver"));
            Assert.False(bracket.GetComponentInChildren<ScrollRect>().horizontal);
            PersistentData.Instance.TwisterMessageIsDisplaying = false;
            EngineHost.RunFrames(3);
            Assert.True(flow.GetBool("IsTournamentOver") && bracket.GetComponentInChildren<ScrollRect>().horizontal);
        }

        [Fact]
        public void BracketWithAGroupStageLaysOutGroupTablesDaysAndKnockoutWithoutCloningTemplates()
        {
            // Two groups, then the three knockout rounds. The expected counts 6 + 6 + 4 + 2 + 1
            // come to 19 items, more than the templates scene's 16.
            GameState state = NewGame();
            // Two groups of four, then three knockout rounds: 6 + 6 + 4 + 2 + 1 items, more than one
            // templates scene holds.
            Tournament tournament = Active(state, "MTF_FINALS",
                Turn(Match("player", "npc_1", 0), Match("npc_2", "npc_3", 1), Match("player", "npc_2")),
                Turn(Match("npc_4", "npc_5", 0), Match("npc_6", "npc_7", 0)));
            // A hand-made definition replaces the looked-up one, with two groups, eight group
            // participants and three turns.
            tournament.definition = new TournamentDefinition() { tournamentDefinitionId = "MTF_FINALS", categoryId = "CAT_MTF_FINALS", categoryConfigurationID = "CAT_MTF_FINALS", groupCount = 2, totalGroupParticipants = 8, turnCount = 3 };
            tournament.groupDayCount = 1;
            tournament.playerGroup = 1;
            // Both groups get the same two rows: the player with one match and two sets won, npc_1
            // with one match and two sets lost.
            foreach (string name in new[] { "ID_TOURNAMENT_GROUP_A", "ID_TOURNAMENT_GROUP_B" })
            {
                GroupPhaseResult group = new GroupPhaseResult() { groupNameId = name };
                group.results.Add(new GroupPhaseResult.PlayerResult() { profileId = Id("player"), matchesWon = 1, setsWon = 2 });
                group.results.Add(new GroupPhaseResult.PlayerResult() { profileId = Id("npc_1"), matchesLost = 1, setsLost = 2 });
                tournament.groupPhaseResults.Add(group);
            }
            TournamentBracketGUI bracket = BuildBracket();

            Show(bracket, tournament);

            // Laying out 19 items from a 16-item templates scene must not log the template-system
            // problem.
            Assert.DoesNotContain(EngineHost.logs, log => log.Contains("Problem with scene template system"));
            // Each group column holds six items, as many as there are pairs among its four
            // players.
            Assert.Equal(new[] { 6, 6, 4, 2, 1 }, new[] { "Group: 0", "Group: 1", "Round: 0", "Round: 1", "Round: 2" }.Select(column => Items(bracket, column)));
            Transform groupA = Column(bracket, "Group: 0");
            // The group view is named from the group's name id, so ID_TOURNAMENT_GROUP_A shows as
            // "Group A". Its first row reads the player's name, matches "1-0" and sets "2-0".
            Assert.Equal("Group A", groupA.GetComponentInChildren<GroupPhaseResultsView>().name);
            Assert.Equal(new[] { "A. Moss (40)", "1-0", "2-0" }, groupA.GetComponentInChildren<GroupPhaseResultsView>().GetComponentsInChildren<Text>().Take(3).Select(t => t.text));
            // Each group column has three day separators, "Day 1" to "Day 3", and two group
            // columns give the six separators in the body height below.
            Assert.Equal(new[] { "Day 1", "Day 2", "Day 3" }, groupA.GetComponentsInChildren<DaySeparatorView>().Select(d => Text(d, "m_DayText")));
            // The body's height counts the six day separators (padding top 4 + 30 - bottom 2 each).
            Assert.Equal((60f + 2f) * 3 + 5 + 150 + 6 * 32 + 5 + 40, ((RectTransform)groupA.parent).sizeDelta.y, 3);
            // The trophy stands level with the final, half its height above.
            RectTransform final = (RectTransform)Column(bracket, "Round: 2").GetComponentInChildren<TournamentMatchItem>().transform;
            // The trophy is 80 high, so half its height puts it 40 above the final's anchored y.
            Assert.Equal(final.anchoredPosition.y + 40f, ((RectTransform)Column(bracket, "Trophy").Find("Trophy")).anchoredPosition.y, 3);
        }

        // ---- end of a match ----

        [Fact]
        public void GameOverScreenAndOutcomeBannerShowTheWinnerTimeRoundAndTournament()
        {
            GameState state = NewGame();
            // npc_3 is participant 0 and the player participant 1 and the winner. The final is the
            // second turn of the active tournament, so the banner names round 2.
            TournamentMatch final = Match("npc_3", "player", 1, "4-6 6-3 7-6");
            Active(state, "MADRID_MASTERS", Turn(Match("player", "npc_9", 0)), Turn(final));
            LoadSprites("ID_TOURNAMENT_ICON_MADRID", "winner", "loser");
            MatchGameOverView gameOver = TestEngine.Build<MatchGameOverView>(view =>
            {
                Wire<Text>(view, "m_WinnerFullNameText", "m_TimeText");
                Wire<Image>(view, "m_Player1Image", "m_TournamentSurfaceBackground");
                Set(view, "m_WinnerAnimator", view.gameObject.AddComponent<Animator>(), "m_WinnerSprite", Sprites.GetSprite("winner"), "m_LoserSprite", Sprites.GetSprite("loser"));
            });
            MatchOutcomeView outcome = TestEngine.Build<MatchOutcomeView>(view =>
            {
                Wire<Text>(view, "m_WinnerFullNameAndRoundText");
                Wire<Image>(view, "m_TournamentDefinitionIconImage");
            });

            // Both views take the same match and fill during the two frames that follow.
            gameOver.tournamentMatch = final;
            outcome.tournamentMatch = final;
            EngineHost.RunFrames(2);

            Assert.Equal("Ann Moss", Text(gameOver, "m_WinnerFullNameText"));
            Assert.Equal("1h30", Text(gameOver, "m_TimeText"));
            // Player 1's image is the loser sprite because participant 0, npc_3, lost. The surface
            // background is expected as the clay sprite for this Madrid tournament.
            Assert.Equal("loser", Get<Image>(gameOver, "m_Player1Image").sprite.name);
            Assert.Equal("ID_SURFACE_BACKGROUND_CLAY", Get<Image>(gameOver, "m_TournamentSurfaceBackground").sprite.name);
            Assert.False(gameOver.GetComponent<Animator>().GetBool("WinnerIndex"));
            // The banner joins the winner's full name with the round of the match: the final sits
            // in turn 2.
            Assert.Equal("Ann Moss - ROUND 2 WINNER", Text(outcome, "m_WinnerFullNameAndRoundText"));
            Assert.Equal("ID_TOURNAMENT_ICON_MADRID", Get<Image>(outcome, "m_TournamentDefinitionIconImage").sprite.name);

            // A winner with no profile in the game: the screen fills without a name.
            gameOver.tournamentMatch = Match("npc_unknown", "player", 0);
            EngineHost.RunFrames(2);
            Assert.Equal(("", "winner"), (Text(gameOver, "m_WinnerFullNameText"), Get<Image>(gameOver, "m_Player1Image").sprite.name));
        }

        /// <summary>
        /// The point type is always ORed with SERVICE, so the default gives a plain service point.
        /// The first and second serve speeds are stored as given.
        /// </summary>
        private static EventLog Point(int server, int winner, PointLog.PointType type = PointLog.PointType.SERVICE, float first = 0f, float second = 0f) => new EventLog() { pointLog = new PointLog() { servingPlayerIndex = server, winningPlayerIndex = winner, pointType = type | PointLog.PointType.SERVICE, firstServeSpeed = first, secondServeSpeed = second } };

        /// <summary>Label and the two values of a row of the table, as its line shows them.</summary>
        private static string[] Row(Component table, int index)
        {
            // Takes the index-th line. Commas become dots so percentages and averages compare the
            // same under any decimal separator.
            MatchStatisticsLineItem line = table.GetComponentsInChildren<MatchStatisticsLineItem>()[index];
            return new[] { "m_Label", "m_1stPlayerValue", "m_2ndPlayerValue" }.Select(f => Get<Text>(line, f).text.Replace(',', '.')).ToArray();
        }

        [Fact]
        public void StatisticsTableShowsTheElevenStatisticsOfTheLastMatchOrNAWhenTheyCannotBeRead()
        {
            GameState state = NewGame();
            PlayerPreferences.SetPlayerSettingsIfNull();
            // The player is participant 1 and wins. The table therefore lists the npc in the first
            // value column and the player in the second.
            TournamentMatch match = Match("npc_5", "player", 1);
            Active(state, "MELBOURNE_OPEN", Turn(match));
            MatchLog log = match.matchLog;
            // The player serves an ace at 200.
            log.eventLogs.Add(Point(1, 1, PointLog.PointType.ACE, 200f));
            // The player's first serve at 190 faults and the second at 150 double-faults, so the
            // point goes to the npc.
            log.eventLogs.Add(Point(1, 0, PointLog.PointType.FAULT | PointLog.PointType.DOUBLE_FAULT, 190f, 150f));
            // The player faults on a first serve at 180 and wins with a winner on a second serve
            // at 160.
            log.eventLogs.Add(Point(1, 1, PointLog.PointType.FAULT | PointLog.PointType.WINNER, 180f, 160f));
            // The npc serves at 170 and loses the point on an unforced error.
            log.eventLogs.Add(Point(0, 1, PointLog.PointType.UNFORCED_ERROR, 170f));
            MatchPlayerStatisticsTable table = TestEngine.Build<MatchPlayerStatisticsTable>(t =>
            {
                UIListBase list = Add<UIListBase>(t, "List");
                MatchStatisticsLineItem line = Add<MatchStatisticsLineItem>(list, "Line");
                Set(line, "m_Label", Add<Text>(line), "m_1stPlayerValue", Add<Text>(line), "m_2ndPlayerValue", Add<Text>(line),
                    "m_Percent", Add<Image>(line), "m_EvenBackground", Add<RectTransform>(line, "Even").gameObject);
                Set(list, "m_ItemTemplate", line.transform);
                Set(t, "m_List", list);
            });

            // Assigning the match log fills the list right away: the assertions that follow run
            // without any frame.
            table.matchLog = log;

            // The player is participant 1 (second column): aces, double faults, first serves in,
            // won on the first and the second serve, winners, unforced errors, break points, speeds.
            Assert.Equal(11, table.GetComponentInChildren<UIListBase>().dataCount);
            Assert.Equal(new[] { "Aces", "0", "1" }, Row(table, 0));
            MatchStatisticsLineItem[] lines = table.GetComponentsInChildren<MatchStatisticsLineItem>();
            Assert.Equal(11, lines.Length);
            // On the aces row, with 0 against 1, the bar is fully filled.
            Assert.Equal(1f, Get<Image>(lines[0], "m_Percent").fillAmount, 2);
            // Rows alternate their even background: on for row 0 and off for row 1.
            Assert.Equal(new[] { true, false }, lines.Take(2).Select(l => l.transform.Find("Even").gameObject.activeSelf));
            // Traced from the four points: the player got one first serve in of three (33.3 %) and
            // the npc one of one (100 %). The player won the first-serve point (100 %) and one of
            // two second-serve points (50 %). The fastest serves are 170 and 200. The expected
            // averages are (200+190+180)/3 = 190 for the player's first serves and (150+160)/2 =
            // 155 for its second serves, with no second serve for the npc.
            string[][] values = { new[] { "0", "1" }, new[] { "100.0 %", "33.3 %" }, new[] { "0.0 %", "100.0 %" }, new[] { "0.0 %", "50.0 %" },
                new[] { "0", "1" }, new[] { "1", "0" }, new[] { "0 / 0", "0 / 0" }, new[] { "170", "200" }, new[] { "170", "190" }, new[] { "0", "155" } };
            Assert.Equal(values, Enumerable.Range(1, 10).Select(i => Row(table, i).Skip(1).ToArray()));
            Assert.Equal("Fastest serve (KMH)", Row(table, 8)[0]);

            // With no active tournament, the same log yields "N/A" in the first value column of
            // all eleven rows.
            state.activeTournament = null;
            table.matchLog = log;
            Assert.All(Enumerable.Range(0, 11), i => Assert.Equal("N/A", Row(table, i)[1]));
        }

        [Fact]
        public void MatchFactsCountBreakPointsFromTheScoreOfNormalGamesOnly()
        {
            // Only one side serves. Points 0–2 take the game to 0-40, points 3–4 save two break
            // points, and point 5 wins the game for team 1.
            MatchLog log = new MatchLog();
            // 0 serves from 0-40 (three break points for 1), saves two, loses the third; then a
            // tie-break that 1 wins on 0's serve, where no point is a break point.
            foreach (int winner in new[] { 1, 1, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1 })
                log.eventLogs.Add(Point(0, winner));
            // The game log sits only on each game's last point: point 5 ends a normal game for
            // team 1, and point 12 ends a tie-break.
            log.eventLogs[5].gameLog = new GameLog() { gameType = GameLog.GameType.Normal, winningTeamIndex = 1 };
            log.eventLogs[12].gameLog = new GameLog() { gameType = GameLog.GameType.TieBreak, winningTeamIndex = 1 };

            MatchFactsStats facts = new MatchFactsHelpers().CreateMatchFacts("id_SURFACE_HARD", log, null, "", 1, 1, 0, false, 0, 1);

            // Three break points for the opponent with one converted, and none for the player. The
            // tie-break points on 0's serve add none.
            Assert.Equal(new[] { 3, 1, 0 }, new[] { facts.breakPointsBallsTotalOpponent, facts.breakPointsBallsWonOpponent, facts.breakPointsBallsTotalPlayer });
        }

        // ---- achievements ----

        private static MatchSimulator.StepLog Step(int server, int winner, GameLog.GameType type = GameLog.GameType.Normal, SetLog set = null, MatchLog match = null) => new MatchSimulator.StepLog()
            {
                pointLog = new PointLog() { pointType = PointLog.PointType.SERVICE, servingPlayerIndex = server, winningPlayerIndex = winner },
                gameLog = new GameLog() { gameType = type },
                setLog = set ?? new SetLog(),
                matchLog = match ?? new MatchLog(),
            };

        private static MatchAchievementValidator Validator(string a, string b)
        {
            // The runner holds the match the validator reads its players from. Intialize runs
            // before any step is fed.
            SimulationRunner runner = TestEngine.Build<SimulationRunner>();
            runner.match = Match(a, b);
            MatchAchievementValidator validator = TestEngine.Build<MatchAchievementValidator>(v => Set(v, "m_SimulationRunner", runner));
            validator.Intialize();
            return validator;
        }

        /// <summary>
        /// Reads each achievement's saved integer by id. An id not in m_AllAchievements throws
        /// KeyNotFoundException.
        /// </summary>
        private static int[] Saved(params string[] achievementIds) => achievementIds.Select(id => AchievementsManager.Instance.m_AllAchievements[id].savedArgInt).ToArray();

        [Fact]
        public void ValidatorReportsTieBreaksBreaksSavedBreaksLowBallsAndStraightSets()
        {
            // The opponent npc_3 is ranked 3, inside the top ten, so the TOP10 variants count
            // alongside the plain ones.
            NewGame();
            MatchAchievementValidator validator = Validator("npc_3", "player");

            // Two steps won by the player on npc_3's serve, one won on its own serve, then a won
            // tie-break step carrying a "0-6" set and a "6-7 3-6" match log.
            validator.OnStepSimulated(Step(0, 1));
            validator.OnStepSimulated(Step(0, 1));
            validator.OnStepSimulated(Step(1, 1));
            validator.OnStepSimulated(Step(1, 1, GameLog.GameType.TieBreak, Match("npc_3", "player", 1, "0-6").matchLog.setLogs[0], Match("npc_3", "player", 1, "6-7 3-6").matchLog));

            // Expected: two breaks (plain and top ten), one saved break of each kind, and one each
            // for tie-break, low ball and straight sets. ACH_BREAK_2 is also marked done.
            Assert.Equal(new[] { 2, 2, 1, 1, 1, 1, 1 }, Saved("ACH_BREAK_2", "ACH_BREAK_TOP10", "ACH_SAVE_BREAK_3", "ACH_SAVE_BREAK_TOP10", "ACH_TIEBREAK_1", "ACH_LOW_BALL", "ACH_STRAIGHT_SETS"));
            Assert.True(AchievementsManager.Instance.m_AllAchievements["ACH_BREAK_2"].achievementDone);
        }

        [Fact]
        public void ValidatorCountsBreaksPerSetAndSkipsPracticeAndLowerRankedOpponents()
        {
            NewGame();
            // npc_12 is ranked 12, outside the top ten, and GrindingMatchStarted is set before any
            // step.
            MatchAchievementValidator validator = Validator("player", "npc_12");
            PersistentData.Instance.GrindingMatchStarted = true;

            // The first step carries a set the player lost 4-6, the second has a blank set log,
            // and the third is a tie-break step with a 7-6 set.
            validator.OnStepSimulated(Step(1, 0, GameLog.GameType.Normal, Match("player", "npc_12", 1, "4-6").matchLog.setLogs[0]));
            validator.OnStepSimulated(Step(1, 0));
            validator.OnStepSimulated(Step(1, 0, GameLog.GameType.TieBreak, Match("player", "npc_12", 0, "7-6").matchLog.setLogs[0]));

            // The set's last point counts before the count restarts; a tie-break is no break.
            Assert.Equal(new[] { 1, 0, 0 }, Saved("ACH_BREAK_2", "ACH_BREAK_TOP10", "ACH_TIEBREAK_1"));
        }

        [Fact]
        public void AchievementCardShowsStateTextsIconsAndRewardAndCollectCreditsAndShowsTheNext()
        {
            GameState state = NewGame();
            AchievementsManager manager = AchievementsManager.Instance;
            LoadSprites("ID_ACHIEVEMENT_COVER_ACH_BREAK_2", "ID_TOURNAMENT_ICON_MELBOURNE", "ID_TOURNAMENT_ICON_MADRID", "ID_TOURNAMENT_ICON_MTF_FINALS");
            // Achievement definitions are keyed by id so each card can be given the pair of saved
            // state and definition.
            Dictionary<string, TopSeedAchievement> definitions = GameConfiguration.achievements.ToDictionary(a => a.achievementId);
            AchievementItemDisplayer card = TestEngine.Build<AchievementItemDisplayer>(c =>
            {
                Animated(c);
                Wire<Text>(c, "m_AchievementName", "m_AchievementDescriptionText", "m_AchievementRewardValueText", "m_AchievementProgressBarValueText");
                Wire<Image>(c, "m_AchievementIcon", "m_AchievementRewardChestIcon", "m_AchievementProgressBarImage");
                UILimitedListNoData icons = Add<UILimitedListNoData>(c, "Tournaments");
                Set(icons, "m_ItemTemplate", Animated(Add<Image>(icons, "Icon")).rectTransform, "m_ItemCapacity", 4);
                Set(c, "m_ListIconsTournament", icons);
            });

            // MADRID_MASTERS is recorded as played. Of the three tournament icons, only Madrid's
            // gets the Unlocked trigger.
            manager.m_AllAchievements["ACH_GRAND_TOUR"].savedArgsString.Add("MADRID_MASTERS");
            card.SetAchievementItemStateAndInfos(manager.m_AllAchievements["ACH_GRAND_TOUR"], definitions["ACH_GRAND_TOUR"]);
            // Triggers are queued in this order on the card for an achievement at level 0 that
            // cannot be collected yet.
            Assert.Equal(new[] { "Reset", "NormalAchievement", "Level0", "NotCollectable", "ProgressTournament", "ChestReward" }, Triggers(card));
            Assert.Equal("Play these 3 tournaments", Text(card, "m_AchievementDescriptionText"));
            // The template image named "Icon" is left out, keeping only the three filled list
            // items.
            Image[] icons = card.transform.Find("Tournaments").GetComponentsInChildren<Image>().Where(i => i.name != "Icon").ToArray();
            Assert.Equal(new[] { "ID_TOURNAMENT_ICON_MELBOURNE", "ID_TOURNAMENT_ICON_MADRID", "ID_TOURNAMENT_ICON_MTF_FINALS" }, icons.Select(i => i.sprite.name));
            Assert.Equal(new[] { "Locked", "Unlocked", "Locked" }, icons.Select(i => string.Join(",", Triggers(i))));

            // Reporting two breaks makes ACH_BREAK_2 collectable, which the card shows as
            // InProgressCollectable.
            manager.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BREAK, 2);
            // The balance is taken before collecting, so the 200-coin reward can be checked as a
            // difference.
            int softCurrency = state.playerProfileDB.player.currency.softCurrency;
            card.SetAchievementItemStateAndInfos(manager.m_AllAchievements["ACH_BREAK_2"], definitions["ACH_BREAK_2"]);
            Assert.Equal(new[] { "Breaker", "Break 2 times in a set", "200 coins" }, new[] { "m_AchievementName", "m_AchievementDescriptionText", "m_AchievementRewardValueText" }.Select(f => Text(card, f)));
            Assert.Equal("ID_ACHIEVEMENT_COVER_ACH_BREAK_2", Get<Image>(card, "m_AchievementIcon").sprite.name);
            Assert.Contains("InProgressCollectable", Triggers(card));

            card.OnClickCollect();
            Assert.Equal(softCurrency + 200, state.playerProfileDB.player.currency.softCurrency);
            // After collecting, SetNewItem shows the next achievement of the chain, "Serial
            // breaker", not collectable yet, and ACH_BREAK_4 becomes active.
            card.SetNewItem();
            Assert.Equal("Serial breaker", Text(card, "m_AchievementName"));
            Assert.Contains("NotCollectable", Triggers(card));
            Assert.True(manager.m_AllAchievements["ACH_BREAK_4"].achievementActive);
        }

        // ---- calendar ----

        private static void Played(GameState state, int season, string id, int rankBefore, int rankAfter, params bool[] won)
        {
            // One calendar entry per season and tournament, holding ranks before and after and one
            // match row per bool, true when the player won it.
            TournamentCalendarSave save = new TournamentCalendarSave() { seasonNumber = season, tournamentDefinitionId = id, rankBeforeTournament = rankBefore, rankAfterTournament = rankAfter };
            save.playerTournamentMatchs.AddRange(won.Select(w => new TournamentMatchCalendarSave() { player = Id("player"), playerWon = w }));
            state.calendarTournaments.Add(save);
        }

        /// <summary>
        /// Gives the router a concrete flow type to build for the details route.
        /// </summary>
        private class CalendarFlow : CalendarDetailsPageAppFlow { }

        /// <summary>The page prefab with its two panels, under a flow of the router.</summary>
        private static CalendarFlow BuildCalendarFlow()
        {
            // The page prefab starts inactive. The page is later found with includeInactive set.
            GameObject prefab = new GameObject("CalendarPage", typeof(RectTransform), typeof(Animator));
            prefab.SetActive(false);
            CalendarDetailsPageAppFlowView page = prefab.AddComponent<CalendarDetailsPageAppFlowView>();
            CalendarRankingPointsDetails points = Add<CalendarRankingPointsDetails>(page, "Points");
            Wire<Text>(points, "m_PreviousBracketPosition", "m_PreviousPointsWon", "m_NoneTournament", "m_CurrentBracketPosition", "m_CurrentPointsWon",
                "m_PointsWonVariationBetweenYears", "m_TipsText", "m_TotalPointsVariation", "m_TotalPointsDeltaVariation", "m_RankVariation", "m_RankVariationDelta");
            Wire<Image>(points, "m_PreviousLogoTournament", "m_ShadowTournament", "m_CurrentLogoTournament", "m_CurrentTournamentBackground", "m_BackgroundTips",
                "m_PointsVariationArrow", "m_NoPointsVariationArrow", "m_RankVariationArrow", "m_NoRankVariationArrow");
            foreach (string field in new[] { "m_PreviousStarsCounter", "m_CurrentStarsCounter" })
            {
                RectTransform stars = Add<RectTransform>(points, field);
                // Each counter holds five stars. The calendar test expects exactly one active star
                // under the current counter.
                for (int i = 0; i < 5; i++)
                    Add<RectTransform>(stars, "Star");
                Set(points, field, stars.gameObject);
            }
            // Format strings and localization ids as the prefab holds them. The round-name id
            // takes two placeholders.
            Set(points, "m_FormatPointWon", "{0} {1}", "m_FormatRoundTournamentLocID", "ID_TOURNAMENT_ROUNDNAME_{0}_{1}", "m_PointWonLocID", "ID_CALENDAR_DETAILS_POINT", "m_PointsWonLocID", "ID_CALENDAR_DETAILS_POINTS");
            CalendarNotAvailableDetails notAvailable = Add<CalendarNotAvailableDetails>(page, "NotAvailable");
            UILimitedListNoData logos = Add<UILimitedListNoData>(notAvailable, "Logos");
            Set(logos, "m_ItemTemplate", Add<Image>(logos, "Logo").rectTransform, "m_ItemCapacity", 3);
            Wire<Text>(notAvailable, "m_HeaderText", "m_mainText", "m_NotAvailableMTFFinalsText", "m_NotAvailableMTFFinalsNextGenText");
            Set(notAvailable, "m_ListTournamentsLogo", logos, "m_NotStartedHeaderLocalizationID", "ID_CALENDAR_DETAILS_NOT_STARTED_HEADER",
                "m_NotAvailableMTFFinalsLocalizationID", "ID_CALENDAR_DETAILS_MTF_FINALS", "m_NotAvailableMTFFinalsNextGenLocalizationID", "ID_CALENDAR_DETAILS_MTF_FINALS_NEXTGEN");
            Set(page, "m_RankingPointsDetails", points, "m_NotAvailableDetails", notAvailable);
            // The flow is built under a Router with the details route and the page prefab.
            // Dispatching that route then opens the page with the flow as its owner.
            return TestEngine.Build<CalendarFlow>(f => Set(f, "m_Route", "/home/calendar/details", "m_Prefab", page), TestEngine.Build<Router>().transform);
        }

        [Fact]
        public void CalendarPageShowsLastYearsAgainstThisYearsPointsAndRankOrTheWeeksTournamentsNotYetAvailable()
        {
            GameState state = NewGame();
            Played(state, 1, "MELBOURNE_OPEN", 60, 55, true, false);     // lost in round 2: 45 points
            Played(state, 2, "MELBOURNE_OPEN", 50, 42, true, true, true);  // won: 250 points
            CalendarFlow flow = BuildCalendarFlow();
            // The page is shown for season 2, week 1, where Melbourne was played in both seasons.
            PersistentData.Instance.CalendarDetailsSeason = 2;
            PersistentData.Instance.CalendarDetailsWeek = 1;

            Router.DispatchTo(new _Router.Request("/home/calendar/details"), true);
            EngineHost.RunFrames(2);

            CalendarDetailsPageAppFlowView page = flow.GetComponentInChildren<CalendarDetailsPageAppFlowView>(true);
            // The shown page is owned by the flow, and opening it records an analytics event
            // naming CalendarDetailsPage.
            Assert.Same(flow, page.owner);
            Assert.Contains(Analytics.AnalyticsService.events, e => e.parameters.Values.Contains("CalendarDetailsPage"));
            CalendarRankingPointsDetails points = page.GetComponentInChildren<CalendarRankingPointsDetails>();
            Assert.False(page.GetComponentInChildren<CalendarNotAvailableDetails>(true).gameObject.activeSelf);
            string[] texts = { "m_PreviousBracketPosition", "m_PreviousPointsWon", "m_CurrentBracketPosition", "m_CurrentPointsWon", "m_PointsWonVariationBetweenYears",
                "m_RankVariation", "m_RankVariationDelta", "m_TotalPointsVariation", "m_TotalPointsDeltaVariation" };
            // The points before: at the last week of the previous season (3), 45.
            Assert.Equal(new[] { "Semi-final", "45 pts", "Winner", "250 pts", "+205 pts", "50 > 42", "(+8)", "45 > 250", "(+205)" }, texts.Select(f => Text(points, f)));
            // The rank moved from 50 to 42, and the arrow is turned 90° about z.
            Assert.True(Get<Image>(points, "m_RankVariationArrow").rectTransform.localRotation == Quaternion.Euler(0f, 0f, 90f));
            Assert.Single(Get<GameObject>(points, "m_CurrentStarsCounter").GetComponentsInChildren<RectTransform>(), t => t.name == "Star");

            // At week 3 the page shows the not-available panel instead, with the header "Coming
            // soon" and the two MTF finals texts. Only the first of the three images is active.
            PersistentData.Instance.CalendarDetailsWeek = 3;
            Router.DispatchTo(new _Router.Request("/home/calendar/details"), true);
            EngineHost.RunFrames(2);
            CalendarNotAvailableDetails notAvailable = page.GetComponentInChildren<CalendarNotAvailableDetails>();
            Assert.Equal(new[] { "Coming soon", "The 8 best players of the season", "The 8 best players under 21" },
                new[] { "m_HeaderText", "m_NotAvailableMTFFinalsText", "m_NotAvailableMTFFinalsNextGenText" }.Select(f => Text(notAvailable, f)));
            Assert.Equal(new[] { true, false, false }, notAvailable.GetComponentsInChildren<Image>(true).Where(i => i.name != "Logo").Select(i => i.gameObject.activeSelf));
        }

        [Fact]
        public void CalendarScoresCountTheYearBeforeTheWeekAndTheCategoryPointsOfTheRoundReached()
        {
            GameState state = NewGame();
            Played(state, 1, "MADRID_MASTERS", 0, 0, true, false);                  // week 2: round 2, 90
            Played(state, 1, "MTF_FINALS", 0, 0, true, true, true, true, true);     // week 3: 3 group matches and the final won, 1500
            Played(state, 2, "MELBOURNE_OPEN", 0, 0, false);                        // week 1: round 1, 10

            // The expected sums: season 2 week 1 with true is 90 + 1500 + 10 = 1600, with false 90
            // + 1500 = 1590, and at week 2 with true 1500 + 10 = 1510.
            Assert.Equal(new[] { 1600, 1590, 1510 }, new[] { PlayerHelpers.GetScoreAt(2, 1, true), PlayerHelpers.GetScoreAt(2, 1, false), PlayerHelpers.GetScoreAt(2, 2, true) });
            Assert.Equal(new[] { 2, 0 }, new[] { PlayerHelpers.GetPrevWeekJumpHole(1, 3), PlayerHelpers.GetPrevWeekJumpHole(1, 1) });
            Assert.Equal(4, new CalendarNotAvailableDetails().GetSeasonAvailable(3, 1));
        }

        // ---- simulation tool ----

        [Fact]
        public void SimulationRoundRowShowsTheRoundItsPlayersAndTheirSpread()
        {
            GameState state = NewGame();
            // The round row gets its name text, a three-item player list and a min/average/max
            // display.
            RoundToolTournamentSimulation row = TestEngine.Build<RoundToolTournamentSimulation>(r =>
            {
                Wire<Text>(r, "m_RoundName");
                UILimitedListNoData list = Add<UILimitedListNoData>(r, "Players");
                OpponentToolTournamentSimulationView player = Add<OpponentToolTournamentSimulationView>(list, "Player");
                Wire<Text>(player, "m_Name", "m_Rank", "m_NumberTime", "m_TennisLevel");
                StateDisplayToolTournamentSimulation ranks = Add<StateDisplayToolTournamentSimulation>(r, "Ranks");
                Wire<Text>(ranks, "m_Min", "m_Average", "m_Max");
                Set(list, "m_ItemTemplate", player.transform, "m_ItemCapacity", 3);
                Set(r, "m_ListPlayers", list, "m_Rank", ranks);
            });
            RoundDataTournamentSimulator round = new RoundDataTournamentSimulator() { numberRound = 1 };
            // npcs[1] is npc_2 (rank 2), met 3 times. npcs[7] is npc_8 (rank 8), met once.
            round.thisRoundPlayerEndedNumberTime["npc_2"] = new SavedInfosOpponent() { player = state.playerProfileDB.npcs[1], numberTime = 3, tennisLevel = 61.5f };
            round.thisRoundPlayerEndedNumberTime["npc_8"] = new SavedInfosOpponent() { player = state.playerProfileDB.npcs[7], numberTime = 1, tennisLevel = 40f };

            // Round 1 with 3 as the second argument is named "Semi-final". Round 3 with the same
            // argument reads "WINNER".
            row.SetValues(round, 3);

            Assert.Equal("Semi-final", Text(row, "m_RoundName"));
            OpponentToolTournamentSimulationView[] players = row.GetComponentsInChildren<OpponentToolTournamentSimulationView>();
            Assert.Equal(new[] { "Npc2 #2 x3", "Npc8 #8 x1" }, players.Select(p => Text(p, "m_Name") + " " + Text(p, "m_Rank") + " " + Text(p, "m_NumberTime")));
            StateDisplayToolTournamentSimulation ranks = row.GetComponentInChildren<StateDisplayToolTournamentSimulation>();
            // The expected average equals the ranks weighted by times met, (2·3 + 8·1) / 4 = 3.5,
            // not the plain mean of 2 and 8.
            Assert.Equal(new[] { "2", "3.5", "8" }, new[] { "m_Min", "m_Average", "m_Max" }.Select(f => Text(ranks, f).Replace(',', '.')));
            row.SetValues(new RoundDataTournamentSimulator() { numberRound = 3 }, 3);
            Assert.Equal("WINNER", Text(row, "m_RoundName"));
            // A round with no players leaves no player rows in the list.
            Assert.Empty(row.GetComponentsInChildren<OpponentToolTournamentSimulationView>());
        }
    }
}
