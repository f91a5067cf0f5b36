/*
 * Drives the host with text commands: a screen or screen/tab, then a task name or "load", then
 * name=value pairs. It checks the markup that comes back: each screen renders its controls, posted
 * values persist, and a bad control produces a message without stopping the host. It also checks
 * that the inline flag narrows what a task renders.
 */
using Xunit;
using ezwizard.example;

namespace ezwizard.tests
{
	public class HostTests
	{
		[Fact]
		public void EachScreenOpensAndRendersItsRegisteredControls()
		{
			Host host = new Host(false, false, null);
			// Each row pairs a screen code with one control that screen must render on load.
			string[,] screens = { { "ezwizard", "txtperformedaction" }, { "ezwizacthelp", "mlactivityml" },
				{ "ezwizard_linkui", "hdnwiz_link_ctrl1" }, { "managefavourites", "cmbgroupdesc" } };
			for (int i = 0; i < screens.GetLength(0); i++)
			{
				string output = host.Handle(screens[i, 0] + " load");
				Assert.Contains("<c n=\"" + screens[i, 1] + "\"", output);
				Assert.DoesNotContain("\nmessage ", output);
			}
		}

		[Fact]
		public void PostedValueComesBackInTheNextRenderWhateverTheCaseOfItsId()
		{
			Host host = new Host(false, false, null);
			host.Handle("managefavourites load");
			// The id is posted in upper case with a URL-escaped value; the next load shows it
			// under the lower-case id and decoded.
			host.Handle("managefavourites/groupitem ezwmains4itemfetr DSPGROUPNAME=My%20group");
			Assert.Contains("<v n=\"dspgroupname\">My group</v>", host.Handle("managefavourites load"));
		}

		[Fact]
		public void UnknownControlIsReportedAndTheHostGoesOn()
		{
			Host host = new Host(false, false, null);
			host.Handle("ezwizacthelp load");
			Assert.Contains("message ILBO0004: Invalid ControlID", host.Handle("ezwizacthelp ezwmainsnsearchtr nosuch=1"));
			string output = host.Handle("ezwizacthelp ezwmainsnsearchtr txtactname=x");
			Assert.Contains("task ezwmainsnsearchtr done", output);
			Assert.DoesNotContain("\nmessage ", output);
		}

		[Fact]
		public void OlderRenderPathRendersTheWholeTabAndTheInlinePathOnlyWhatTheTaskRefreshes()
		{
			foreach (bool bInline in new[] { false, true })
			{
				Host host = new Host(false, bInline, null);
				host.Handle("managefavourites load");
				string output = host.Handle("managefavourites/groupitem ezwmains4itemfetr");
				Assert.Contains("<c n=\"mlitemgrd\"", output);
				// Without the inline flag the whole tab, cmbgroupdesc included, is sent back; with
				// it only what the task refreshes, such as mlitemgrd, appears.
				Assert.Equal(!bInline, output.Contains("<c n=\"cmbgroupdesc\">"));
			}
		}
	}
}
