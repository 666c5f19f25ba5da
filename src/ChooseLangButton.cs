/*
 * Toggles the app language between English and Russian when its BitButton is clicked, and shows a
 * texture for the current language, loaded from Resources by name.
 */
using UnityEngine;

public class ChooseLangButton : MonoBehaviour
{

    private BitButton button;

    // Use this for initialization
	void Start ()
	{
	    button = GetComponent<BitButton>();
	    initImage();
	    
        button.MouseClick += button_MouseClick;
	}


    private void button_MouseClick(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
    {
        // Any other language value is left unchanged, because only these two are swapped.
        if (LanguageGlobal.currentLanguage == Language.English)
            LanguageGlobal.setLanguage(Language.Russian);
        else if (LanguageGlobal.currentLanguage == Language.Russian)
            LanguageGlobal.setLanguage(Language.English);

        // Refreshes only the button image here, because setLanguage has already relabelled the
        // scene controls.
        initImage();
    }

    private void initImage()
    {
        if (LanguageGlobal.currentLanguage == Language.English)
            button.Image = loadTexture("eng");
        else if (LanguageGlobal.currentLanguage == Language.Russian)
            button.Image = loadTexture("rus");
    }

    private Texture2D loadTexture(string name)
    {
        return (Texture2D)Resources.Load(name, typeof(Texture2D));
    }

}
