/*
 * Exercises the wizard screen. Task output lands on the tab that owns the task's controls.
 * Performed-action steps launch screens carrying their sub data. Malformed steps fail without
 * blocking later tasks. The link task first stores step data and then launches with it. Step
 * builds the "::#::"-joined record that the perform task reads.
 */
using Xunit;
using ezwizard.example;

namespace ezwizard.tests
{
	public class WizardTests
	{
		/// <summary>A performed action: a launch of one screen with its sub data (fields 8, 9 and 11).</summary>
		public static string Step(string sActivity, string sILBO, string sSubData)
		{
			// Twelve entries in all; everything except the activity, screen and sub data is a
			// fixed placeholder.
			return string.Join("::#::", new[] { "step", "desc", "id", "name", "launch", "aid", "x", "m", sActivity, sILBO, "y", sSubData });
		}

		[Fact]
		public void TaskRendersOnTheTabThatOwnsItsControlsAndMarksThatTabDirtyElsewhere()
		{
			Host host = new Host(false, true, null);
			host.Handle("ezwizard load");
			string output = host.Handle("ezwizard/favorites ezwmainscsave1tr txtfavoritescontent=x");
			Assert.Contains("<v n=\"txtfavoritescontent\">x</v>", output);
			// Running the task from the tab that owns its control sends no dirty-tab marker.
			Assert.DoesNotContain("<t n=", output);
			output = host.Handle("ezwizard/wizard1 ezwmainscsave1tr");
			// From another tab the same task renders none of its controls and only marks favorites
			// as needing a refresh.
			Assert.Contains("<t n=\"favorites\" />", output);
			Assert.DoesNotContain("txtfavoritescontent", output);
			Assert.Contains("<c n=\"tree\"", host.Handle("ezwizard/wizard ezwmainscapplsrtr"));
		}

		[Fact]
		public void WizardStepLaunchCarriesItsSubDataIntoTheChild()
		{
			foreach (bool bAsync in new[] { false, true })
			{
				Host host = new Host(bAsync, false, null);
				host.Handle("ezwizard load");
				string output = host.Handle("ezwizard ezwmainscperfortr txtperformedaction="
					+ Step("ezwizard", "ManageFavourites", "dspgroupname::~::dspgroupname::~::Mine~~:~~nosuch::~::nosuch::~::1"));
				Assert.Contains("launch ezwizard/managefavourites", output);
				Assert.Contains("<v n=\"dspgroupname\">Mine</v>", output);
			}
		}

		[Fact]
		public void PerformedActionWithTooFewFieldsFailsTheTask()
		{
			foreach (bool bAsync in new[] { false, true })
			{
				Host host = new Host(bAsync, false, null);
				host.Handle("ezwizard load");
				// Two fields are too few for a step, so the task reports ILBO0009; the next task
				// must still complete afterwards.
				Assert.Contains("message ILBO0009", host.Handle("ezwizard ezwmainscperfortr txtperformedaction=a::#::b"));
				Assert.Contains("task ezwmainscsave1tr done", host.Handle("ezwizard ezwmainscsave1tr"));
			}
		}

		[Fact]
		public void WizardLinkTaskSavesTheStepDataThenLaunchesWithIt()
		{
			Host host = new Host(true, false, null);
			host.Handle("ezwizard load");
			string sLinkData = "<link_data><ilbo><di sq='1' sil='ezwizard' til='managefavourites' scid='txtcomment1' scvn='txtcomment1' tcid='dspgroupname' tcvn='dspgroupname'/></ilbo></link_data>";
			// The savetask action stores link data that maps txtcomment1 on the wizard to
			// dspgroupname on managefavourites, together with the posted comment. The link data is
			// URL-escaped and travels in hdnnew_activitykey.
			host.Handle("ezwizard tskstdwizardlink ?RVWRTQS_WIZARDDET=actntype:savetask,tc:t,ta:ezwizard,ti:managefavourites,sc:1,sa:ezwizard,si:ezwizard,lnkt:ilbo,psno:1,sno:1"
				+ " txtcomment1=From%20wizard hdnnew_activitykey=" + System.Uri.EscapeDataString(sLinkData));
			// This launch posts no values, so the group name shown must come from what the
			// savetask call stored.
			string output = host.Handle("ezwizard tskstdwizardlink ?RVWRTQS_WIZARDDET=actntype:launch,tc:t,ta:ezwizard,ti:managefavourites");
			Assert.Contains("launch ezwizard/managefavourites", output);
			Assert.Contains("<v n=\"dspgroupname\">From wizard</v>", output);
		}
	}
}
