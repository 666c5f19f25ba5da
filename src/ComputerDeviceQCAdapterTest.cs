/*
 * Checks that Estimation.setBalls writes a QC result's score into the hard disk device held by the
 * shared Repository.
 */
using UnityEngine;
using NUnit.Framework;
using QC;

[TestFixture]
public class ComputerDeviceQCAdapterTest : TestBase
{
    [Test]
    public void saveResultsTest()
    {
        var adapter = ScriptInstantiator.InstantiateScript<ComputerDeviceQQAdapter>();
        ResultWindow resultWindow = ScriptInstantiator.InstantiateScript<ResultWindowComputer>();

        //setup script properties
        Repository repository = Repository.Instance;

        QC.Result result = new QC.Result(4, 8);
        Device device = repository.GetDevice(DeviceType.HardDisk);
        Estimation estimation = new Estimation();

        estimation.setBalls(device, result.calcBall(device.MaxBalls));

        // 10 matches Result(4, 8).calcBall(20) in ResultTest, so this check assumes the hard
        // disk's MaxBalls yields that score.
        Assert.That(device.CurrentBalls, Is.EqualTo(10));
        // This second lookup passes only if GetDevice returns the same device object that was
        // scored.
        Assert.That(repository.GetDevice(DeviceType.HardDisk).CurrentBalls, Is.EqualTo(10));
    }
}
