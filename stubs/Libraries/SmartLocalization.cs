// Stand-in for the SmartLocalization library: a language manager that reads the game's language
// files (Languages/CODE.txt beside the program, one key=value line a key), starting in "en".
// Written from what the game's scripts call; not the library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmartLocalization
{
	public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

	public class LanguageManager
	{
		static LanguageManager instance;
		Dictionary<string, string> texts = new Dictionary<string, string>();

		static readonly string LanguageFolder = Path.Combine(AppContext.BaseDirectory, "Languages");

		/// <summary>Created on first use, with the default language loaded.</summary>
		public static LanguageManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LanguageManager();
					instance.ChangeLanguage("en");
				}
				return instance;
			}
		}

		public static bool HasInstance => instance != null;

		public event ChangeLanguageEventHandler OnChangeLanguage;

		/// <summary>Loads that language and tells the listeners; a code with no file keeps the current one.</summary>
		public void ChangeLanguage(string languageCode)
		{
			string file = Path.Combine(LanguageFolder, languageCode + ".txt");
			if (string.IsNullOrEmpty(languageCode) || !File.Exists(file))
				return;
			texts = File.ReadAllLines(file).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
			OnChangeLanguage?.Invoke(this);
		}

		/// <summary>The key's text in the current language, or null when it has none.</summary>
		public string GetTextValue(string key) => texts.TryGetValue(key, out string text) ? text : null;

		internal static void Reset() => instance = null;
	}
}
