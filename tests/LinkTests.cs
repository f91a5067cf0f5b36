/*
 * Covers values moving between screens. A help screen launched from the wizard returns its
 * selected row into the wizard's fields, and link values reach both the link screen and the
 * backend. An incoming link sets wizard fields, an unknown link id on the help is rejected, and
 * launches of other activities are only recorded. The data file holds one name=values line per
 * field, with rows split by '|', and supplies the rows the backend returns.
 */
using System;
using System.IO;
using Ramco.VW.RT.Web.Core;
using Xunit;
using ezwizard.example;

namespace ezwizard.tests
{
	public class LinkTests
	{
		[Fact]
		public void HelpRoundTripBringsTheSelectedRowBackSyncAndAsync()
		{
			string sData = Path.GetTempFileName();
			File.WriteAllText(sData, "activityname=actA|actB\nactivitydesc=Desc A|Desc B\nactlaunchkey=kA|kB\n");
			foreach (bool bAsync in new[] { false, true })
			{
				Host host = new Host(bAsync, false, sData);
				host.Handle("ezwizard load");
				string output = host.Handle("ezwizard ezwmainscnew_athp txtnew_activitydesc=old");
				// Sync mode names a page file as the target and async mode a screen path, but both
				// launch the same help screen.
				Assert.Contains(bAsync ? "target ezwizard/ezwizacthelp" : "target ezwizard_ezwizacthelp.htm", output);
				Assert.Contains("launch ezwizard/ezwizacthelp", output);
				// Selection index 1 is the second row, so the B values of every field come back
				// into the wizard.
				output = host.Handle("ezwizacthelp return mlactivityml.sel=1");
				Assert.Contains("<v n=\"txtnew_activitydesc\">Desc B</v>", output);
				Assert.Contains("<v n=\"dspnew_activityname\">actB</v>", output);
				Assert.Contains("<v n=\"hdnnew_activitykey\">kB</v>", output);
			}
			File.Delete(sData);
		}

		[Fact]
		public void WizardLinkValuesReachTheLinkScreenBeforeItsService()
		{
			Host host = new Host(true, false, null);
			host.Handle("ezwizard load");
			string output = host.Handle("ezwizard ezwmainsctskwizlk hdnwiz_link_ctrl1=L1 hdnwiz_link_time_ctrl3=T3");
			// Searching only after the launch line shows the value was rendered on the link
			// screen; Answer then shows the same values were sent to the backend.
			Assert.Contains("<v n=\"hdnwiz_link_ctrl1\">L1</v>", output.Substring(output.IndexOf("launch ezwizard/ezwizard_linkui")));
			Assert.Equal(new[] { "L1" }, host.Session.Backend.Answer("wiz_link_ctrl1"));
			Assert.Equal(new[] { "T3" }, host.Session.Backend.Answer("wiz_link_time_ctrl3"));
		}

		[Fact]
		public void LinkedValuesFromOutsideReachTheWizard()
		{
			Host host = new Host(false, false, null);
			host.Handle("ezwizard load");
			Assert.Contains("<v n=\"hdnwiz_link_num_ctrl2\">42</v>", host.Handle("ezwizard link ezwizardlinkid hdnwiz_link_num_ctrl2=42"));
		}

		[Fact]
		public void UnknownLinkIdOnTheHelpIsInvalid()
		{
			Host host = new Host(false, false, null);
			host.Handle("ezwizacthelp load");
			CILBO help = host.Session.GetScreen("ezwizard", "ezwizacthelp");
			Assert.Equal("Invalid LinkID", Assert.Throws<Exception>(() => help.GetDataItem("999", "activityname", 1)).Message);
			Assert.Contains(host.Session.Messages.Items, m => m[0] == "ILBO0005" && m[1] == "Invalid LinkID");
		}

		[Fact]
		public void LaunchOfAnotherActivityIsRecordedNotOpened()
		{
			Host host = new Host(false, false, null);
			host.Handle("ezwizard load");
			string output = host.Handle("ezwizard ezwmainscperfortr txtperformedaction=" + WizardTests.Step("otheract", "otherui", "x::~::x::~::1"));
			Assert.Contains("launch otheract/otherui recorded, not opened", output);
		}
	}
}
