/*
 * Routes requests to the GDPR consent popup with no behaviour beyond the base flow.
 */
using UnityEngine.UI;

namespace LorriTra
{
	public class GDPRPopupAppFlow : SimplePrefabAppFlow<bool, GDPRPopupAppFlowView>
	{
	}
}
