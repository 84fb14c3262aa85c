/*
 * Localizes the support email built by the base share button. Recipients, body and HTML body go
 * through I18N lookup, and the subject is formatted with the full app version. Both bodies then go
 * through the same player body formatting.
 */
namespace LorriTra
{
	using UnityEngine;

	public class CustomSupportEmailButton : EmailShareButton
	{
		protected override string[] GetTos()
		{
			string[] originalTos = base.GetTos();
			// Works on a copy so the base array is still available for the fallback below. A
			// recipient whose lookup returns null or empty keeps its original text.
			string[] updatedTos = new string[originalTos.Length];
			System.Array.Copy(originalTos, updatedTos, originalTos.Length);

			for (int i = 0; i < updatedTos.Length; i++)
			{
				updatedTos[i] = I18N.GetFormat(updatedTos[i]);
				updatedTos[i] = string.IsNullOrEmpty(updatedTos[i]) ? originalTos[i] : updatedTos[i];
			}
			
			return updatedTos;
		}

		protected override string GetSubject()
		{
			string subject = base.GetSubject();
			string formattedSubject = I18N.Format(subject, AppProperties.version.fullVersion);
			
			return formattedSubject;
		}

		protected override string GetBody()
		{
			string body = base.GetBody();
			string formattedBody = I18N.GetFormat(body);
			string supportBody = FormatBody(formattedBody);

			return supportBody;
		}

		protected override string GetHtmlBody()
		{
			string body = base.GetHtmlBody();
			string formattedBody = I18N.GetFormat(body);
			string supportHtmlBody = FormatBody(formattedBody);
			
			return supportHtmlBody;
		}

		private string FormatBody(string format)
		{
			string supportBody = PlayerHelpers.FormatBody(format);

			return supportBody;
		}
	}
}
