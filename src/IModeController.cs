/*
 * Declares a single execute operation for a mode controller.
 */
using UnityEngine;

public interface IModeController
{
    void execute();

}  
