/*
 * Pushes the global current language to BitControl components: one control, a control and
 * everything under it, or every control beneath this object. It exposes itself through a static
 * reference so LanguageGlobal can relabel the scene, and it applies the language once in Awake.
 */
using UnityEngine;

public class BitLanguage : MonoBehaviour
{
    public static BitLanguage Current;

    private void Awake()
    {
        Current = this;
        setLanguageToSceneControls();
    }

    public void setLanguageToControl(BitControl control)
    {
        control.setLanguage(LanguageGlobal.currentLanguage);
    }

    public void setLanguageToControlChildren(BitControl control)
    {
        // GetComponentsInChildren also returns the control's own component, so the control itself
        // is relabelled too.
        BitControl[] controls = control.GetComponentsInChildren<BitControl>();
        foreach (BitControl c in controls)
        {
            c.setLanguage(LanguageGlobal.currentLanguage);
        }
    }

    public void setLanguageToSceneControls()
    {
        BitControl[] controls = this.GetComponentsInChildren<BitControl>();
        foreach (BitControl c in controls)
        {
            c.setLanguage(LanguageGlobal.currentLanguage);
        }
    }

}
