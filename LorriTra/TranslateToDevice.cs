namespace LorriTra
{
	using System;
	using UnityEngine;

	/// <summary>
	/// Maps the device language to the language the application shows.
	/// </summary>
	public static class TranslateToDevice
	{
		/// <summary>
		/// With the I18N service up, the language it shows: the saved choice, else the device
		/// language when the language table lists it, else English. Without it, the device language.
		/// </summary>
		public static SystemLanguage GetApplicationLanguageSystem()
		{
			if (I18N.isAvailable)
			{
				var current = I18N.GetCurrentLanguageObject();
				SystemLanguage language;
				if (current != null && Enum.TryParse(current.IDSystem, out language))
				{
					return language;
				}
			}
			return Application.systemLanguage;
		}
	}
}
