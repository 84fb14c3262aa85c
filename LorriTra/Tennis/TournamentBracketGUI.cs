/*
 * Lays out a tennis tournament bracket inside a ScrollRect and then plays the end-of-view flow
 * over it. Columns run left to right: one per group stage, one per knockout round, then a trophy
 * column, each with a header above it. Setting tournament or playerProfileId hands the component
 * to Scheduler.Schedule. PerformUpdate resets the flow and starts a coroutine that builds the
 * columns and places pooled match items, loading extra template scenes additively when the pool is
 * short. When the build is done, a per-frame state machine in Update scrolls to the player's
 * match, plays a victory or defeat sequence, waits for a message shown elsewhere, and finally
 * gives scrolling back to the user. The focus helpers convert laid-out column and match positions
 * into normalized scroll positions, so they only work after a build.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LorriTra.DataModel;
using System.Collections;
using System.Collections.Generic;
using LorriTra;
using UnityEngine.SceneManagement;

namespace LorriTra.Tennis
{
	/// <summary>
	/// Draws the bracket and drives the bracket view's state flow; _Scheduler.IUpdatable lets
	/// Scheduler.Schedule take this component.
	/// </summary>
	public class TournamentBracketGUI : UIBehaviour, _Scheduler.IUpdatable
	{
		/// <summary>
		/// Header template; Initialize takes its parent as the header content rect and hides it, so
		/// only copies appear, one per column.
		/// </summary>
		[SerializeField]
		private RectTransform m_HeaderTemplate;

		/// <summary>
		/// Column template; its parent becomes the body content rect, and its width plus
		/// m_ColumnSpacing is the horizontal step between columns.
		/// </summary>
		[SerializeField]
		private RectTransform m_ColumnTemplate;

		/// <summary>
		/// Trophy block; ShowTrophy moves it into the last body column and ClearColumns detaches it
		/// again.
		/// </summary>
		[SerializeField]
		private RectTransform m_Trophy;

		/// <summary>
		/// Its height sets the vertical spacing unit for match rows, and it is copied as a fallback
		/// when the pooled scene items run out.
		/// </summary>
		[SerializeField]
		private RectTransform m_ItemTemplate;

		/// <summary>
		/// One copy per group column shows that group's standings above its matches.
		/// </summary>
		[SerializeField]
		private RectTransform m_GroupStageTemplate;

		/// <summary>
		/// Gap added to the template width per column; with width 200 and spacing 1, column i sits
		/// at x = 201 * i.
		/// </summary>
		[SerializeField]
		private float m_ColumnSpacing = 1f;

		/// <summary>
		/// Extra vertical room kept for the energy/play button: added above the first match of each
		/// column (once or three times) and once to the content height.
		/// </summary>
		private float m_FlatEnergyPadding = 40f;

		/// <summary>
		/// Copied once per group day and placed between that day's matches in a group column.
		/// </summary>
		[SerializeField]
		private RectTransform m_GroupStageDaySeparatorTemplate;

		/// <summary>
		/// Offset last added to the trophy image, kept so ClearColumns can subtract exactly that
		/// amount again.
		/// </summary>
		private float m_trophyPreviousVerticalOffset;

		/// <summary>
		/// Body columns in display order (groups, rounds, trophy), reused by index across builds.
		/// </summary>
		private List<RectTransform> m_ColumnBodyItems = new List<RectTransform>();

		/// <summary>
		/// Header items, in the same order and count as m_ColumnBodyItems.
		/// </summary>
		private List<RectTransform> m_ColumnHeaderItems = new List<RectTransform>();

		/// <summary>
		/// Match item pool collected from the template scenes; BuildMatchItems hands items out in
		/// order, starting at index 1.
		/// </summary>
		private List<RectTransform> m_ItemTemplates = new List<RectTransform>();

		/// <summary>
		/// Group standings blocks, reused by column index; surplus entries are hidden when a
		/// tournament has fewer groups.
		/// </summary>
		private List<RectTransform> m_GroupStageTemplates = new List<RectTransform>();

		/// <summary>
		/// Day separators, reused by position columnIndex * days + day; surplus entries are hidden.
		/// </summary>
		private List<RectTransform> m_DaySeparatorTemplates = new List<RectTransform>();

		/// <summary>
		/// Marks anchors, positions and sizes set by this component as driven, so Unity's layout
		/// and the inspector treat them as controlled here.
		/// </summary>
		private DrivenRectTransformTracker m_Tracker = default(DrivenRectTransformTracker);

		/// <summary>
		/// Spacing between match rows in group columns; knockout columns use m_BracketItemSpacing
		/// instead.
		/// </summary>
		[SerializeField]
		private float m_GroupStageItemSpacing = 1f;

		[SerializeField]
		private float m_BracketItemSpacing = 1f;

		/// <summary>
		/// Left and right insets for match items and the trophy, plus the top offset of the first
		/// row and the bottom margin of the content.
		/// </summary>
		[SerializeField]
		private RectOffset m_ItemPadding;

		/// <summary>
		/// Insets around each group standings block; top and bottom also push the first match down
		/// in every column when groups exist.
		/// </summary>
		[SerializeField]
		private RectOffset m_GroupPadding;

		/// <summary>
		/// Space above and below each day separator, and its left and right insets.
		/// </summary>
		[SerializeField]
		private RectOffset m_DaySeparatorPadding;

		[SerializeField]
		private ScrollRect m_BracketScrollRect;

		[SerializeField]
		private RectTransform m_Content;

		/// <summary>
		/// Its height is used to center a match vertically in GetBracketVerticalPosition.
		/// </summary>
		[SerializeField]
		private RectTransform m_ViewPort;

		/// <summary>
		/// Gets the "Show" trigger while a build runs and "Dismiss" when BuildMatchItems ends.
		/// </summary>
		[SerializeField]
		private Animator m_WaitCircleAnimator;

		/// <summary>
		/// Receives the victory show/hide triggers and the IsTournamentOver bool.
		/// </summary>
		[SerializeField]
		private Animator m_TournamentFlowViewAnimator;

		/// <summary>
		/// Play/energy button, moved on top of the last match item that holds the player once the
		/// build ends.
		/// </summary>
		[SerializeField]
		private RectTransform m_PlayerEnergyButtonPlay;

		[SerializeField]
		private Image m_TrophyImage;

		[SerializeField]
		private Image m_WinnerFlag;

		[SerializeField]
		private Text m_WinnerName;

		[SerializeField]
		private Text m_VictoryText;

		[SerializeField]
		private GameObject m_ToolSimulateTournamentItems;

		[SerializeField]
		private Text m_TextNumeroTournamentTool;

		/// <summary>
		/// Trophies indexed by star count; only the entry at definition.starCount is shown on a
		/// victory.
		/// </summary>
		[SerializeField]
		private List<GameObject> m_VictoryTrophies;

		[SerializeField]
		private GameObject m_VictoryTrophyEvent;

		/// <summary>
		/// Scroll duration in seconds, indexed by how many rounds were still to play after the
		/// player lost; when an index has no entry, 0.5 s is used.
		/// </summary>
		[SerializeField]
		private List<float> m_DefeatAnimationDurationPerRound;

		/// <summary>
		/// Seconds the defeat view holds still before it starts scrolling.
		/// </summary>
		[SerializeField]
		private float m_DefeatAnimationPauseDuration;

		/// <summary>
		/// Eases the defeat scroll from the player's last match to the end position.
		/// </summary>
		[SerializeField]
		private AnimationCurve m_DefeatTransitionAnimationCurve;

		[SerializeField]
		private GameObject m_TournamentHomeButton;

		/// <summary>
		/// Animator trigger names sent to the play/energy button, the header items and the flow
		/// animator.
		/// </summary>
		[SerializeField]
		private string m_TriggerNoPlayButton = "NoPlayButton";

		[SerializeField]
		private string m_TriggerPlayButton = "PlayButton";

		[SerializeField]
		private string m_TriggerNoEnergy = "NoEnergy";

		[SerializeField]
		private string m_TriggerEnergyTop = "EnergyTop";

		[SerializeField]
		private string m_TriggerEnergyBot = "EnergyBot";

		[SerializeField]
		private string m_TriggerHeaderTrophy = "Trophie";

		[SerializeField]
		private string m_TriggerHeaderRound = "Round";

		[SerializeField]
		private string m_DisplayVictoryAnimation = "DisplayVictoryAnimation";

		[SerializeField]
		private string m_HideVictoryAnimation = "HideVictoryAnimation";

		[SerializeField]
		private string m_AnimatorBoolProperty_IsTournamentOver = "IsTournamentOver";

		/// <summary>
		/// Raised after each build with the player's next match item, or null when there is none.
		/// </summary>
		[SerializeField]
		private OnCurrentMatchInstanceLayedOutEvent m_OnCurrentMatchInstanceLayedOut = new OnCurrentMatchInstanceLayedOutEvent();

		/// <summary>
		/// Normalized scroll target (1, 0.5): fully right and vertically centered, where the trophy
		/// column sits.
		/// </summary>
		private Vector2 m_EndAnimationPosition = new Vector2(1f, 0.5f);

		/// <summary>
		/// Current step of the Update state machine; PerformUpdate resets it to
		/// WaitBuildInProgress.
		/// </summary>
		private TournamentBracketState m_CurrentTournamentBracketState;

		/// <summary>
		/// Placed match items as [column][match], in the same column order as m_ColumnBodyItems; it
		/// starts empty so GetMatchItem returns null before the first build.
		/// </summary>
		private RectTransform[][] m_MatchItems = new RectTransform[0][];

		private RectTransform[][] m_DaySeparatorItems = new RectTransform[0][];

		/// <summary>
		/// Set by RequestDismissVictoryAnimation and read in the VictoryAnimationPlaying state.
		/// </summary>
		private bool m_RequestDismissVictoryAnimation;

		/// <summary>
		/// Set by DismissVictoryAnimationEnded once the hide animation has finished; read in
		/// VictoryAnimationDismiss.
		/// </summary>
		private bool m_DismissVictoryAnimationEnded;

		private bool m_PlayerWon;

		private bool m_TournamentOver;

		/// <summary>
		/// True when the flow must play the defeat scroll after the message step.
		/// </summary>
		private bool m_DefeatAnimation;

		/// <summary>
		/// Scroll phase length taken from m_DefeatAnimationDurationPerRound; the pause comes on top
		/// of it.
		/// </summary>
		private float m_CurrentDefeatAnimationTotalTime;

		/// <summary>
		/// Unscaled seconds since PlayDefeatAnimation, counting the pause.
		/// </summary>
		private float m_CurrentDefeatAnimationTimer;

		/// <summary>
		/// Normalized scroll position of the player's last match, where the defeat scroll starts.
		/// </summary>
		private Vector2 m_StartDefeatAnimationPosition;

		private Tournament m_ActiveTournament;

		/// <summary>
		/// Definition id whose end animation has already played, so reopening the same finished
		/// tournament skips it; cleared when a tournament has a single turn.
		/// </summary>
		private string m_LastActiveTournamentAnimationPlayed;

		/// <summary>
		/// True after BuildMatchItems completes; while set, updateCoroutine skips the build.
		/// </summary>
		private bool m_Built;

		/// <summary>
		/// Parent of the column template; holds all body columns and is resized to fit them.
		/// </summary>
		private RectTransform m_BodyContentRect;

		/// <summary>
		/// Parent of the header template; holds all header items.
		/// </summary>
		private RectTransform m_HeaderContentRect;

		/// <summary>
		/// This component's own rect, used as the visible width when columns are centered.
		/// </summary>
		private RectTransform m_RectTransform;

		private PlayerProfileId m_PlayerProfileId;

		/// <summary>
		/// Gives m_ItemPadding an empty RectOffset when none is set, so the layout code always has
		/// insets to read.
		/// </summary>
		protected TournamentBracketGUI()
		{
			if (this.m_ItemPadding == null)
			{
				this.m_ItemPadding = new RectOffset();
			}
		}

		/// <summary>
		/// Listeners get the player's next match item after each build (null if the tournament is
		/// over or has no such match).
		/// </summary>
		public OnCurrentMatchInstanceLayedOutEvent onCurrentMatchInstanceLayedOut
		{
			get
			{
				return this.m_OnCurrentMatchInstanceLayedOut;
			}
		}

		/// <summary>
		/// Lets the victory animation close: Update hides it on the next frame while in
		/// VictoryAnimationPlaying.
		/// </summary>
		public void RequestDismissVictoryAnimation()
		{
			this.m_RequestDismissVictoryAnimation = true;
		}

		/// <summary>
		/// Lets the flow move from VictoryAnimationDismiss to the message step.
		/// </summary>
		public void DismissVictoryAnimationEnded()
		{
			this.m_DismissVictoryAnimationEnded = true;
		}

		/// <summary>
		/// Detaches the trophy and marks the bracket unbuilt, so the next PerformUpdate lays it out
		/// again; columns and items stay in their pools for reuse.
		/// </summary>
		public void Clear()
		{
			this.ClearColumns();
			this.m_Built = false;
		}

		/// <summary>
		/// Needs the templates and the content rects; the content rects come from the template
		/// parents in Initialize.
		/// </summary>
		public override bool IsActive()
		{
			return base.IsActive() && this.m_ColumnTemplate && this.m_ItemTemplate && this.m_BodyContentRect && this.m_HeaderTemplate && this.m_HeaderContentRect && this.m_Trophy;
		}

		/// <summary>
		/// Simulation-tool navigation: return to the home route, then let the simulator open the
		/// previous or next simulated bracket.
		/// </summary>
		public void GoToTournamentBracketButton(bool previous)
		{
			Router.DispatchTo(new _Router.Request("/home"), true);
			TournamentSimulationToolSimulator.Instance.GoToTournamentBracket(previous);
		}

		public void GoToStatsButton()
		{
			Router.DispatchTo(new _Router.Request("/home/tournamentsimulationtoolresults"), true);
		}

		public void GoToParametersButton()
		{
			Router.DispatchTo(new _Router.Request("/home/tournamentsimulationtool"), true);
		}

		/// <summary>
		/// Runs the simulator's resimulation as a coroutine on this component, so it stops if this
		/// object is disabled.
		/// </summary>
		public void RestartSimulationButton()
		{
			base.StartCoroutine(TournamentSimulationToolSimulator.Instance.ResimulateTournament());
		}

		/// <summary>
		/// Resets the flow before the coroutine starts, so Update stays idle while the build runs.
		/// Scrolling stays disabled until the FinishTournamentBracketDisplay or BracketError state
		/// turns it back on.
		/// </summary>
		public void PerformUpdate()
		{
			this.SetTournamentIsOver(false);
			this.m_PlayerWon = false;
			this.m_TournamentOver = false;
			this.m_DefeatAnimation = false;
			this.m_CurrentTournamentBracketState = TournamentBracketState.WaitBuildInProgress;
			this.m_BracketScrollRect.horizontal = false;
			this.m_BracketScrollRect.vertical = false;
			GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE, true);
			base.StartCoroutine(this.updateCoroutine());
		}

		/// <summary>
		/// One state step per frame; each state either waits on a flag or sets the next state, so
		/// the full flow takes several frames.
		/// </summary>
		private void Update()
		{
			switch (this.m_CurrentTournamentBracketState)
			{
			case TournamentBracketState.WaitBuildInProgress:
				break;
			// Checks the data, then picks the path: victory animation, defeat scroll, plain focus
			// on the player's match, or the simulation-tool view.
			case TournamentBracketState.BuildFinished:
				if (!this.m_ActiveTournament || this.m_ActiveTournament.turns == null || this.m_ActiveTournament.turns.Count < 1 || !this.m_BracketScrollRect || !this.m_ActiveTournament.definition)
				{
					this.m_CurrentTournamentBracketState = TournamentBracketState.BracketError;
					break;
				}
				this.m_TournamentOver = this.m_ActiveTournament.isOver;
				if (this.m_TournamentHomeButton != null)
				{
					this.m_TournamentHomeButton.SetActive(!this.m_TournamentOver);
				}
				// A single-turn tournament counts as a fresh start, so forgetting the last played
				// id lets its end animation play again later.
				if (this.m_ActiveTournament != null && this.m_ActiveTournament.turns != null && this.m_ActiveTournament.turns.Count == 1)
				{
					this.m_LastActiveTournamentAnimationPlayed = string.Empty;
				}
				// The end animation for this definition has already run, so BracketError just
				// focuses and hands over control without replaying it.
				if (this.m_ActiveTournament.definition.tournamentDefinitionId == this.m_LastActiveTournamentAnimationPlayed)
				{
					this.m_CurrentTournamentBracketState = TournamentBracketState.BracketError;
					break;
				}
				if (!TournamentSimulationToolSimulator.Instance.ToolInUse)
				{
					if (this.m_TournamentOver)
					{
						// The final is the first match of the last turn; its winner decides
						// victory or defeat.
						TournamentMatch tournamentMatch = this.m_ActiveTournament.turns[this.m_ActiveTournament.turns.Count - 1].matches[0];
						if (tournamentMatch == null)
						{
							this.m_CurrentTournamentBracketState = TournamentBracketState.BracketError;
							return;
						}
						// The player won when the winning participant's profile is of type Player.
						this.m_PlayerWon = (tournamentMatch.participants[tournamentMatch.matchLog.winningPlayerIndex].profileId.type == ProfileType.Player);
						if (this.m_PlayerWon)
						{
							this.m_RequestDismissVictoryAnimation = false;
							this.TeleportToPlayerMatch();
							this.m_TournamentFlowViewAnimator.SetTrigger(this.m_DisplayVictoryAnimation);
							Tournament.TournamentType tournamentType = Tournaments.GetTournamentType(this.m_ActiveTournament.definition.categoryId);
							// The two MTF final types use their own victory text; both texts
							// insert the managed player's last name in upper case.
							if (tournamentType == Tournament.TournamentType.MTFFinalFrench || tournamentType == Tournament.TournamentType.MTFFinalGold)
							{
								this.m_VictoryText.text = I18N.Format("ID_TROPHY_VICTORY_MTFFINALS_BRACKET_ANIMATION", new object[]
								{
									PlayerHelpers.GetManagedPlayerProfile()._source.personal.lastName.ToUpper()
								});
							}
							else
							{
								this.m_VictoryText.text = I18N.Format("ID_TROPHY_VICTORY_TOURNAMENT_BRACKET_ANIMATION", new object[]
								{
									PlayerHelpers.GetManagedPlayerProfile()._source.personal.lastName.ToUpper()
								});
							}
							// Shows only the trophy whose index equals the star count, and none
							// for event tournaments, which show m_VictoryTrophyEvent instead; with
							// starCount 2 only entry 2 is active.
							for (int i = 0; i < this.m_VictoryTrophies.Count; i++)
							{
								bool active = i == this.m_ActiveTournament.definition.starCount && !InGameEventsManager.Instance.IsThisTournamentFromEvent(tournamentType);
								this.m_VictoryTrophies[i].SetActive(active);
							}
							this.m_VictoryTrophyEvent.SetActive(InGameEventsManager.Instance.IsThisTournamentFromEvent(tournamentType));
							// The sound id is made from the star count, e.g. ..._STAR_3 for three
							// stars.
							string id = "ID_TOURNAMENT_VICTORY_ANIMATION_STAR_" + this.m_ActiveTournament.definition.starCount;
							Audio.Play(id);
							this.m_CurrentTournamentBracketState = TournamentBracketState.VictoryAnimationPlaying;
						}
						else
						{
							// Defeat: snap the view to the player's last match now; the scroll
							// itself starts after the message step, through PlayDefeatAnimation.
							this.m_DefeatAnimation = true;
							int lastTurnOf = this.m_ActiveTournament.GetLastTurnOf(this.m_PlayerProfileId, false);
							int playerMatchIndex = this.GetPlayerMatchIndex();
							this.InitializeDefeatPosition(lastTurnOf, playerMatchIndex);
							this.m_CurrentTournamentBracketState = TournamentBracketState.MustDisplayTwisterMessage;
						}
					}
					else
					{
						// Tournament still running: show the player's current match, then go to
						// the message step.
						this.TeleportToPlayerMatch();
						this.m_CurrentTournamentBracketState = TournamentBracketState.MustDisplayTwisterMessage;
					}
				}
				else
				{
					// With the simulation tool on, animations and messages are skipped and the
					// view jumps straight to the end position.
					this.m_TournamentOver = false;
					if (TournamentSimulationToolSimulator.Instance.ToolInUse && this.m_TextNumeroTournamentTool != null)
					{
						this.m_TextNumeroTournamentTool.text = TournamentSimulationToolSimulator.Instance.GetNumeroCurrentTournamentString();
					}
					this.m_CurrentTournamentBracketState = TournamentBracketState.FinishTournamentBracketDisplay;
					this.m_BracketScrollRect.normalizedPosition = this.m_EndAnimationPosition;
				}
				// Shows or hides the tool controls, changing them only when their state differs
				// from ToolInUse.
				if (this.m_ToolSimulateTournamentItems != null && this.m_ToolSimulateTournamentItems.activeSelf != TournamentSimulationToolSimulator.Instance.ToolInUse)
				{
					this.m_ToolSimulateTournamentItems.SetActive(TournamentSimulationToolSimulator.Instance.ToolInUse);
				}
				break;
			// Unscaled time keeps the scroll moving when Time.timeScale is zero. With a 0.5 s
			// pause and a 2 s duration, the view holds until 0.5 s, scrolls until 2.5 s, then
			// ends.
			case TournamentBracketState.DefeatAnimationPlaying:
				this.m_CurrentDefeatAnimationTimer += Time.unscaledDeltaTime;
				if (this.m_CurrentDefeatAnimationTimer < this.m_DefeatAnimationPauseDuration)
				{
					return;
				}
				if (this.m_CurrentDefeatAnimationTimer >= this.m_CurrentDefeatAnimationTotalTime + this.m_DefeatAnimationPauseDuration)
				{
					// Records the definition id so this animation is not replayed for the same
					// tournament.
					this.m_LastActiveTournamentAnimationPlayed = this.m_ActiveTournament.definition.tournamentDefinitionId;
					this.m_CurrentTournamentBracketState = TournamentBracketState.FinishTournamentBracketDisplay;
					this.m_BracketScrollRect.normalizedPosition = this.m_EndAnimationPosition;
				}
				else
				{
					// Progress through the scroll phase is measured from the end of the pause to
					// pause plus duration, mapped to 0..1, then shaped by the curve.
					float t = global::Util.Lerp(this.m_CurrentDefeatAnimationTimer, this.m_DefeatAnimationPauseDuration, this.m_CurrentDefeatAnimationTotalTime + this.m_DefeatAnimationPauseDuration, 0f, 1f);
					float curvedT = this.m_DefeatTransitionAnimationCurve.Evaluate(t);
					this.m_BracketScrollRect.normalizedPosition = Vector2.Lerp(this.m_StartDefeatAnimationPosition, this.m_EndAnimationPosition, curvedT);
				}
				break;
			case TournamentBracketState.VictoryAnimationPlaying:
				// Waits until RequestDismissVictoryAnimation is called, then sends the hide
				// trigger and waits for DismissVictoryAnimationEnded.
				if (this.m_RequestDismissVictoryAnimation)
				{
					this.m_LastActiveTournamentAnimationPlayed = this.m_ActiveTournament.definition.tournamentDefinitionId;
					this.m_DismissVictoryAnimationEnded = false;
					this.m_TournamentFlowViewAnimator.SetTrigger(this.m_HideVictoryAnimation);
					this.m_CurrentTournamentBracketState = TournamentBracketState.VictoryAnimationDismiss;
				}
				break;
			case TournamentBracketState.VictoryAnimationDismiss:
				if (this.m_DismissVictoryAnimationEnded)
				{
					this.m_CurrentTournamentBracketState = TournamentBracketState.MustDisplayTwisterMessage;
				}
				break;
			// Runs for every path except the tool and error paths. It plays the trophy sounds on a
			// victory, then raises the PersistentData flag asking for the message.
			case TournamentBracketState.MustDisplayTwisterMessage:
				if (this.m_PlayerWon)
				{
					Audio.Play("ID_TOURNAMENT_VICTORY_TROPHY_PHOTO_FLASH");
					Audio.Play("ID_TOURNAMENT_VICTORY_TROPHY_STAR_" + this.m_ActiveTournament.definition.starCount);
				}
				PersistentData.Instance.TournamentBracketMustDisplayTwisterMessage = true;
				this.m_CurrentTournamentBracketState = TournamentBracketState.TwisterMessageDisplaying;
				break;
			// Waits until PersistentData reports no message is displaying; only then does a defeat
			// start its scroll.
			case TournamentBracketState.TwisterMessageDisplaying:
				if (!PersistentData.Instance.TwisterMessageIsDisplaying)
				{
					if (this.m_DefeatAnimation)
					{
						this.PlayDefeatAnimation(this.m_ActiveTournament.GetLastTurnOf(this.m_PlayerProfileId, false), this.GetPlayerMatchIndex());
					}
					else
					{
						this.m_CurrentTournamentBracketState = TournamentBracketState.FinishTournamentBracketDisplay;
					}
				}
				break;
			// Final step: set the animator's over flag, give scrolling back, and start the match
			// right away if PersistentData asks for it.
			case TournamentBracketState.FinishTournamentBracketDisplay:
				this.SetTournamentIsOver(this.m_TournamentOver);
				this.m_BracketScrollRect.horizontal = true;
				this.m_BracketScrollRect.vertical = true;
				if (PersistentData.Instance.AutoLaunchMatch)
				{
					Router.DispatchTo(new _Router.Request("$#startmatch"), true);
				}
				this.m_CurrentTournamentBracketState = TournamentBracketState.UserInputControl;
				break;
			// Fallback used on bad data or when the animation was already played: focus on the
			// player's match with no animation and hand over control.
			case TournamentBracketState.BracketError:
				this.TeleportToPlayerMatch();
				this.SetTournamentIsOver(this.m_TournamentOver);
				this.m_BracketScrollRect.horizontal = true;
				this.m_BracketScrollRect.vertical = true;
				this.m_CurrentTournamentBracketState = TournamentBracketState.UserInputControl;
				break;
			case TournamentBracketState.NextRoundAnimationPlaying:
				break;
			}
		}

		/// <summary>
		/// Drives one PerformUpdate. When the component is inactive it only waits a frame before
		/// going on. The build runs only when m_Built is false, so a new tournament is laid out
		/// again only after Clear.
		/// </summary>
		private IEnumerator updateCoroutine()
		{
			if (!this.IsActive())
			{
				yield return null;
			}
			this.m_WaitCircleAnimator.ResetTrigger("Show");
			this.m_WaitCircleAnimator.ResetTrigger("Dismiss");
			if (!this.m_Built)
			{
				this.m_WaitCircleAnimator.SetTrigger("Show");
				yield return base.StartCoroutine(this.Build());
			}
			this.m_CurrentTournamentBracketState = TournamentBracketState.BuildFinished;
			yield break;
		}

		/// <summary>
		/// Assigning a tournament schedules this component; the bracket is rebuilt only if it was
		/// cleared.
		/// </summary>
		public Tournament tournament
		{
			get
			{
				return this.m_ActiveTournament;
			}
			set
			{
				this.m_ActiveTournament = value;
				Scheduler.Schedule(this);
			}
		}

		public PlayerProfileId playerProfileId
		{
			get
			{
				return this.m_PlayerProfileId;
			}
			set
			{
				this.m_PlayerProfileId = value;
				Scheduler.Schedule(this);
			}
		}

		/// <summary>
		/// Turn indices map straight to columns, because BuildMatchItems reads turns[columnIndex]
		/// for column columnIndex, with group turns first. If the player is in no match of that
		/// turn, the index stays -1 and GetMatchItem clamps it to the first item.
		/// </summary>
		public Transform GetNextMatchInstance()
		{
			if (!this.m_ActiveTournament || this.m_ActiveTournament.turns == null || this.m_ActiveTournament.turns.Count < 1 || !this.m_ActiveTournament.definition)
			{
				return null;
			}
			if (this.m_ActiveTournament.isOver)
			{
				return null;
			}
			int currentPlayerTurnIndex = this.m_ActiveTournament.GetCurrentPlayerTurnIndex();
			List<TournamentMatch> matches = this.m_ActiveTournament.turns[currentPlayerTurnIndex].matches;
			if (matches == null)
			{
				return null;
			}
			int playerMatchIndex = -1;
			if (this.m_PlayerProfileId == null)
			{
				return null;
			}
			for (int i = 0; i < matches.Count; i++)
			{
				for (int j = 0; j < matches[i].participants.Count; j++)
				{
					if (matches[i].participants[j].profileId == this.m_PlayerProfileId)
					{
						playerMatchIndex = i;
						break;
					}
				}
				if (playerMatchIndex != -1)
				{
					break;
				}
			}
			return this.GetMatchItem(currentPlayerTurnIndex, playerMatchIndex);
		}

		/// <summary>
		/// roundIndex is 1-based here: it is the column number for the horizontal scroll, and
		/// turns[roundIndex - 1] must exist before the vertical focus runs.
		/// </summary>
		public void TeleportToMatch(int roundIndex, int matchIndex)
		{
			this.FocusOnRound(roundIndex, this.m_ActiveTournament.definition.turnCount);
			if (roundIndex > 0 && roundIndex <= this.m_ActiveTournament.turns.Count && this.m_ActiveTournament.turns[roundIndex - 1].matches != null)
			{
				this.FocusOnMatch(matchIndex, roundIndex);
			}
		}

		/// <summary>
		/// Returns null for a round with no built column. matchIndex is clamped, so with 4 items -1
		/// gives item 0 and 10 gives item 3.
		/// </summary>
		internal RectTransform GetMatchItem(int roundIndex, int matchIndex)
		{
			if (this.m_MatchItems == null || roundIndex >= this.m_MatchItems.Length || this.m_MatchItems[roundIndex] == null)
			{
				return null;
			}
			matchIndex = Mathf.Clamp(matchIndex, 0, this.m_MatchItems[roundIndex].Length - 1);
			return this.m_MatchItems[roundIndex][matchIndex];
		}

		protected override void Awake()
		{
			base.Awake();
			this.Initialize();
		}

		protected override void Start()
		{
			base.Start();
		}

		/// <summary>
		/// Editor context-menu action that lays out again directly, without the wait circle or the
		/// state flow of PerformUpdate.
		/// </summary>
		[ContextMenu("Rebuild")]
		private void Rebuild()
		{
			this.ClearColumns();
			this.BuildColumns();
			base.StartCoroutine(this.BuildMatchItems());
		}

		/// <summary>
		/// When the tournament is over, the view shows the trophy end. Otherwise it centers the
		/// player's current column (turn index + 1, as FocusOnRound counts from 1) and scrolls
		/// vertically to the player's match in the column of the latest turn.
		/// </summary>
		private void TeleportToPlayerMatch()
		{
			if (!this.m_ActiveTournament || this.m_ActiveTournament == null || this.m_ActiveTournament.turns == null || this.m_ActiveTournament.turns.Count < 1 || !this.m_BracketScrollRect || !this.m_ActiveTournament.definition)
			{
				return;
			}
			if (this.m_ActiveTournament.isOver)
			{
				this.m_BracketScrollRect.normalizedPosition = this.m_EndAnimationPosition;
				return;
			}
			this.FocusOnRound(this.m_ActiveTournament.GetCurrentPlayerTurnIndex() + 1, this.m_ColumnBodyItems.Count);
			int playerMatchIndex = this.GetPlayerMatchIndex();
			this.FocusOnMatch(playerMatchIndex, this.m_ActiveTournament.turns.Count);
		}

		/// <summary>
		/// GetLastTurnOf is treated as 1-based, with 0 meaning no turn. If the player is in several
		/// matches of that turn, the first one without a winner is returned, or the last one if all
		/// are decided; with entries at 2 (decided) and 5 (open), 5 is returned.
		/// </summary>
		private int GetPlayerMatchIndex()
		{
			if (this.m_PlayerProfileId == null || this.m_ActiveTournament == null)
			{
				return -1;
			}
			int lastTurnOf = this.m_ActiveTournament.GetLastTurnOf(this.m_PlayerProfileId, false);
			if (lastTurnOf == 0 || lastTurnOf > this.m_ActiveTournament.turns.Count)
			{
				return -1;
			}
			List<TournamentMatch> matches = this.m_ActiveTournament.turns[lastTurnOf - 1].matches;
			if (matches == null)
			{
				return -1;
			}
			List<int> playerMatchIndexes = new List<int>();
			for (int i = 0; i < matches.Count; i++)
			{
				for (int j = 0; j < matches[i].participants.Count; j++)
				{
					if (matches[i].participants[j].profileId == this.m_PlayerProfileId)
					{
						playerMatchIndexes.Add(i);
					}
				}
			}
			if (playerMatchIndexes.Count == 0)
			{
				return -1;
			}
			if (playerMatchIndexes.Count == 1)
			{
				return playerMatchIndexes[playerMatchIndexes.Count - 1];
			}
			int result = -1;
			foreach (int matchIndex in playerMatchIndexes)
			{
				if (matches[matchIndex].matchLog == null || !matches[matchIndex].matchLog.hasAWinner)
				{
					return matchIndex;
				}
				result = matchIndex;
			}
			return result;
		}

		/// <summary>
		/// currentRound counts from 1 and must exist as a built column; if it does not, the scroll
		/// is left unchanged.
		/// </summary>
		private void FocusOnRound(int currentRound, int totalRounds)
		{
			if (!this.m_BracketScrollRect || !this.m_ColumnTemplate || currentRound < 1 || currentRound > totalRounds || !this.m_RectTransform || this.m_ColumnBodyItems == null || this.m_ColumnBodyItems.Count < currentRound)
			{
				return;
			}
			this.m_BracketScrollRect.horizontalNormalizedPosition = this.GetBracketHorizontalPosition(currentRound, totalRounds);
		}

		/// <summary>
		/// The last round maps to 1 (fully right). Otherwise the column is centered: with content
		/// width 1400 and own width 400, the scrollable width is 1000; a 200-wide column gives an
		/// offset of 100, so a column at x 600 yields (600 - 100) / 1000 = 0.5.
		/// </summary>
		private float GetBracketHorizontalPosition(int currentRound, int totalRounds)
		{
			float position = 0f;
			if (currentRound == totalRounds)
			{
				position = 1f;
			}
			else
			{
				float scrollableWidth = this.m_Content.rect.width - this.m_RectTransform.rect.width;
				float columnCentringOffset = (this.m_RectTransform.rect.width - this.m_ColumnTemplate.rect.width) * 0.5f;
				position = (this.m_ColumnBodyItems[currentRound - 1].anchoredPosition.x - columnCentringOffset) / scrollableWidth;
				position = Mathf.Clamp(position, 0f, 1f);
			}
			return position;
		}

		/// <summary>
		/// Leaves the vertical scroll as it is when no match item exists at that spot.
		/// </summary>
		private void FocusOnMatch(int playerMatchIndex, int roundIndex)
		{
			float position = 0f;
			if (this.GetBracketVerticalPosition(playerMatchIndex, roundIndex, out position))
			{
				this.m_BracketScrollRect.verticalNormalizedPosition = position;
			}
		}

		/// <summary>
		/// roundIndex is 1-based; items sit at negative y below the top of their column. With
		/// content height 2000 and viewport 600, the scrollable height is 1400; an item at y -700
		/// gives 1 + (-700 + 300) / 1400, about 0.714, which centers it.
		/// </summary>
		private bool GetBracketVerticalPosition(int playerMatchIndex, int roundIndex, out float position)
		{
			float scrollableHeight = this.m_Content.rect.height - this.m_ViewPort.rect.height;
			RectTransform matchItem = this.GetMatchItem(roundIndex - 1, playerMatchIndex);
			if (matchItem == null)
			{
				position = 0f;
				return false;
			}
			position = 1f + (matchItem.anchoredPosition.y + this.m_ViewPort.rect.height * 0.5f) / scrollableHeight;
			position = Mathf.Clamp(position, 0f, 1f);
			return true;
		}

		/// <summary>
		/// The guard only delays by one frame; columns must be built before match items, since the
		/// items are parented to them.
		/// </summary>
		private IEnumerator Build()
		{
			if (!this.IsActive() || this.m_Built)
			{
				yield return null;
			}
			this.BuildColumns();
			yield return base.StartCoroutine(this.BuildMatchItems());
			yield break;
		}

		/// <summary>
		/// Each additive load adds one more copy of the template scene; its tagged objects are
		/// collected afterwards.
		/// </summary>
		private IEnumerator OpenTemplatesScene()
		{
			AsyncOperation operation = SceneManager.LoadSceneAsync("TournamentBracketItemsTemplates", LoadSceneMode.Additive);
			yield return operation;
			yield break;
		}

		/// <summary>
		/// Places pooled match items into each group and round column and works out their vertical
		/// layout. It then places the play/energy button, sizes the content height, shows the
		/// trophy, raises the layout event and sets m_Built.
		/// </summary>
		private IEnumerator BuildMatchItems()
		{
			if (this.m_ActiveTournament == null)
			{
				yield break;
			}
			// Knockout spacing: each round doubles the step and shifts its first match down. Round
			// 1 gets offset 0.5 and step 2; round 2 gets 1.5 and 4; round 3 gets 3.5 and 8.
			float offsetIndex = 0f;
			int spaceIndex = 1;
			float spaceUnit = this.m_ItemTemplate.sizeDelta.y + this.m_BracketItemSpacing;
			float savedGroupResultHeight = 0f;
			this.m_MatchItems = new RectTransform[this.m_ColumnBodyItems.Count][];
			int indexTemplates = 0;
			Vector3 lastMatchWithPlayerPosition = Vector3.zero;
			float lastMatchWithPlayerSize = 0f;
			string lastMatchWithPlayerEnergyTrigger = string.Empty;
			string lastMatchWithPlayerPlayButtonTrigger = string.Empty;
			int numberOfDaysForGroup = 0;
			int numberOfMatchesPerGroup = 0;
			// Days per group are participants per group minus one; 16 participants in 4 groups
			// give 4 players per group and 3 days.
			if (this.m_ActiveTournament.definition.groupCount > 0)
			{
				numberOfDaysForGroup = this.m_ActiveTournament.definition.totalGroupParticipants / this.m_ActiveTournament.definition.groupCount - 1;
				numberOfMatchesPerGroup = global::Util.SumRange(0, numberOfDaysForGroup);
			}
			int nbNeededTemplateItems = 0;
			int nbItemsPerScene = 16;
			// Round r holds 2^(turnCount - r - 1) matches, so turnCount 4 needs 8 + 4 + 2 + 1 = 15
			// items.
			for (int indexRound = 0; indexRound < this.m_ActiveTournament.definition.turnCount; indexRound++)
			{
				for (int i = 0; i < 1 << Mathf.Max(this.m_ActiveTournament.definition.turnCount - (indexRound + 1), 0); i++)
				{
					nbNeededTemplateItems++;
				}
			}
			int nbPlayersPerGroup = 0;
			// Each group adds 0 + 1 + ... + (players - 1) items; with 4 players that is 6 per
			// group.
			if (this.m_ActiveTournament.definition.groupCount != 0)
			{
				nbPlayersPerGroup = this.m_ActiveTournament.definition.totalGroupParticipants / this.m_ActiveTournament.definition.groupCount;
				for (int j = 0; j < this.m_ActiveTournament.definition.groupCount; j++)
				{
					for (int i = 0; i < nbPlayersPerGroup; i++)
					{
						nbNeededTemplateItems += i;
					}
				}
			}
			// Loads enough 16-item scenes to cover the shortfall: needing 39 with 10 pooled loads
			// ceil(29 / 16) = 2 scenes. The pool is then cleared and filled again from every
			// tagged object, including scenes loaded by earlier builds.
			if (this.m_ItemTemplates.Count < nbNeededTemplateItems)
			{
				int nbScenes = Mathf.CeilToInt((float)(nbNeededTemplateItems - this.m_ItemTemplates.Count) / nbItemsPerScene);
				for (int i = 0; i < nbScenes; i++)
				{
					yield return base.StartCoroutine(this.OpenTemplatesScene());
				}
				this.m_ItemTemplates.Clear();
				GameObject[] items = GameObject.FindGameObjectsWithTag("TournamentBracketItemsTemplates");
				for (int i = 0; i < items.Length; i++)
				{
					foreach (RectTransform templateItem in items[i].GetComponent<LorriTra.UI.UILimitedListNoData>().ItemInstances)
					{
						this.m_ItemTemplates.Add(templateItem.GetComponent<RectTransform>());
					}
				}
			}
			// Hides the source templates and any reused group or separator items this tournament
			// does not need.
			this.m_GroupStageTemplate.gameObject.SetActive(false);
			this.m_GroupStageDaySeparatorTemplate.gameObject.SetActive(false);
			if (this.m_GroupStageTemplates.Count > this.m_ActiveTournament.definition.groupCount)
			{
				for (int l = this.m_ActiveTournament.definition.groupCount; l < this.m_GroupStageTemplates.Count; l++)
				{
					this.m_GroupStageTemplates[l].gameObject.SetActive(false);
				}
			}
			int numberOfSeparatorsNeeded = numberOfDaysForGroup * this.m_ActiveTournament.definition.groupCount;
			if (this.m_DaySeparatorTemplates.Count > numberOfSeparatorsNeeded)
			{
				for (int k = numberOfSeparatorsNeeded; k < this.m_DaySeparatorTemplates.Count; k++)
				{
					this.m_DaySeparatorTemplates[k].gameObject.SetActive(false);
				}
			}
			int columnIndex = 0;
			// Covers group and round columns only; the trophy column gets no match items.
			while (columnIndex < this.m_ActiveTournament.definition.turnCount + this.m_ActiveTournament.definition.groupCount)
			{
				bool tryFindLastMatchWithPlayer = false;
				if (columnIndex >= this.m_ColumnBodyItems.Count)
				{
					break;
				}
				// Knockout columns advance the doubling spacing; group columns keep step 1 and use
				// the group spacing.
				if (columnIndex >= this.m_ActiveTournament.definition.groupCount)
				{
					offsetIndex += spaceIndex * 0.5f;
					spaceIndex *= 2;
					spaceUnit = this.m_ItemTemplate.sizeDelta.y + this.m_BracketItemSpacing;
				}
				else
				{
					spaceUnit = this.m_ItemTemplate.sizeDelta.y + this.m_GroupStageItemSpacing;
				}
				RectTransform column = this.m_ColumnBodyItems[columnIndex];
				int numberOfMatchesInGroup = 0;
				if (columnIndex < this.m_ActiveTournament.definition.groupCount)
				{
					numberOfMatchesInGroup = numberOfMatchesPerGroup;
				}
				else
				{
					// Knockout column c holds 2^(turnCount + groupCount - c - 1) matches; with 4
					// groups and 3 turns, columns 4, 5 and 6 hold 4, 2 and 1.
					numberOfMatchesInGroup = 1 << Mathf.Max(this.m_ActiveTournament.definition.turnCount + this.m_ActiveTournament.definition.groupCount - (columnIndex + 1), 0);
				}
				float stepVertical = spaceIndex * spaceUnit;
				// Small brackets (at most 2 matches and at most 2 turns) leave three times the
				// energy padding above the first match.
				int roundOffset = (numberOfMatchesInGroup > 2 || this.m_ActiveTournament.definition.turnCount > 2) ? 1 : 3;
				float offsetOnYForThisRound = this.m_ItemPadding.top + offsetIndex * spaceUnit + this.m_FlatEnergyPadding * roundOffset;
				// Width of the connector branch to the next round; it is 0 for group columns and
				// the first knockout column. With step 4, unit 110 and item height 100: 4 * 110 *
				// 0.25 - 50 = 60.
				float stepHorizontal = (columnIndex <= this.m_ActiveTournament.definition.groupCount) ? 0f : (spaceIndex * spaceUnit * 0.25f - this.m_ItemTemplate.sizeDelta.y * 0.5f);
				this.m_MatchItems[columnIndex] = new RectTransform[numberOfMatchesInGroup];
				if (columnIndex < this.m_ActiveTournament.definition.groupCount)
				{
					RectTransform groupResultItem;
					// Creates a standings block only while fewer exist than the tournament has
					// groups; otherwise reuses the one at this column's index.
					if (this.m_GroupStageTemplates.Count < this.m_ActiveTournament.definition.groupCount)
					{
						groupResultItem = UnityEngine.Object.Instantiate(this.m_GroupStageTemplate);
						this.m_GroupStageTemplates.Add(groupResultItem);
					}
					else
					{
						groupResultItem = this.m_GroupStageTemplates[columnIndex];
					}
					groupResultItem.GetComponent<LorriTra.UI.UILimitedListNoData>().itemCapacity = nbPlayersPerGroup;
					groupResultItem.gameObject.SetActive(true);
					groupResultItem.name = I18N.GetFormat(this.m_ActiveTournament.groupPhaseResults[columnIndex].groupNameId);
					groupResultItem.SetParent(column);
					groupResultItem.anchorMin = Vector2.up;
					groupResultItem.anchorMax = Vector2.one;
					groupResultItem.anchoredPosition3D = new Vector3(this.m_GroupPadding.left, -this.m_GroupPadding.top, 0f);
					groupResultItem.localScale = Vector3.one;
					groupResultItem.sizeDelta = new Vector2(-this.m_GroupPadding.left - this.m_GroupPadding.right, groupResultItem.sizeDelta.y);
					groupResultItem.GetComponent<ContentSizeFitter>().verticalFit = ContentSizeFitter.FitMode.PreferredSize;
					// Forces a layout pass so the ContentSizeFitter height is known before the
					// match offset below it is computed.
					Canvas.ForceUpdateCanvases();
					offsetOnYForThisRound += groupResultItem.rect.height + this.m_GroupPadding.top + this.m_GroupPadding.bottom;
					savedGroupResultHeight = groupResultItem.rect.height;
					groupResultItem.GetComponent<GroupPhaseResultsView>().m_MustDisplayTitle = false;
					groupResultItem.GetComponent<GroupPhaseResultsView>().DisplayPlayersResults(this.tournament.groupPhaseResults[columnIndex].results, this.tournament.groupPhaseResults[columnIndex].groupNameId);
				}
				else if (this.m_ActiveTournament.definition.groupCount > 0)
				{
					// Knockout columns start below the same standings height, so their first rows
					// line up with the group columns.
					offsetOnYForThisRound += savedGroupResultHeight + this.m_GroupPadding.top + this.m_GroupPadding.bottom;
				}
				// Counts played matches of the player in this column; in a group column the
				// player's position is settled only at the group's last match.
				int lastNonNullMatch = 0;
				for (int indexMatch = 0; indexMatch < numberOfMatchesInGroup; indexMatch++)
				{
					// Moves to the next pool item before use; if the pool is too short, more
					// copies of the item template are made.
					indexTemplates++;
					while (indexTemplates >= this.m_ItemTemplates.Count)
					{
						Debug.LogError("Problem with scene template system, need to instantiate ! " + indexTemplates + " " + this.m_ItemTemplates.Count + " " + columnIndex + "/" + indexMatch);
						RectTransform newTemplate = UnityEngine.Object.Instantiate(this.m_ItemTemplate);
						this.m_ItemTemplates.Add(newTemplate);
					}
					RectTransform matchInstance = this.m_ItemTemplates[indexTemplates];
					if (matchInstance == null)
					{
						Debug.LogError("Problem matchInstance " + indexTemplates);
					}
					// A separator starts each group day: 6 matches over 3 days put one before
					// matches 0, 2 and 4, labelled days 0, 1 and 2.
					if (columnIndex < this.m_ActiveTournament.definition.groupCount && indexMatch % (numberOfMatchesPerGroup / numberOfDaysForGroup) == 0)
					{
						int numberOfDay = indexMatch * numberOfDaysForGroup / numberOfMatchesPerGroup;
						RectTransform separatorItem;
						if (this.m_DaySeparatorTemplates.Count < numberOfSeparatorsNeeded)
						{
							separatorItem = UnityEngine.Object.Instantiate(this.m_GroupStageDaySeparatorTemplate);
							this.m_DaySeparatorTemplates.Add(separatorItem);
						}
						else
						{
							// Reuses the separator at columnIndex * days + day; new ones are
							// appended while the pool is short.
							separatorItem = this.m_DaySeparatorTemplates[columnIndex * numberOfDaysForGroup + numberOfDay];
						}
						offsetOnYForThisRound += this.m_DaySeparatorPadding.top;
						separatorItem.gameObject.SetActive(true);
						separatorItem.name = "Separator " + numberOfDay;
						separatorItem.SetParent(column);
						separatorItem.anchorMin = Vector2.up;
						separatorItem.anchorMax = Vector2.one;
						separatorItem.anchoredPosition3D = new Vector3(this.m_DaySeparatorPadding.left, -offsetOnYForThisRound - stepVertical * indexMatch, 0f);
						separatorItem.localScale = Vector3.one;
						separatorItem.sizeDelta = new Vector2(-this.m_DaySeparatorPadding.left - this.m_DaySeparatorPadding.right, separatorItem.sizeDelta.y);
						// Highlights the separator when it is the current group day and this
						// column is the player's group (playerGroup counts from 1).
						separatorItem.GetComponent<DaySeparatorView>().SetTextAndCurrentDay(numberOfDay, this.m_ActiveTournament.groupDayCount == numberOfDay && columnIndex + 1 == this.m_ActiveTournament.playerGroup);
						offsetOnYForThisRound += this.m_GroupStageDaySeparatorTemplate.rect.height + this.m_DaySeparatorPadding.bottom;
					}
					matchInstance.name = "Match: " + indexMatch + " " + this.tournament.definition.tournamentDefinitionId;
					matchInstance.SetParent(column, false);
					matchInstance.anchorMin = Vector2.up;
					matchInstance.anchorMax = Vector2.one;
					matchInstance.anchoredPosition = new Vector2(this.m_ItemPadding.left, -offsetOnYForThisRound - stepVertical * indexMatch);
					matchInstance.sizeDelta = new Vector2(-this.m_ItemPadding.left - this.m_ItemPadding.right, matchInstance.sizeDelta.y);
					this.m_Tracker.Add(this, matchInstance, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);
					global::Util.SetGameObjectActive(matchInstance.gameObject, true);
					List<LorriTra.UI.IListItem> listItems = LorriTra.Internal.ListPool<LorriTra.UI.IListItem>.Get();
					matchInstance.GetComponents<LorriTra.UI.IListItem>(listItems);
					// Columns beyond the turns played so far get null data.
					TournamentMatch match = (columnIndex < this.m_ActiveTournament.turns.Count && indexMatch < this.m_ActiveTournament.turns[columnIndex].matches.Count) ? this.m_ActiveTournament.turns[columnIndex].matches[indexMatch] : null;
					for (int i = 0; i < listItems.Count; i++)
					{
						listItems[i].data = match;
						// Alternates even and odd rows so the list items can style them
						// differently.
						listItems[i].isEven = ((indexMatch & 1) == 0);
					}
					LorriTra.Internal.ListPool<LorriTra.UI.IListItem>.Release(listItems);
					List<TournamentMatchItem> colors = LorriTra.Internal.ListPool<TournamentMatchItem>.Get();
					matchInstance.GetComponents<TournamentMatchItem>(colors);
					for (int i = 0; i < colors.Count; i++)
					{
						// Resets each TournamentMatchItem's path color and gives it its column and
						// branch width.
						colors[i].ResetColorPath();
						colors[i].columnIndex = columnIndex;
						colors[i].branchWidth = stepHorizontal;
					}
					LorriTra.Internal.ListPool<TournamentMatchItem>.Release(colors);
					// Only the first match with the player in a column is recorded, unless it is a
					// played group match that is not the group's last. Later columns overwrite
					// earlier ones, so the button ends on the deepest such match.
					if (!tryFindLastMatchWithPlayer && match != null && match.participants != null)
					{
						for (int indexParticipant = 0; indexParticipant < match.participants.Count; indexParticipant++)
						{
							if (match.participants[indexParticipant].profileId.type == ProfileType.Player)
							{
								tryFindLastMatchWithPlayer = true;
								lastMatchWithPlayerPosition = matchInstance.position;
								lastMatchWithPlayerSize = matchInstance.rect.width;
								// A match with set logs counts as played: no play button and no
								// energy display.
								if (match.matchLog && match.matchLog.setLogs.Count > 0)
								{
									lastMatchWithPlayerPlayButtonTrigger = this.m_TriggerNoPlayButton;
									lastMatchWithPlayerEnergyTrigger = this.m_TriggerNoEnergy;
									lastNonNullMatch++;
									if (columnIndex < this.tournament.definition.groupCount && lastNonNullMatch != this.tournament.definition.totalGroupParticipants / this.tournament.definition.groupCount - 1)
									{
										tryFindLastMatchWithPlayer = false;
									}
								}
								else
								{
									lastMatchWithPlayerPlayButtonTrigger = this.m_TriggerPlayButton;
									LorriTra.DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
									// Energy of 80 or less shows the energy indicator beside the
									// player's slot: the bottom for slot 1 or for group turns of
									// the MTF final types, the top for slot 0. Above 80 it stays
									// hidden.
									if (managedPlayerProfile.inventory.energy <= 80f)
									{
										Tournament.TournamentType tournamentType = Tournaments.GetTournamentType(this.m_ActiveTournament.definition.categoryId);
										if (indexParticipant == 1 || ((tournamentType == Tournament.TournamentType.MTFFinalFrench || tournamentType == Tournament.TournamentType.MTFFinalGold) && this.m_ActiveTournament.turns[columnIndex].isGroupTurn))
										{
											lastMatchWithPlayerEnergyTrigger = this.m_TriggerEnergyBot;
										}
										else if (indexParticipant == 0)
										{
											lastMatchWithPlayerEnergyTrigger = this.m_TriggerEnergyTop;
										}
									}
									else
									{
										lastMatchWithPlayerEnergyTrigger = this.m_TriggerNoEnergy;
									}
								}
								break;
							}
						}
					}
					this.m_MatchItems[columnIndex][indexMatch] = matchInstance;
				}
				// Hides pool items past the last one used so far; later columns turn their items
				// back on as they use them.
				for (int i = indexTemplates + 1; i < this.m_ItemTemplates.Count; i++)
				{
					if (this.m_ItemTemplates[i].gameObject.activeSelf)
					{
						this.m_ItemTemplates[i].gameObject.SetActive(false);
					}
				}
				columnIndex++;
			}
			// Moving the button to the last sibling draws it above the match items.
			this.m_PlayerEnergyButtonPlay.SetAsLastSibling();
			this.m_PlayerEnergyButtonPlay.position = lastMatchWithPlayerPosition;
			this.m_PlayerEnergyButtonPlay.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, lastMatchWithPlayerSize);
			this.m_PlayerEnergyButtonPlay.GetComponent<Animator>().SetTrigger(lastMatchWithPlayerPlayButtonTrigger);
			this.m_PlayerEnergyButtonPlay.GetComponent<Animator>().SetTrigger(lastMatchWithPlayerEnergyTrigger);
			// Same height formula as BuildColumns, repeated because the separator pool may have
			// grown during this build.
			if (this.m_ActiveTournament.turns.Count > 0)
			{
				float heightForGroup = 0f;
				float totalBottomDaySeparatorHeight = 0f;
				float spaceUnitTemp = this.m_BracketItemSpacing;
				float multiplierForSpaceUnit = 2f;
				if (this.m_ActiveTournament.definition.groupCount > 0)
				{
					heightForGroup = this.m_GroupPadding.top + this.m_GroupStageTemplate.rect.height;
					totalBottomDaySeparatorHeight = this.m_DaySeparatorTemplates.Count * (this.m_DaySeparatorPadding.top + this.m_GroupStageDaySeparatorTemplate.rect.height - this.m_DaySeparatorPadding.bottom);
					spaceUnitTemp = this.m_GroupStageItemSpacing;
					multiplierForSpaceUnit = 1f;
				}
				this.m_BodyContentRect.sizeDelta = new Vector2(this.m_BodyContentRect.sizeDelta.x, (this.m_ItemTemplate.sizeDelta.y * multiplierForSpaceUnit + spaceUnitTemp * 2f) * this.m_ActiveTournament.turns[0].matches.Count + heightForGroup + totalBottomDaySeparatorHeight + this.m_ItemPadding.bottom + this.m_FlatEnergyPadding);
			}
			// The build is only marked done after the trophy is placed and listeners are told, so
			// PerformUpdate's next state sees a complete layout.
			this.ShowTrophy();
			this.onCurrentMatchInstanceLayedOut.Invoke(this.GetNextMatchInstance());
			this.m_WaitCircleAnimator.SetTrigger("Dismiss");
			this.m_Built = true;
			yield break;
		}

		/// <summary>
		/// Places the trophy block over the final knockout match and fills in the category icon.
		/// When the tournament is over, it also fills in the winner's name and flag and picks the
		/// animator trigger that marks whether the player won.
		/// </summary>
		private void ShowTrophy()
		{
			TournamentBracketGUI.TrophyColumnData trophyColumnData = default(TournamentBracketGUI.TrophyColumnData);
			TournamentCategory tournamentCategoryConfiguration = Tournaments.GetTournamentCategoryConfiguration(this.m_ActiveTournament.definition);
			trophyColumnData.trophyIconId = (tournamentCategoryConfiguration ? tournamentCategoryConfiguration.trophyIconId : string.Empty);
			trophyColumnData.tournamentIsOver = false;
			LateUpdateAnimatorTrigger lateUpdateAnimatorTrigger = this.m_Trophy.GetComponent<LateUpdateAnimatorTrigger>();
			if (this.m_ActiveTournament.isOver)
			{
				// The final is the first match of the last turn; if it is null, the trophy is not
				// placed at all.
				TournamentMatch tournamentMatch = this.m_ActiveTournament.turns[this.m_ActiveTournament.turns.Count - 1].matches[0];
				if (tournamentMatch == null)
				{
					return;
				}
				PlayerProfileId profileId = tournamentMatch.participants[tournamentMatch.matchLog.winningPlayerIndex].profileId;
				PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(profileId);
				bool isThisTournamentFromEvent = InGameEventsManager.Instance.IsThisTournamentFromEvent(this.m_ActiveTournament.definition);
				trophyColumnData.winnerShortName = PlayerHelpers.GetNameToDisplayWithSeed(playerProfile, isThisTournamentFromEvent);
				trophyColumnData.winnerFlagId = playerProfile.personal.countryCode;
				bool isPlayerWinner = profileId.type == ProfileType.Player;
				if (lateUpdateAnimatorTrigger != null)
				{
					if (isPlayerWinner)
					{
						lateUpdateAnimatorTrigger.SetTrigger("TrophyShowPlayerWinner");
					}
					else
					{
						lateUpdateAnimatorTrigger.SetTrigger("TrophyShow");
					}
				}
			}
			else if (lateUpdateAnimatorTrigger != null)
			{
				lateUpdateAnimatorTrigger.SetTrigger("TrophyHide");
			}
			// The trophy is placed in the last body column, which is the trophy column made by
			// BuildColumns.
			if (this.m_Trophy == null || this.m_ColumnBodyItems[this.m_ColumnBodyItems.Count - 1] == null)
			{
				return;
			}
			this.m_Trophy.gameObject.SetActive(true);
			this.m_Trophy.SetParent(this.m_ColumnBodyItems[this.m_ColumnBodyItems.Count - 1], false);
			this.m_Trophy.anchorMin = Vector2.up;
			this.m_Trophy.anchorMax = Vector2.one;
			// The final match is at column groupCount + turnCount - 1, index 0; the trophy sits
			// half its height above that match's y.
			RectTransform matchItem = this.GetMatchItem(this.m_ActiveTournament.definition.groupCount + this.m_ActiveTournament.definition.turnCount - 1, 0);
			this.m_Trophy.anchoredPosition = new Vector2(this.m_ItemPadding.left, matchItem.anchoredPosition.y + this.m_Trophy.rect.height * 0.5f);
			this.m_Trophy.sizeDelta = new Vector2(-this.m_ItemPadding.left - this.m_ItemPadding.right, this.m_Trophy.sizeDelta.y);
			this.m_Tracker.Add(this, this.m_Trophy, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);
			if (this.m_TrophyImage != null)
			{
				this.m_TrophyImage.sprite = Sprites.GetSprite(trophyColumnData.trophyIconId);
				// Applies the category's vertical offset and scale; ClearColumns later removes the
				// offset.
				this.AdjustTrophyVertically(true);
			}
			if (this.m_WinnerFlag != null)
			{
				// Name and flag stay null while the tournament is running, which hides them.
				if (trophyColumnData.winnerFlagId != null)
				{
					this.m_WinnerFlag.enabled = true;
					this.m_WinnerFlag.sprite = Sprites.GetSprite(trophyColumnData.winnerFlagId);
				}
				else
				{
					this.m_WinnerFlag.enabled = false;
				}
			}
			if (this.m_WinnerName != null)
			{
				if (trophyColumnData.winnerShortName != null)
				{
					this.m_WinnerName.text = trophyColumnData.winnerShortName;
					this.m_WinnerName.enabled = true;
				}
				else
				{
					this.m_WinnerName.enabled = false;
				}
			}
		}

		/// <summary>
		/// Makes or reuses one body column and one header per group, per round and for the trophy.
		/// It sets their data and animator triggers, hides surplus reused items, and sizes both
		/// content rects. It returns early for a tournament without turns.
		/// </summary>
		private void BuildColumns()
		{
			if (this.m_ActiveTournament == null || this.m_ActiveTournament.definition.turnCount == 0)
			{
				return;
			}
			int groupCount = this.m_ActiveTournament.definition.groupCount;
			int turnCount = this.m_ActiveTournament.definition.turnCount;
			// 4 groups and 3 turns give 8 columns, named Group 0 to 3, Round 0 to 2 and Trophy.
			int columnCount = groupCount + turnCount + 1;
			List<RectTransform> previousBodyItems = new List<RectTransform>(this.m_ColumnBodyItems);
			this.m_ColumnBodyItems.Clear();
			List<RectTransform> previousHeaderItems = new List<RectTransform>(this.m_ColumnHeaderItems);
			this.m_ColumnHeaderItems.Clear();
			for (int i = 0; i < columnCount; i++)
			{
				// index counts from 1; groupNameId is empty for columns past the group results.
				TournamentBracketGUI.ColumnData setup = new TournamentBracketGUI.ColumnData
				{
					index = i + 1,
					lengthRound = turnCount,
					lengthGroup = groupCount,
					groupNameId = ((this.m_ActiveTournament.groupPhaseResults.Count > i) ? this.m_ActiveTournament.groupPhaseResults[i].groupNameId : string.Empty)
				};
				RectTransform bodyItem;
				if (previousBodyItems.Count > i)
				{
					bodyItem = previousBodyItems[i];
				}
				else
				{
					bodyItem = UnityEngine.Object.Instantiate(this.m_ColumnTemplate);
				}
				bodyItem.SetParent(this.m_BodyContentRect, false);
				bodyItem.gameObject.SetActive(true);
				if (i < groupCount)
				{
					bodyItem.name = "Group: " + i;
				}
				else if (i < turnCount + groupCount)
				{
					bodyItem.name = "Round: " + (i - groupCount);
				}
				else
				{
					bodyItem.name = "Trophy";
				}
				bodyItem.anchorMin = Vector2.zero;
				bodyItem.anchorMax = Vector2.up;
				bodyItem.anchoredPosition = new Vector2((this.m_ColumnTemplate.sizeDelta.x + this.m_ColumnSpacing) * i, 0f);
				this.m_Tracker.Add(this, bodyItem, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition);
				this.m_ColumnBodyItems.Add(bodyItem);
				List<LorriTra.UI.IListItem> listItems = LorriTra.Internal.ListPool<LorriTra.UI.IListItem>.Get();
				bodyItem.GetComponents<LorriTra.UI.IListItem>(listItems);
				for (int j = 0; j < listItems.Count; j++)
				{
					LorriTra.UI.IListItem listItem = listItems[j];
					listItem.data = setup;
					listItem.isEven = ((i & 1) == 0);
				}
				RectTransform headerItem;
				if (previousHeaderItems.Count > i)
				{
					headerItem = previousHeaderItems[i];
				}
				else
				{
					headerItem = UnityEngine.Object.Instantiate(this.m_HeaderTemplate);
				}
				if (i < turnCount + groupCount)
				{
					// Rounds and groups get the round header style; the last column gets the
					// trophy style.
					headerItem.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(this.m_TriggerHeaderRound);
				}
				else
				{
					headerItem.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(this.m_TriggerHeaderTrophy);
				}
				Tournament.TournamentType tournamentType = Tournaments.GetTournamentType(this.m_ActiveTournament.definition.categoryId);
				if (tournamentType != Tournament.TournamentType.MTFFinalFrench)
				{
					if (tournamentType != Tournament.TournamentType.MTFFinalGold)
					{
						headerItem.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("IsBaseCategory");
					}
					else
					{
						headerItem.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("IsMTFFinalsNextGenCategory");
					}
				}
				else
				{
					headerItem.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("IsMTFFinalsCategory");
				}
				this.m_ColumnHeaderItems.Add(headerItem);
				headerItem.SetParent(this.m_HeaderContentRect, false);
				headerItem.gameObject.SetActive(true);
				if (i < groupCount)
				{
					headerItem.name = "Group: " + i;
				}
				else if (i < turnCount + groupCount)
				{
					headerItem.name = "Round: " + (i - groupCount);
				}
				else
				{
					headerItem.name = "Trophy";
				}
				headerItem.anchorMin = Vector2.zero;
				headerItem.anchorMax = Vector2.up;
				headerItem.anchoredPosition = new Vector2((this.m_HeaderTemplate.sizeDelta.x + this.m_ColumnSpacing) * i, 0f);
				this.m_Tracker.Add(this, headerItem, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition);
				headerItem.GetComponent<TournamentBracketHeader>().SetDatas(setup.groupNameId, setup.index, setup.lengthGroup, setup.lengthRound, this.m_ActiveTournament.definition.tournamentDefinitionId);
				LorriTra.Internal.ListPool<LorriTra.UI.IListItem>.Release(listItems);
			}
			// Hides reused headers and columns beyond this tournament's column count.
			for (int k = columnCount; k < previousHeaderItems.Count; k++)
			{
				if (previousHeaderItems[k].gameObject.activeSelf)
				{
					previousHeaderItems[k].gameObject.SetActive(false);
				}
				if (previousBodyItems[k].gameObject.activeSelf)
				{
					previousBodyItems[k].gameObject.SetActive(false);
				}
			}
			// Pins the content to the top-left, so columns extend right and rows extend down from
			// the top.
			this.m_Tracker.Add(this, this.m_BodyContentRect, DrivenTransformProperties.Anchors | DrivenTransformProperties.SizeDelta | DrivenTransformProperties.Pivot);
			this.m_BodyContentRect.anchorMax = Vector2.up;
			this.m_BodyContentRect.anchorMin = Vector2.up;
			this.m_BodyContentRect.pivot = Vector2.up;
			float groupStageHeight = 0f;
			float daySeparatorsHeight = 0f;
			float itemHeightFactor = 2f;
			float itemSpacing = this.m_BracketItemSpacing;
			if (this.m_ActiveTournament.definition.groupCount > 0)
			{
				groupStageHeight = this.m_GroupPadding.top + this.m_GroupStageTemplate.rect.height;
				daySeparatorsHeight = this.m_DaySeparatorTemplates.Count * (this.m_DaySeparatorPadding.top + this.m_GroupStageDaySeparatorTemplate.rect.height - this.m_DaySeparatorPadding.bottom);
				itemSpacing = this.m_GroupStageItemSpacing;
				itemHeightFactor = 1f;
			}
			// Knockout-only example: item height 100, spacing 10 and 8 first-turn matches give
			// (200 + 20) * 8 = 1760, plus the bottom padding and 40.
			this.m_BodyContentRect.sizeDelta = new Vector2((this.m_ColumnTemplate.sizeDelta.x + this.m_ColumnSpacing) * columnCount, (this.m_ItemTemplate.sizeDelta.y * itemHeightFactor + itemSpacing * 2f) * this.m_ActiveTournament.turns[0].matches.Count + groupStageHeight + daySeparatorsHeight + this.m_ItemPadding.bottom + this.m_FlatEnergyPadding);
			// Header height follows the parent rect, with 100 used when the parent is not a
			// RectTransform.
			float y = 100f;
			if (this.m_HeaderContentRect.parent != null && this.m_HeaderContentRect.parent is RectTransform)
			{
				y = ((RectTransform)this.m_HeaderContentRect.parent).rect.height;
			}
			this.m_Tracker.Add(this, this.m_HeaderContentRect, DrivenTransformProperties.Anchors | DrivenTransformProperties.SizeDelta | DrivenTransformProperties.Pivot);
			this.m_HeaderContentRect.anchorMax = Vector2.up;
			this.m_HeaderContentRect.anchorMin = Vector2.up;
			this.m_HeaderContentRect.pivot = Vector2.up;
			this.m_HeaderContentRect.sizeDelta = new Vector2((this.m_HeaderTemplate.sizeDelta.x + this.m_ColumnSpacing) * columnCount, y);
		}

		/// <summary>
		/// Removes the trophy offset before detaching, so the next AdjustTrophyVertically(true)
		/// starts from the unshifted image.
		/// </summary>
		private void ClearColumns()
		{
			if (this.m_Trophy)
			{
				this.AdjustTrophyVertically(false);
				this.m_Trophy.SetParent(null, false);
			}
		}

		/// <summary>
		/// Calls must alternate true then false. true adds the category offset to the image's y and
		/// height and stores it; false subtracts the stored value. An offset of 20 moves the image
		/// up 20 and makes it 20 taller, and clearing undoes both. Scale comes from the category,
		/// or 1 when it is unset or 0.
		/// </summary>
		private void AdjustTrophyVertically(bool initialization = true)
		{
			if (this.m_Trophy && this.m_ActiveTournament)
			{
				TournamentCategory tournamentCategoryConfiguration = Tournaments.GetTournamentCategoryConfiguration(this.m_ActiveTournament.definition);
				float y;
				if (initialization)
				{
					y = (tournamentCategoryConfiguration ? tournamentCategoryConfiguration.trophyIconVerticalOffset : 0f);
					this.m_trophyPreviousVerticalOffset = y;
				}
				else
				{
					y = -this.m_trophyPreviousVerticalOffset;
				}
				Vector2 anchoredPosition = new Vector2(this.m_TrophyImage.rectTransform.anchoredPosition.x, this.m_TrophyImage.rectTransform.anchoredPosition.y + y);
				this.m_TrophyImage.rectTransform.anchoredPosition = anchoredPosition;
				Vector2 sizeDelta = new Vector2(this.m_TrophyImage.rectTransform.sizeDelta.x, this.m_TrophyImage.rectTransform.sizeDelta.y + y);
				this.m_TrophyImage.rectTransform.sizeDelta = sizeDelta;
				float scale = (tournamentCategoryConfiguration && tournamentCategoryConfiguration.trophyIconScale != 0f) ? tournamentCategoryConfiguration.trophyIconScale : 1f;
				this.m_TrophyImage.rectTransform.localScale = new Vector3(scale, scale, scale);
			}
		}

		internal void SetTournamentIsOver(bool isOver)
		{
			if (this.m_TournamentFlowViewAnimator)
			{
				this.m_TournamentFlowViewAnimator.SetBool(this.m_AnimatorBoolProperty_IsTournamentOver, isOver);
			}
		}

		/// <summary>
		/// Runs from Awake: takes the content rects from the template parents and hides the
		/// templates so only their copies appear.
		/// </summary>
		private void Initialize()
		{
			if (this.m_ColumnTemplate)
			{
				this.m_BodyContentRect = (this.m_ColumnTemplate.parent as RectTransform);
				this.m_ColumnTemplate.gameObject.SetActive(false);
			}
			if (this.m_ItemTemplate)
			{
				this.m_ItemTemplate.gameObject.SetActive(false);
			}
			if (this.m_HeaderTemplate)
			{
				this.m_HeaderContentRect = (this.m_HeaderTemplate.parent as RectTransform);
				this.m_HeaderTemplate.gameObject.SetActive(false);
			}
			if (this.m_Trophy)
			{
				this.m_Trophy.gameObject.SetActive(false);
			}
			this.m_RectTransform = base.GetComponent<RectTransform>();
		}

		/// <summary>
		/// roundIndex is 1-based: it names the column to center and the column whose match item
		/// sets the vertical position. Without that item, the vertical scroll is left alone and the
		/// start point uses 0.
		/// </summary>
		private void InitializeDefeatPosition(int roundIndex, int matchIndex)
		{
			float bracketHorizontalPosition = this.GetBracketHorizontalPosition(roundIndex, this.m_ColumnBodyItems.Count);
			this.m_BracketScrollRect.horizontalNormalizedPosition = bracketHorizontalPosition;
			float position = 0f;
			if (this.GetBracketVerticalPosition(matchIndex, roundIndex, out position))
			{
				this.m_BracketScrollRect.verticalNormalizedPosition = position;
			}
			this.m_StartDefeatAnimationPosition = new Vector2(bracketHorizontalPosition, position);
		}

		/// <summary>
		/// Clamps the round to the turns played, snaps to it and starts the timed scroll. With 5
		/// turns and elimination in round 3, 2 rounds were missed, so entry 2 of
		/// m_DefeatAnimationDurationPerRound is used if it exists, otherwise 0.5 s.
		/// </summary>
		public void PlayDefeatAnimation(int roundIndex, int matchIndex)
		{
			int clampedRoundIndex = Mathf.Clamp(roundIndex, 0, this.m_ActiveTournament.turns.Count);
			this.InitializeDefeatPosition(clampedRoundIndex, matchIndex);
			this.m_CurrentDefeatAnimationTimer = 0f;
			int missedRounds = this.m_ActiveTournament.turns.Count - clampedRoundIndex;
			this.m_CurrentDefeatAnimationTotalTime = 0.5f;
			if (missedRounds < this.m_DefeatAnimationDurationPerRound.Count)
			{
				this.m_CurrentDefeatAnimationTotalTime = this.m_DefeatAnimationDurationPerRound[missedRounds];
			}
			this.m_CurrentTournamentBracketState = TournamentBracketState.DefeatAnimationPlaying;
		}

		/// <summary>
		/// Serializable so listeners can be set in the inspector; it carries the match item's
		/// Transform.
		/// </summary>
		[System.Serializable]
		public class OnCurrentMatchInstanceLayedOutEvent : UnityEngine.Events.UnityEvent<Transform>
		{
		}

		/// <summary>
		/// Set as data on every list item of a column and passed to its header.
		/// </summary>
		private struct ColumnData
		{
			public int index;

			public int lengthRound;

			public int lengthGroup;

			public string groupNameId;
		}

		/// <summary>
		/// Steps of the Update flow, in the order they usually run; BracketError skips the
		/// animations and goes straight to user control.
		/// </summary>
		private enum TournamentBracketState
		{
			WaitBuildInProgress,
			BuildFinished,
			VictoryAnimationPlaying,
			VictoryAnimationDismiss,
			DefeatAnimationPlaying,
			NextRoundAnimationPlaying,
			MustDisplayTwisterMessage,
			TwisterMessageDisplaying,
			FinishTournamentBracketDisplay,
			BracketError,
			UserInputControl
		}

		/// <summary>
		/// Trophy display values gathered in ShowTrophy; name and flag stay null unless the
		/// tournament is over.
		/// </summary>
		private struct TrophyColumnData
		{
			public string trophyIconId;

			public string winnerFlagId;

			public string winnerShortName;

			public bool tournamentIsOver;
		}
	}
}
