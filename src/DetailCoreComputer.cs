/*
 * Detail core for the computer scene whose begin and end hooks do nothing.
 */
using UnityEngine;

public class DetailCoreComputer :  AbstractDetailCore
{
    public override void beginDetail()
    {
    }

    public override void endDetail()
    {
    }
}
