/*
 * Checks that a ComputerBoxMain whose device is a Case reports through canInstall that it can be
 * installed.
 */
using UnityEngine;
using NUnit.Framework;

[TestFixture]
public class ComputerBoxMainTest : TestBase 
{
    [Test]
    public void test()
    {
        var computerBoxMain = ScriptInstantiator.InstantiateScript<ComputerBoxMain>();
        computerBoxMain.deviceInformation.Device = new Device(1, DeviceType.Case, 15, 20, false);
        
        Assert.That(computerBoxMain.canInstall(), Is.EqualTo(true));
    }
}
