/*
 * Shows a rounded percentage in the "Procent" label, fills both language texts, applies the
 * current language and then shows the window. Repeat reloads the current level. Finish saves the
 * results through QuestionsManager.Current and then loads mainScene. Start must run first so that
 * the "btRepeat" and "btFinish" buttons are found in the window.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;
using QC;


[AddComponentMenu("QC/Result window")]
[RequireComponent(typeof(BitWindow))]
public class ResultWindowComputer : ResultWindow
{
    public string mainScene = string.Empty;

    private BitButton btRepeat;
    private BitButton btFinish;

    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ResultWindowComputer));

    protected override void Start()
    {
        base.Start();

        btRepeat = window.GetControlInChildren<BitButton>("btRepeat");
        btFinish = window.GetControlInChildren<BitButton>("btFinish");

        btRepeat.MouseClick += (object sender, MouseEventArgs e) =>
        {
            Application.LoadLevel(Application.loadedLevelName); //Restart current level
        };

        btFinish.MouseClick += (object sender, MouseEventArgs e) =>
        {
            // Results are saved before LoadLevel switches scenes, so they are recorded from the
            // scene that holds the answers.
            QuestionsManager.Current.saveResults();
            Application.LoadLevel(mainScene); 
        };
    }

    public override void showResult(Result result)
    {
        showResult(result.calcProcent());
    }

    public override void showResult(float procent)
    {
        // RoundToInt turns 44.4 into 44, so the label reads "44 %".
        int val = Mathf.RoundToInt(procent);

        BitLabel resultLabel = window.GetControlInChildren<BitLabel>("Procent");
        resultLabel.russianText = val + " %";
        resultLabel.englishText = val + " %";

        BitLanguage.Current.setLanguageToControl(resultLabel);
        
        window.show();
    }
} 
