/*
 * Adds no members to TestQuestionWindow, so it behaves exactly like it under its own component
 * type.
 */
using Zenmelix.Unity.Gui;
using UnityEngine;

public class TestInSceneQuestionWindow : TestQuestionWindow
{
}
