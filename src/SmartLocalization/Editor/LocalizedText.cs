using UnityEngine;
using SmartLocalization;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    /// <summary>
    /// Localized Text
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class LocalizedText : MonoBehaviour 
	{
		private Text textObject;
		
		/// <summary>
		/// The localizedKey which is defined in the SmartLocalization TreeView
		/// </summary>
		public string localizedKey = "INSERT_KEY_HERE";
		
		#region Unity Functions
		
		/// <summary>
		/// Called by Unity when the script starts
		/// </summary>
		void Start ()
		{
			// Must be set before the direct OnChangeLanguage call below, which writes to it.
			textObject = GetComponent<Text>();

			// RequireComponent keeps a Text on this object, so the lookup finds one.
			LanguageManager languageManager = LanguageManager.Instance;
			
			// Register the delegate
			languageManager.OnChangeLanguage += OnChangeLanguage;
			
			// Get the default value at the beginning		
			OnChangeLanguage(languageManager);
			
		}
		
		/// <summary>
		/// Called by Unity when the object is destroyed.
		/// </summary>
		void OnDestroy()
		{
			//Check if it has an instance because unity is destroying these objects in a random manner
			if(LanguageManager.HasInstance)
				LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
		}
		
		#endregion
		
		#region Functions
		
		/// <summary>
		/// Event which fires when the language gets changed.
		/// Updates the text of the UI Text component.
		/// </summary>
		/// <param name="thisLanguageManager">The SmartLocalization.LanguageManager</param>	
		void OnChangeLanguage(LanguageManager thisLanguageManager)
		{	
			// A key missing from the current language leaves whatever GetTextValue returns for it.
			textObject.text = 	LanguageManager.Instance.GetTextValue(localizedKey);
		}
		
		#endregion
		
	}
}
