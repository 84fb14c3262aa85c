/*
 * Debug-only buttons that change the first player's soft currency, hard currency, experience and
 * energy, then refresh an optional view from the changed profile source. Holding the right mouse
 * button or touching with two or more fingers turns the soft, hard and energy buttons into
 * subtraction, floored at zero; experience only goes up.
 */
using System;
using UnityEngine;

namespace LorriTra
{
        public class DebugCurrencyScript : MonoBehaviour
        {
            [SerializeField]
            private Transform m_ToUpdateView;

            /// <summary>
            /// Hides the whole object outside debug builds; each credit method also checks the
            /// flag, so a call wired elsewhere does nothing in release.
            /// </summary>
            public void Start()
            {
                gameObject.SetActive(Debug.isDebugBuild);
            }
				
			/// <summary>
			/// True while the right mouse button is held or more than one finger touches the
			/// screen; it is read at click time to pick add or subtract.
			/// </summary>
			public bool ShouldSubstract()
			{
				return Input.GetMouseButton (1) || Input.touchCount > 1;
			}

            public void CreditSCDebug()
            {
                if (Debug.isDebugBuild)
                {
                    var profile = Game.gameState.players.firstPlayer;
					if (ShouldSubstract ())
					{
						// Clamped at zero: with 60 soft currency a subtract gives max(-40, 0) = 0.
						profile._source.currency.softCurrency = Math.Max(profile._source.currency.softCurrency-100,0);
					}
					else
					{
						profile._source.currency.softCurrency += 100;
					}
                    if (m_ToUpdateView != null)
                    {
                        m_ToUpdateView.SetViewValue(profile._source);
                    }
                }
            }

            public void CreditHCDebug()
            {
                if (Debug.isDebugBuild)
                {
                    var profile = Game.gameState.players.firstPlayer;
					if (ShouldSubstract ())
					{
						profile._source.currency.hardCurrency = Math.Max(profile._source.currency.hardCurrency-100,0);
					}
					else
					{
						profile._source.currency.hardCurrency += 100;
					}
                    if (m_ToUpdateView != null)
                    {
                        m_ToUpdateView.SetViewValue(profile._source);
                    }
                }
            }

            public void CreditXPDebug()
            {
                if (Debug.isDebugBuild)
                {
                    var profile = Game.gameState.players.firstPlayer;
                    // No subtract branch here: each click adds 10 experience.
                    profile._source.currency.experience += 10;
                    if (m_ToUpdateView != null)
                    {
                        m_ToUpdateView.SetViewValue(profile._source);
                    }
                }
            }

            public void CreditEnergyDebug()
            {
                if (Debug.isDebugBuild)
                {
                    var profile = Game.gameState.players.firstPlayer;
					if (ShouldSubstract ())
					{
						profile._source.gameplay.energy = Math.Max(profile._source.gameplay.energy-10f,0f);
					}
					else
					{
						profile._source.gameplay.energy += 10f;
					}
                    if (m_ToUpdateView != null)
                    {
                        m_ToUpdateView.SetViewValue(profile._source);
                    }
                }
            }
        }

}
