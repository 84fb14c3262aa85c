/*
 * Gives access to the one BlackScreenManager in the loaded scene, found lazily on first access.
 * Before returning it, the getter runs Initialize if the inherited m_Initialized flag is still
 * false.
 */
using UnityEngine;

namespace LorriTra
{
	public class BlackScreenManager : ParentBlackScreenManager
	{
		#region [Singleton]
		private static BlackScreenManager m_Instance = null;
		
		public static BlackScreenManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = FindObjectOfType(typeof(BlackScreenManager)) as BlackScreenManager;
					// If no instance exists in the scene yet, callers get null after a warning, so
					// each caller must handle a null result.
					if (m_Instance == null)
					{
						Debug.LogWarning ("BlackScreenManager> Cannot access BlackScreenManager, Not created yet.");
						return null;
					}
				}
				if (m_Instance != null && !m_Instance.m_Initialized)
				{
					m_Instance.Initialize();
				}
				return m_Instance;
			}
		}
		#endregion
	}
}
