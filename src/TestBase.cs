/*
 * Base for test fixtures. One ScriptInstantiator is created on the first SetUp and reused, and
 * every TearDown destroys what that test created.
 */
using NUnit.Framework;

public class TestBase
{
	protected ScriptInstantiator ScriptInstantiator { get; private set; }
	
	[SetUp]
	public virtual void SetUp()
	{
		if (ScriptInstantiator == null) 
		{
			ScriptInstantiator = new ScriptInstantiator();
		}
	}
	
	[TearDown]
	public virtual void TearDown()
	{
		ScriptInstantiator.CleanUp();
	}
}
