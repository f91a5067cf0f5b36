/*
 * Checks what services send and receive. The help search posts four fields and fills grid columns
 * by their bound numbers. Favourites saved under one customer keep that customer, because a value
 * the fetch does not bind is never sent. Wizard services with no bindings run in every mode, and a
 * service the screen does not bind is refused. Backend.Answer returns the values that were sent to
 * the backend under a name.
 */
using System.IO;
using System.Reflection;
using Ramco.VW.RT.Web.Core;
using Xunit;
using ezwizard.example;

namespace ezwizard.tests
{
	public class ServiceTests
	{
		[Fact]
		public void HelpSearchSendsTheFourFieldsAndFillsTheGridColumnsAsBound()
		{
			string sData = Path.GetTempFileName();
			File.WriteAllText(sData, "activityname=actA|actB\nstartilboname=ui1|ui2\n");
			// All four combinations of the async and inline flags must give the same results.
			foreach (bool bAsync in new[] { false, true })
			foreach (bool bInline in new[] { false, true })
			{
				Host host = new Host(bAsync, bInline, sData);
				// Grid columns render by number, so actB under column 3 shows the activityname
				// rows reached the grid on load.
				Assert.Contains("<v n=\"3\">actB</v>", host.Handle("ezwizacthelp load"));
				string output = host.Handle("ezwizacthelp ezwmainsnsearchtr txtactname=n txtactdesc=d txtcompname=cn txtcompdesc=cd");
				Assert.Contains("service ezwmainsnsrsearch ran", output);
				Assert.Contains("<v n=\"5\">ui2</v>", output);
				foreach (string[] item in new[] { new[] { "actname", "n" }, new[] { "actdesc", "d" }, new[] { "compname", "cn" }, new[] { "compdesc", "cd" } })
					Assert.Equal(new[] { item[1] }, host.Session.Backend.Answer(item[0]));
			}
			File.Delete(sData);
		}

		[Fact]
		public void FavouritesSaveThenFetchAndIgnoredBindingsMoveNothing()
		{
			Host host = new Host(false, false, null);
			host.Handle("managefavourites load");
			Assert.Contains("task ezwmains4save1tr done", host.Handle("managefavourites/group ezwmains4save1tr cmbgroupdesc=Work hdnhdncustomer=c1"));
			// The fetch posts c2 but Answer still holds c1, so the fetch task does not send
			// hdnhdncustomer.
			host.Handle("managefavourites/group ezwmains4fetch1tr hdnhdncustomer=c2");
			Assert.Equal(new[] { "c1" }, host.Session.Backend.Answer("hdncustomer"));
			Assert.Contains("<v n=\"cmbgroupdesc\">Work</v>", host.Handle("managefavourites/groupitem load"));
		}

		[Fact]
		public void WizardServicesRunWithoutBindingsSyncAndAsync()
		{
			foreach (bool bAsync in new[] { false, true })
			{
				Host host = new Host(bAsync, true, null);
				host.Handle("ezwizard load");
				string output = host.Handle("ezwizard/wizard ezwmainscapplsdtr") + host.Handle("ezwizard/favorites ezwmainscsave1tr");
				Assert.Contains("service ezwmscrsrapplsd ran", output);
				Assert.Contains("service ezwmscrsrsave1 ran", output);
				Assert.DoesNotContain("failed", output);
			}
		}

		[Fact]
		public void ServiceThatTheScreenDoesNotBindIsInvalid()
		{
			Host host = new Host(false, false, null);
			host.Handle("managefavourites load");
			CILBO screen = host.Session.GetScreen("ezwizard", "managefavourites");
			// ExecuteService is not public, so it is reached by reflection, and its exception
			// arrives wrapped in a TargetInvocationException.
			MethodInfo execute = screen.GetType().GetMethod("ExecuteService", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
			TargetInvocationException exp = Assert.Throws<TargetInvocationException>(() => execute.Invoke(screen, new object[] { "nosuchservice" }));
			Assert.Equal("Invalid Service", exp.InnerException.Message);
			Assert.Contains(host.Session.Messages.Items, m => m[0] == "ILBO0019");
		}
	}
}
