/*
 * Makes a clickable scene object act as an answer. Hovering tints all its child renderers, and
 * clicking marks it as the chosen answer and hands it to the question window currently registered
 * with QuestionsManager. A static field holds the one selected object across all instances, so a
 * new click clears the previous highlight. The nested highlight class takes a snapshot of each
 * child renderer's colour once and switches between hover, active and original colours; its active
 * flag makes hover and exit leave a selected object alone. Answers match by GameObject name, and
 * activate and deactivate toggle the collider so clicks can be switched off.
 */
using Zenmelix.Unity.Gui;
using UnityEngine;
using QC.Answer;

[AddComponentMenu("QC/AnswerObject")]
public class AnswerObject : MonoBehaviour, Answer
{
    public Color colorHover = Color.yellow;
    public Color colorActive = Color.green;

    /// <summary>
    /// Shared by every AnswerObject and holds the last clicked one, so only one object stays
    /// highlighted as active.
    /// </summary>
    private static AnswerObject current;
    
    public HighlighAnswerObject highlight;

    void Awake()
    {
        // Built in Awake because it needs the renderer. It reads the colour fields above at this
        // moment, so later changes to colorHover or colorActive don't reach it.
        highlight = new HighlighAnswerObject(renderer, colorHover, colorActive);
    }

    void OnMouseEnter()
    {
        highlight.Do();
    }
    
    void OnMouseExit()
    {
        highlight.resetColor();
    }
    
    void OnMouseDown()
    {
        // The previous choice is cleared first. Clicking the same object twice resets it and then
        // makes it active again.
        if (current != null)
            current.highlight.reset();

        current = this;
        highlight.active();
        
        // Needs QuestionsManager.Current and a registered currentQuestionWindow;
        // PickQuestionWindow.startQuestion sets that window.
        QuestionsManager.Current.currentQuestionWindow.UserAnswer = this;
    }

    public QC.Answer.AnswerResult result(Answer otherAnswer)
    {
        // Two answers match when their GameObjects share a name. otherAnswer must be an
        // AnswerObject, or the cast throws InvalidCastException.
        if (name.Equals(((AnswerObject)otherAnswer).name))
            return AnswerResult.Right;

        return AnswerResult.Wrong;
    }

    public void activate()
    {
        // With the collider off, Unity sends no mouse events, so the object can't be hovered or
        // picked.
        collider.enabled = true;
    }

    public void deactivate()
    {
        collider.enabled = false;
    }

    public class HighlighAnswerObject : Highlight.AbstractHighlight
    {
        private Color[] orignColors;
        
        private bool isActive;
        
        private Color colorHover = Color.yellow;
        private Color colorActive = Color.green;

        private Renderer[] children;
        
        public HighlighAnswerObject(Renderer renderer, Color colorHover, Color colorActive) : base (renderer)
        {
            this.renderer = renderer;
            this.colorHover = colorHover;
            this.colorActive = colorActive;
            
            // Includes the renderer's own GameObject and all its descendants, so the whole model
            // is tinted together.
            children = renderer.GetComponentsInChildren<Renderer>();
            
            orignColors = new Color[children.Length];
            
            for (int i = 0; i < children.Length; i++)
            {
                // The snapshot is taken once. reset and resetColor restore exactly these colours,
                // so any colour set elsewhere after construction is lost on reset.
                orignColors[i] = children[i].material.color;
            }
        }
        
        public override void Do()
        {
            // A selected object keeps its active colour while hovered.
            if (!isActive)
                setColor(colorHover);
        }

        public void active()
        {
            setColor(colorActive);
            isActive = true;
        }
        
        /// <summary>
        /// Unlike resetColor, this also clears the active flag, so this is the call that deselects
        /// the object.
        /// </summary>
        public override void reset()
        {
            for (int i = 0; i < children.Length; i++)
            {
                children[i].material.color = orignColors[i];
            }
            
            isActive = false;
        }
        
        public void resetColor()
        {
            // Mouse exit must not remove the active colour of the selected object.
            if (isActive)
                return;
            
            for (int i = 0; i < children.Length; i++)
            {
                children[i].material.color = orignColors[i];
            }
        }
        
        private void setColor(Color color)
        {
            for (int i = 0; i < children.Length; i++)
            {
                children[i].material.color = color;
            }
        }
    }
}
