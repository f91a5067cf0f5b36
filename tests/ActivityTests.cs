/*
 * Checks how the session's activity caches screens by code. GetILBO returns one instance per code
 * until DisposeILBO releases it, GetILBOEx keeps a separate instance per index, and an unknown
 * code throws and posts a message. Test parallelism is turned off for the whole assembly.
 */
using System;
using Ramco.VW.RT.Web.Core;
using Xunit;
using ezwizard.example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ezwizard.tests
{
	public class ActivityTests
	{
		/// <summary>
		/// xUnit makes a new class instance for each test, so every test gets its own host and
		/// session.
		/// </summary>
		private readonly Host m_Host = new Host(false, false, null);

		private CActivity Activity { get { return m_Host.Session.Activity; } }

		[Fact]
		public void OneCodeGivesTheSameScreenUntilReleased()
		{
			IILBO first = Activity.GetILBO("managefavourites");
			Assert.Same(first, Activity.GetILBO("managefavourites"));
			Activity.DisposeILBO("managefavourites");
			Assert.NotSame(first, Activity.GetILBO("managefavourites"));
		}

		[Fact]
		public void IndexedScreensAreKeptApartAndReleasedOneByOneOrAllAtOnce()
		{
			IILBO one = Activity.GetILBOEx("ezwizacthelp", 1), two = Activity.GetILBOEx("ezwizacthelp", 2);
			Assert.NotSame(one, two);
			Assert.NotSame(Activity.GetILBO("ezwizacthelp"), one);
			Activity.DisposeILBOEx("ezwizacthelp", 1);
			Assert.NotSame(one, Activity.GetILBOEx("ezwizacthelp", 1));
			Assert.Same(two, Activity.GetILBOEx("ezwizacthelp", 2));
			// Index 0 releases every indexed copy of the code, so the instance kept at index 2 is
			// replaced as well.
			Activity.DisposeILBOEx("ezwizacthelp", 0);
			Assert.NotSame(two, Activity.GetILBOEx("ezwizacthelp", 2));
		}

		[Fact]
		public void UnknownCodeFailsInTheBaseAndIsReported()
		{
			Exception exp = Assert.Throws<Exception>(() => Activity.GetILBO("nosuchscreen"));
			Assert.Contains("nosuchscreen", exp.Message);
			Assert.Contains(m_Host.Session.Messages.Items, m => m[0] == "Act0001");
			Assert.Throws<Exception>(() => Activity.DisposeILBO("nosuchscreen"));
		}
	}
}
