/*
 * Wraps a BitWindow with a Caption label so it can be shown, hidden and given text.
 */
using UnityEngine;

public class MainCaption : MonoBehaviour
{
    private BitWindow window;
    private BitLabel caption;    

    void Start()
    {
        window = GetComponent<BitWindow>();
        caption = window.GetControlInChildren<BitLabel>("Caption");        
    }

    public void show()
    {
        window.show();
    }

    public void hide()
    {
        window.hide();
    }

    /// <summary>
    /// Needs Start to have run first, because caption is assigned there.
    /// </summary>
    public void setCaption(string text)
    {
        caption.Text = text;
    }
}
