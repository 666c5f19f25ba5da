/*
 * A numbered-answer question shown with a detailed object, which is built when the question starts
 * and destroyed when it ends.
 */
using UnityEngine;

public class TestInDetailQuestionWindow : TestQuestionWindow 
{
    public AbstractDetailedObject detailedObject;

    public override void startQuestion ()
    {
        base.startQuestion ();
        
        AbstractDetailCore.Current.createDetailedObject(detailedObject);
        AbstractDetailCore.Current.beginDetail();
    }

    public override void endQuestion ()
    {
        // Torn down before base.endQuestion, which starts the next question straight away.
        AbstractDetailCore.Current.destroyDetailedObject();
        AbstractDetailCore.Current.endDetail();
        
        base.endQuestion ();
    }
}
