/*
 * Checks that MagnetRecord.createRecordCell places the new cell at the record's
 * CreationCellPosition.
 */
using UnityEngine;
using NUnit.Framework;

[TestFixture]
public class MagnetRecordTest : TestBase 
{
    [Test]
    public void test_createRecordCell()
    {
        var magnetRecord = ScriptInstantiator.InstantiateScript<MagnetRecord>();

        RecordCell recordCell = magnetRecord.createRecordCell();

        Assert.That(recordCell.transform.position, Is.EqualTo(magnetRecord.CreationCellPosition));
    }
}
