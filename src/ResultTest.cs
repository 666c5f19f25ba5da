/*
 * Checks QC.Result: 4 of 8 scores 10 of 20 points, and 4 of 9 gives 44 percent (4/9 is 44.4).
 */
using UnityEngine;
using NUnit.Framework;
using QC;

[TestFixture]
public  class ResultTest : MonoBehaviour
{
    [Test]
    public void calcBallTest()
    {
        Result result = new Result(4, 8);

        Assert.That(result.calcBall(20), Is.EqualTo(10));
    }

    [Test]
    public void calcProcentTest()
    {
        Result result = new Result(4, 9);

        Assert.That(result.calcProcent(), Is.EqualTo(44));
    }
}
