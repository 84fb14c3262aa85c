/*
 * A separate type for the XP level up flow that adds no members to GenericPopupAppFlow.
 */
using UnityEngine;

namespace LorriTra
{
	public class XPLevelUpAppFlow : GenericPopupAppFlow {
	}
}
