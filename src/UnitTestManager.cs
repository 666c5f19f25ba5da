/*
 * Runs NUnit-style tests in the executing assembly by reflection, without the NUnit runner. Each
 * class marked TestFixture gets one instance. Each of its Test methods runs between the fixture's
 * SetUp and TearDown, and the outcome and any exception text are stored as a TestItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NUnit.Framework;

public class TestItem
{
	public string Name;
	
	public string Message;
	
	public bool? Success;
}

public class UnitTestManager
{
	public List<TestItem> TestItems { get; private set; }
	
	public bool IsRunning { get; set; }
	
	public UnitTestManager()
	{
		TestItems = new List<TestItem>();
	}
	
	/// <summary>
	/// IsRunning only blocks a nested call made while tests are running. The list is cleared so it
	/// holds only the latest run.
	/// </summary>
	public void RunTests()
	{
		if (IsRunning)
			return;
		
		TestItems.Clear();
		IsRunning = true;
		
		Assembly assembly = Assembly.GetExecutingAssembly();
		var types = assembly.GetTypes();
		
		foreach (Type type in types)
		{
			if (type.IsDefined(typeof(TestFixtureAttribute), false))
			{
				// One instance serves every test of the fixture, so fields set by one test or by
				// SetUp carry over to the next.
				var obj = Activator.CreateInstance(type);
				
				var methods = type.GetMethods();
				// Only the first public method with each attribute is used. GetMethods also
				// returns public inherited methods, so TestBase's SetUp and TearDown are found.
				MethodInfo setupMethod = methods.FirstOrDefault(x => x.IsDefined(typeof(SetUpAttribute), false));
				MethodInfo teardownMethod = methods.FirstOrDefault(x => x.IsDefined(typeof(TearDownAttribute), false));
				
				foreach (MethodInfo method in methods)
				{
					if (method.IsDefined(typeof(TestAttribute), false))
					{
						TestItems.Add(new TestItem() { Name = type.Name + "::" + method.Name });
						// Starts as passed, and any failing step below flips it.
						TestItems.Last().Success = true;
						
						try 
						{
							if (setupMethod != null)
								setupMethod.Invoke(obj, null);
						}
						catch (Exception x)
						{
							TestItems.Last().Success = false;
							TestItems.Last().Message = x.ToString();
						}
						
						// A failed SetUp skips the test body, but TearDown still runs.
						if (TestItems.Last().Success.Value)
						{
							try
							{
								method.Invoke(obj, null);
							}
							catch (Exception x)
							{
								// Invoke wraps the test's exception in a
								// TargetInvocationException, whose ToString includes the inner
								// exception.
								TestItems.Last().Success = false;
								TestItems.Last().Message = x.ToString();
							}
						}
						
						try 
						{
							if (teardownMethod != null)
								teardownMethod.Invoke(obj, null);
						}
						catch (Exception x)
						{
							// A TearDown failure overwrites any earlier message for this test.
							TestItems.Last().Success = false;
							TestItems.Last().Message = x.ToString();
						}
					}
				}
			}
		}
		
		IsRunning = false;
	}
}
