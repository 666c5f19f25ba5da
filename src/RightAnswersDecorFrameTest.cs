/*
 * MonoBehaviour with empty Start and Update methods.
 */
using UnityEngine;
using NUnit.Framework;

public class RightAnswersDecorFrameTest : MonoBehaviour
{
	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}
}
