/*
 * Stores the current language, which starts as Russian, and on each change relabels every control
 * under the BitLanguage instance.
 */
using Zenmelix.Unity.Gui;

public static class LanguageGlobal
{

    public static Language currentLanguage = Language.Russian;

    public static void setLanguage(Language language)
    {
        currentLanguage = language;
        
		BitLanguage.Current.setLanguageToSceneControls ();
    }
}
