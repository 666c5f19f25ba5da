/*
 * NUnit fixture holding a setWidth test for QuestionsCountDecorFrame.
 */
using UnityEngine;
using NUnit.Framework;

[TestFixture]
public class QuestionsCountDecorFrameTest : TestBase
{
    [Test]
    public void setWidthTest()
    {
    }
}
