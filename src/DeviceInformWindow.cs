/*
 * Drives the device info popup. Awake caches its labels; then, from a DeviceInformation, it fills
 * the title, percent text, threshold marker, coloured progress bar, status text and Plug button,
 * and places the window above the cursor. It also sets the main caption's explorer, pick and
 * wrong-place texts for the install director. Awake must run before showInformation, and the
 * DeviceInformation must already be bound, since the reads go through calcPercent, canInstall and
 * Device.
 */
using System;
using UnityEngine;
using DeviceBehaviourSpace;
using Text = DeviceBehaviourSpace.Text;

public class DeviceInformWindow : MonoBehaviour
{
    private BitWindow window;
    private BitLabel caption;
    private BitLabel info;
    private BitLabel percent;
    private BitLabel minPercent;
    private BitLabel background;
    private BitLabel progress;
    public MainCaption captionWindow;
    public CaptionWindowText captionWindowText;
    public BitButton btPlug;
    public BitButton btStudy;
    [HideInInspector]
    public Text orignPercentText;
    [Serializable]
    public class CaptionWindowText
    {
        public string explorerInfo = string.Empty;
        public string pickInfo = string.Empty;
        public string wrongPlace = string.Empty;
    }

    void Awake()
    {
        window = GetComponent<BitWindow>();
        caption = window.FindControlInChildren<BitLabel>("Caption");
        info = window.FindControlInChildren<BitLabel>("Inform");
        percent = window.FindControlInChildren<BitLabel>("Percent");
        minPercent = window.FindControlInChildren<BitLabel>("Minimum");
        progress = window.FindControlInChildren<BitLabel>("Progress");
        background = window.FindControlInChildren<BitLabel>("Background");

        // Keeps the label's original percent prefix, so each showInformation rebuilds the text
        // from it instead of appending to the previous result.
        orignPercentText.russian = percent.russianText;
        orignPercentText.english = percent.englishText;
    }

    public void showInformation(DeviceInformation deviceInformation)
    {
        caption.russianText = deviceInformation.Title.russian;
        caption.englishText = deviceInformation.Title.english;
        caption.setLanguage(LanguageGlobal.currentLanguage);

        // For example, calcPercent 0.456 gives 45.6, which rounds to 46; the text is the prefix, a
        // space, then 46%.
        percent.russianText = orignPercentText.russian + " " + Mathf.RoundToInt(deviceInformation.calcPercent()*100) + "%";
        percent.englishText = orignPercentText.english + " " + Mathf.RoundToInt(deviceInformation.calcPercent()*100) + "%";
        percent.setLanguage(LanguageGlobal.currentLanguage);
        // The width is the background width times the minimum fraction, for example 200 × 0.75 =
        // 150, which marks the install threshold on the bar.
        minPercent.Size = new Zenmelix.Unity.Gui.Size(background.Position.width*deviceInformation.calcMinPercent(), minPercent.Size.Height);

        calcProgress(deviceInformation);

        calcInfo(deviceInformation);

        calcPlug(deviceInformation);

        window.show();
        // Input.mousePosition counts y from the bottom, so Screen.height minus y converts it to
        // GUI coordinates. The window is centred on the cursor horizontally and ends 10 pixels
        // above it. For example, height 600, mouse y 200 and window height 150 give a top of 240.
        window.Location = new Zenmelix.Unity.Gui.Point(Input.mousePosition.x - window.Size.Width*0.5f, Screen.height - Input.mousePosition.y - window.Size.Height - 10);
    }

    private void calcProgress(DeviceInformation deviceInformation)
    {
        GUIStyle red = window.Skin.FindStyle("ProgressRed");
        GUIStyle yellow = window.Skin.FindStyle("ProgressYellow");
        GUIStyle green = window.Skin.FindStyle("ProgressGreen");
        GUIStyle percentStyle = window.Skin.FindStyle("Percent");

        float percent = deviceInformation.calcPercent()*100;
        // Bands are below 50 red, 50 up to below 75 yellow, and 75 and above green; for example,
        // 60 selects yellow.
        if (percent < 50)
        {
            progress.StyleName = red.name;
            percentStyle.normal.textColor = Color.red;
        }
        else if (percent >= 50 && percent < 75)
        {
            progress.StyleName = yellow.name;
            percentStyle.normal.textColor = Color.yellow;
        }
        else if (percent >= 75)
        {
            progress.StyleName = green.name;
            percentStyle.normal.textColor = Color.green;
        }
        
        // At zero the bar gets a tiny non-zero width instead of background width × 0.
        if (percent == 0)
        {
            progress.Size = new Zenmelix.Unity.Gui.Size(0.0001f, progress.Size.Height);    
        }
        else
        {
            progress.Size = new Zenmelix.Unity.Gui.Size(background.Position.width*deviceInformation.calcPercent(), progress.Size.Height);
            Debug.Log("Progress line width = "+progress.Size.Width);
        }                
    }

    private void calcPlug(DeviceInformation deviceInformation)
    {        
        if (deviceInformation.Device.Installed)
        {                        
            btPlug.hide();
        }
        else
        {
            // Below the minimum Plug is only disabled, not hidden.
            if (!deviceInformation.canInstall())
            {                
                btPlug.Enabled = false;
                btPlug.show();
            }
            else
            {                
                btPlug.Enabled = true;
                btPlug.show();    
            }            
        }        
    }

    private void calcInfo(DeviceInformation deviceInformation)
    {
        if (!deviceInformation.canInstall())
        {
            setInfoText(deviceInformation.InfoWhenBallsDontEnough);
        }
        else
        {
            setInfoText(deviceInformation.infoWhenEnableInstall);
        }

        // Checked last, so the installed text overrides whichever points-based text was set above.
        if (deviceInformation.Device.Installed)
        {
            setInfoText(deviceInformation.InfoWhenInstalled);
        }
    }

    private void setInfoText(Text text)
    {
        info.russianText = text.russian;
        info.englishText = text.english;
        info.setLanguage(LanguageGlobal.currentLanguage);
    }

    private void close()
    {
        window.hide();
    }

    public void startInstall()
    {
        captionWindow.setCaption(captionWindowText.explorerInfo);
    }

    public void stopInstall()
    {
        btPlug.show();
    }

    public void setCaptionExplorerInfo()
    {
        captionWindow.setCaption(captionWindowText.explorerInfo);
    }

    public void setCaptionPickInfo()
    {
        captionWindow.setCaption(captionWindowText.pickInfo);
    }

    public void setCaptionWrongInfo()
    {
        captionWindow.setCaption(captionWindowText.wrongPlace);
    }

    public void hide()
    {
        window.hide();
    }
}
