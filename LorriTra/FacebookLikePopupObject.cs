/*
 * Decides whether and how likely the Facebook like popup is shown, from the saved popup status,
 * the player's progress and the first row of the base probability table; the later-delay rows are
 * held alongside in laterChoiceFBLikeProbabilitiesObject.
 */
using UnityEngine;

using LorriTra.DataModel;
using System;

namespace LorriTra
{
    namespace DataModel
    {
        [CreateAssetMenu(fileName = "FacebookLikePopupObject", menuName = "Dorrobex/FacebookLike Popup Object", order = 10000)]
        public class FacebookLikePopupObject : ScriptableObject
        {
            [SerializeField]
            public BaseFBLikePopupProbabilitiesObject baseFBLikePopupProbabilitiesObject;

            [SerializeField]
            public LaterChoiceFBLikeProbabilitiesObject laterChoiceFBLikeProbabilitiesObject;


            /// <summary>
            /// True only when the status chain exists, never ask again is off, the stored wait week
            /// has been reached, and the player is past the first career or has reached row 0's
            /// minimum week and season. A wait week of 12 at 10 weeks played returns false and logs
            /// 2.
            /// </summary>
            public bool CanDisplay()
            {
                if (Game.isAvailable && Game.currentGameState != null && Game.isAvailable && Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.facebookLikePopupStatus != null)
                {
                    LogManager.DebugLog("FbLikePopup weeks to wait: " + (Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay - PlayerHelpers.GetTotalNumberWeekPlayed()), "Facebook", true);

                    if (Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain == false && Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay <= PlayerHelpers.GetTotalNumberWeekPlayed())
                    {
                        if (Game.currentGameState.currentCareer > 1 || (baseFBLikePopupProbabilitiesObject.definitions[0].minimumWeekBeforeDisplay <= Game.currentGameState.currentWeek && baseFBLikePopupProbabilitiesObject.definitions[0].minimumYearBeforeDisplay <= Game.currentGameState.currentSeason))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Adds percent values from row 0 and divides by 100: base 10, plus 5 for a five-star
            /// rating, plus 5 when Facebook is ready gives 0.2.
            /// </summary>
            public float DisplayProbability()
            {
                var totalProbability = baseFBLikePopupProbabilitiesObject.definitions[0].baseProbabilityToDisplay;

                if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.appRatingPopupStatus != null && Game.currentGameState.appRatingPopupStatus.userRating == 5)
                {
                    totalProbability += baseFBLikePopupProbabilitiesObject.definitions[0].fiveStarRatedProbabilityIncrease;
                }

                if (FacebookManager.Instance.IsFacebookReady())
                {
                    totalProbability += baseFBLikePopupProbabilitiesObject.definitions[0].facebookLoginProbabilityIncrease;
                }

                return totalProbability / 100f;
            }
        }
    }

}
