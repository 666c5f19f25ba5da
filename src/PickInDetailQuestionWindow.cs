/*
 * A pick question shown with a detailed object. Starting enables the scene answer objects and
 * builds and opens the detail view; ending tears the view down before the base class moves on.
 */
using UnityEngine;

public class PickInDetailQuestionWindow : PickQuestionWindow 
{
    public AbstractDetailedObject detailedObject;
    
    public override void startQuestion ()
    {
        base.startQuestion ();

        QuestionsManager.Current.activateSceneAnswerObjects();
        AbstractDetailCore.Current.createDetailedObject(detailedObject);
        AbstractDetailCore.Current.beginDetail();
    }

    public override void endQuestion ()
    {        
        // Runs before base.endQuestion because that call starts the next question at once.
        AbstractDetailCore.Current.destroyDetailedObject();
        AbstractDetailCore.Current.endDetail();
        
        base.endQuestion ();
    }
}
