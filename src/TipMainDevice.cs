/*
 * Controls a tip window with Detail and Test buttons. Start looks up both buttons, wires their
 * click and hover handlers, and builds a DelayController, which Update advances each frame.
 * Hovering a button shows the shared mini-tip window with that button's text, and leaving hides
 * it. Clicking Detail raises DetailStart.
 */
using System;
using UnityEngine;
using Zenmelix.Unity.Gui;
using EventArgs = System.EventArgs;

public class TipMainDevice : MonoBehaviour
{    
    public ButtonsMiniTip buttonsMiniTip;

    private BitWindow window;
    private BitButton btTest;
    private BitButton btDetail;
    private DelayController delayController;    
    public int delayTimeInFrames = 100;

    [Serializable]
    public class ButtonsMiniTip
    {
        public BitWindow miniTipButton;
        public string educationButtonTip = string.Empty;
        public string testButtonTip = string.Empty;

        public void btDetail_MouseExit(object sender, MouseMoveEventArgs e)
        {            
            miniTipButton.hide();
        }
        public void btDetail_MouseEnter(object sender, MouseMoveEventArgs e)
        {
            miniTipButton.show();            
            // The text is set after show, so the window displays the tip of the button just
            // entered.
            miniTipButton.Text = educationButtonTip;
        }
        public void btTest_MouseExit(object sender, MouseMoveEventArgs e)
        {            
            miniTipButton.hide();
        }
        public void btTest_MouseEnter(object sender, MouseMoveEventArgs e)
        {
            miniTipButton.show();
            miniTipButton.Text = testButtonTip;
        }
    }
    /// <summary>
    /// Counts frames after the pointer leaves the visible tip window and stops at
    /// delayTimeInFrames; re-entering stops the count and resets it to zero.
    /// </summary>
    public class DelayController
    {
        private BitWindow window;
        private int currentDelayTime;
        private bool calc;        
        private int delayTimeInFrames = 100;

        public DelayController(int delayTimeInFrames, BitWindow window)
        {
            this.delayTimeInFrames = delayTimeInFrames;
            this.window = window;
            window.MouseExit += window_MouseExit;
            window.MouseEnter += window_MouseEnter;        
        }

        private void window_MouseExit(object sender, MouseMoveEventArgs e)
        {
            if (window.Visible)
            {
                startCalc();
            }            
        }

        private void window_MouseEnter(object sender, MouseMoveEventArgs e)
        {
            if (window.Visible)
            {
                stopCalc();
            }
        }

        private void startCalc()
        {
            calc = true;
        }
        private void stopCalc()
        {
            calc = false;
            currentDelayTime = 0;
        }

        public void calcDelayTime()
        {
            if (!calc)
                return;            
            currentDelayTime++;

            // An equality test: with delayTimeInFrames 100, the 100th counted Update stops and
            // resets. A value of 0 or below is never reached, so counting continues until the
            // pointer re-enters.
            if (currentDelayTime == delayTimeInFrames)
            {
                stopCalc();
            }
        }
    }

    void Start()
    { 
        // Start must run before Update, because delayController is created here.
        window = GetComponent<BitWindow>();
        btDetail = window.GetControlInChildren<BitButton>("btDetail");
        btTest = window.GetControlInChildren<BitButton>("btTest");
        btDetail.MouseClick += btDetail_MouseClick;
        btDetail.MouseEnter += buttonsMiniTip.btDetail_MouseEnter;
        btDetail.MouseExit += buttonsMiniTip.btDetail_MouseExit;
        
        btTest.MouseClick += btTest_MouseClick;
        btTest.MouseEnter += buttonsMiniTip.btTest_MouseEnter;
        btTest.MouseExit += buttonsMiniTip.btTest_MouseExit;
        
        delayController = new DelayController(delayTimeInFrames, window);
    }

    void Update()
    {
        delayController.calcDelayTime();
    }
    
    public event Computer.DetailStartEventHandler DetailStart;
    protected virtual void RaiseDetailStart()
    {        
        if (DetailStart != null)
            DetailStart();
    }

    private void btDetail_MouseClick(object sender, MouseEventArgs e)
    {
        RaiseDetailStart();
    }
    
    public event Computer.TestStartEventHandler TestStart;
    protected virtual void RaiseTestStart(Device device)
    {
        if (TestStart != null) 
            TestStart(device);
    }

    private void btTest_MouseClick(object sender, MouseEventArgs e)
    {
    }
    
    public void show()
    {
        window.show();
    }
    public void close()
    {
        window.hide();
    }
}
