/*
 * Checks that an XML reader can be built over the resource named "test". The reader is never
 * advanced with Read, so AttributeCount is checked before any node is read.
 */
using System.IO;
using UnityEngine;
using System.Xml;
using NUnit.Framework;

[TestFixture]
public class QCConfiguratorTest : TestBase
{
	[Test]
	public void readXMLTest ()
	{
		TextAsset _testXML = (TextAsset) Resources.Load("test", typeof(TextAsset));
		var memStream = new MemoryStream(_testXML.bytes);
		XmlTextReader xmlReader = new XmlTextReader(memStream);
		
        Assert.That(xmlReader.AttributeCount, Is.EqualTo(0));
	}
}
