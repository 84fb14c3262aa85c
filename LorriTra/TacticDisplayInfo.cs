/*
 * Holds a tactic's display name and count as public fields, both set by the constructor.
 */
using UnityEngine;

namespace LorriTra
{
	public class TacticDisplayInfo
	{
		public string m_DisplayName;
		public int m_Count;
		
		public TacticDisplayInfo(string name, int count)
		{
			m_DisplayName = name;
			m_Count = count;
		}
	}
}
