/*
 * Drives one interactive part of the device. On hover it shows a hint and passes enter and exit to
 * three decorators, for highlight, detail and drag. A press registers the part with the global
 * manager and closes the previous part's detail. Dragging farther than maxDragDistance plays
 * mainAnimation and flips the part between Assembled and Disassembled, swapping the arrow shown.
 * Each frame the global manager keeps the camera target on the pressed part. A decorator with no
 * manager ignores events, so parts without animation or detail still take every event.
 */
using System.Timers;
using Zenmelix.Unity.Gui;
using UnityEngine;
using InnerElementSpace.Types;
using InnerElementSpace.Managers;
using InnerElementSpace.Decorators;


//Главный cкрипт обоих компонентов устройства
public class InnerElement : MonoBehaviour
{
    /// <summary>
    /// When false no DragManager is created, so drag events go nowhere and the state never flips.
    /// </summary>
    public bool haveAnimation;
    public Animation mainAnimation;
    /// <summary>
    /// Pointer distance in pixels that counts as a full drag; at this distance the arrow reaches
    /// endColor.
    /// </summary>
    public float maxDragDistance;
    public Arrow arrowDisassemble;
    public Arrow arrowAssemble;
    public BitWindow hint;
    public bool haveDetail;
    public BitWindow detailTip;
    [SerializeField]
    private Highlight.MultiHighlight multiHighlight;
    [SerializeField]
    private Vector3 cameraTargetPlace;

    /// <summary>
    /// The press point; OnMouseDrag measures from it whether the drag has started the clip.
    /// </summary>
    protected Vector2 orignMousePos;
    /// <summary>
    /// Ensures one state flip per press; cleared in OnMouseDown.
    /// </summary>
    private bool isClipStarted;
    /// <summary>
    /// The arrow for the next move: arrowDisassemble while assembled, arrowAssemble while
    /// disassembled.
    /// </summary>
    protected Arrow currentArrow;
    public float animSpeed=0.1f;

    protected InnerElementSpace.Decorators.DragDecorator dragDecorator = new DragDecorator();
    protected Decorator detailDecorator = new DetailDecorator();
    protected Decorator highlightDecorator = new HighlightDecorator();
    
    private State state = State.Assembled;

    public Highlight.MultiHighlight MultiHighlight
    {
        get { return multiHighlight; }
        set { multiHighlight = value; }
    }
    
    protected virtual void Start()
    {
        currentArrow = arrowDisassemble;
        // multiHighlight.init runs inside initDetail, so an override that skips the base version
        // leaves the highlight uninitialized.
        initDetail();
        initHighlight();
        if (haveAnimation)
        {
            // The manager gets currentArrow only here; later swaps reach it through
            // dragDecorator.CurrentArrow.
            dragDecorator.SetManager(new DragManager(mainAnimation, animSpeed, maxDragDistance,
                                                     arrowDisassemble,
                                                     arrowAssemble, currentArrow));
        }
    }
    
    protected virtual void initHighlight()
    {
        highlightDecorator.SetManager(new HighlightManager(multiHighlight));
    }

    protected virtual void initDetail()
    {
        
        multiHighlight.init(transform);

        initDetailTip();

        if (haveDetail)
        {
            detailDecorator.SetManager(new DetailManager(detailTip, multiHighlight));
        }
    }
    protected void initDetailTip()
    {
        if (haveDetail)
        {
            BitButton btClose = detailTip.FindControlInChildren<BitButton>("btClose");
            // The close button hands this part to the global manager, which resets its highlight
            // and hides its tip.
            btClose.MouseClick += (sender, e) => InnerElementGlobalManager.Instance.closeDetail(this);
        }
    }


    protected virtual void Update()
    {
        // Every part calls this each frame, but the manager acts only on the part pressed last.
        InnerElementGlobalManager.Instance.traceCameraTarget();

    }

    protected virtual void OnMouseEnter()
    {
        hint.show();
        highlightDecorator.MouseEnter();
        detailDecorator.MouseEnter();
        dragDecorator.MouseEnter();
    }

    protected virtual void OnMouseExit()
    {
        hint.hide();

        highlightDecorator.MouseExit();
        detailDecorator.MouseExit();
        dragDecorator.MouseExit();
    }
    
    //Раскрытие instance'ов при нажатии 
    protected virtual void OnMouseDown()
    {
        // Must run before the next line replaces the remembered part, or the previous part could
        // no longer be found.
        InnerElementGlobalManager.Instance.closePreviousDetail(this);
        InnerElementGlobalManager.Instance.InnerElement = this;

        // Both keep the press point: the strategy for tint and playback, this class for the state
        // flip.
        dragDecorator.OrignMousePos = Input.mousePosition;
        orignMousePos = Input.mousePosition;
        isClipStarted = false;

        // This sets the clip's direction from state.
        dragDecorator.initAnimation(state);

        // Points the drag handler's tint at the arrow that matches the current state.
        dragDecorator.CurrentArrow = currentArrow;
        dragDecorator.MouseDown();
        detailDecorator.MouseDown();

    }

    protected virtual void OnMouseDrag()
    {
        dragDecorator.MouseDrag();
        // A drag past maxDragDistance has started the clip, so the part is now in the other state.
        if (haveAnimation && !isClipStarted && Vector2.Distance(orignMousePos, Input.mousePosition) > maxDragDistance)
        {
            isClipStarted = true;
            hideArrow(currentArrow);
            // Example: an assembled part dragged past the limit becomes Disassembled and shows
            // arrowAssemble, which offers the reverse move.
            if (state == State.Assembled) { setState(State.Disassembled); showAssembleArrow(); }
            else { setState(State.Assembled); showDisassembleArrow(); }
        }
    }

    protected virtual void OnMouseUp()
    {
        // A release with no pointer movement counts as a click and opens the detail; moving even
        // one pixel makes it a drag, and without a drag manager every release counts as a click.
        if(dragDecorator.IsDontDragging)
        {
            detailDecorator.MouseUp();
        }
        // Returns the current arrow to its start color after the press.
        dragDecorator.MouseUp();
    }

    private void setState(State state)
    {
        this.state = state;
    }

    private void showAssembleArrow()
    {
        dragDecorator.showAssembleArrow();
        currentArrow = arrowAssemble;
        dragDecorator.CurrentArrow = arrowAssemble;
    }

    private void showDisassembleArrow()
    {
        dragDecorator.showDisassembleArrow();
        currentArrow = arrowDisassemble;
        dragDecorator.CurrentArrow = arrowDisassemble;
    }


    private void hideArrow(Arrow arrow)
    {
        arrow.hide();
    }

    private void hideArrows()
    {
        arrowAssemble.hide();
        arrowDisassemble.hide();
    }


    public Vector3 CameraTargetPlace
    {
        get { return cameraTargetPlace; }
        set { cameraTargetPlace = value; }
    }

    public Vector3 AbsoluteCameraTargetPlace
    {
        get { return transform.TransformPoint(cameraTargetPlace); }
        // Stores the world point back in local space, so the target follows the part as it moves.
        set { cameraTargetPlace = transform.InverseTransformPoint(value); }
    }
    public State State
    {
        get { return state; }
    }
}
