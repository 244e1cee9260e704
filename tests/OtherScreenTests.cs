/*
 * Drives the help, wizard-link and manage-favourites screens through the example host and checks
 * what each request prints: service lines, url lines, message lines and the XML response on the
 * first line. Each test sends request lines through Requests.Run, so outputs[i] belongs to the
 * i-th line. Some checks go past the requests into the session's activity and screen objects to
 * read or set data items. SetExtension flips a private runtime flag by reflection, and the test
 * then counts one service in one request's output and expects it exactly once.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using Xunit;

namespace tests
{
	public class HelpLinkAndFavouritesTests
	{
		[Fact]
		public void ActivityHelpSearchesAndAnswersTheSelectedRows()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			// Indexes follow the lines: outputs[7] is the open and outputs[12] the search task.
			// The three data lines before the open each give two values, and the final select
			// picks row 2.
			string[] outputs = Requests.Run(host, "data activityname purchase", "data activityname sales", "data activitydesc Purchase order", "data activitydesc Sales order",
				"data actlaunchkey key1", "data actlaunchkey key2", "data componentname ezpo", "open ezwizacthelp",
				"set ezwizacthelp txtactdesc txtactdesc order", "set ezwizacthelp txtactname txtactname sal", "set ezwizacthelp txtcompdesc txtcompdesc Purchasing",
				"set ezwizacthelp txtcompname txtcompname ezpo", "task ezwizacthelp ezwmainsnsearchtr", "select ezwizacthelp mlactivityml 2");
			Assert.Contains("service: ezwizacthelp ezwmainsnsrfet", outputs[7]);
			// The search service carries the four filter values set on the screen just before it.
			Assert.Contains("service: ezwizacthelp ezwmainsnsrsearch actdesc=order actname=sal compdesc=Purchasing compname=ezpo", outputs[12]);
			XmlDocument response = EzwizardTests.Response(outputs[12]);
			// In the grid, n names the column and r the row, so column 3 of row 2 is the second
			// activityname data line and column 1 of row 1 is the componentname line.
			Assert.Equal("sales", response.SelectSingleNode("//c[@i='mlactivityml']/v[@n='3' and @r='2']").InnerText);
			Assert.Equal("ezpo", response.SelectSingleNode("//c[@i='mlactivityml']/v[@n='1' and @r='1']").InnerText);
			Assert.Equal("sal", response.SelectSingleNode("//c[@i='txtactname']").InnerText);

			// Session issues a query first so the session exists, then reads its SessionManager.
			IILBO screen = Requests.Session(host).GetActivity("ezwizard").GetILBO("ezwizacthelp");
			// After row 2 is selected, link 12534 holds one instance: that row's activityname,
			// activitydesc and actlaunchkey, here sales, Sales order and key2.
			Assert.Equal(1, screen.GetDataItemInstances("12534", "activityname"));
			Assert.Equal("sales", screen.GetDataItem("12534", "activityname", 1));
			Assert.Equal("Sales order", screen.GetDataItem("12534", "activitydesc", 1));
			Assert.Equal("key2", screen.GetDataItem("12534", "actlaunchkey", 1));
			// An unknown link id throws here, and the next request's output reports it as
			// ILBO0005.
			Assert.Throws<System.Exception>(() => screen.GetDataItem("99", "activityname", 1));
			Assert.Contains("message: ILBO0005 Invalid LinkID", Requests.Run(host, "query")[0]);

			SetExtension(screen);
			// Counting regex matches turns a doubled run of the search service into a failed
			// assertion.
			Assert.Single(Regex.Matches(Requests.Run(host, "tasksync ezwizacthelp ezwmainsnsearchtr")[0], "service: ezwizacthelp ezwmainsnsrsearch"));
		}

		// The runtime's extension flag: a screen with an extension still runs each of its own services once.
		private static void SetExtension(IILBO screen)
		{
			// The field is found by name, so if it is renamed GetField gives null and SetValue
			// throws.
			typeof(CILBO).GetField("iEDKEIExists", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, true);
		}

		[Fact]
		public void WizardLinkScreenOpensWithItsLinkData()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			IILBO screen = Requests.Session(host).GetActivity("ezwizard").GetILBO("ezwizard_linkui");
			// Values go in under link id 12533 before the screen opens, and the open must carry
			// them into the hidden hdn-prefixed controls.
			screen.SetDataItem("12533", "wiz_link_time_ctrl3", 1, "10:30");
			screen.SetDataItem("12533", "wiz_link_int_ctrl2", 1, "42");
			string output = Requests.Run(host, "open ezwizard_linkui")[0];
			Assert.Contains("service: ezwizard_linkui ezwmainsesrfet", output);
			Assert.Contains("url: ezwizard_ezwizard_linkui.htm", output);
			XmlDocument response = EzwizardTests.Response(output);
			Assert.Equal("10:30", response.SelectSingleNode("//c[@i='hdnwiz_link_time_ctrl3']").InnerText);
			Assert.Equal("42", response.SelectSingleNode("//c[@i='hdnwiz_link_int_ctrl2']").InnerText);

			SetExtension(screen);
			// PreProcess3 is called outside any request, so its service line only shows in the
			// next request's output, here the query.
			Assert.True(screen.PreProcess3());
			Assert.Single(Regex.Matches(Requests.Run(host, "query")[0], "service: ezwizard_linkui ezwmainsesrfet"));
		}

		[Fact]
		public void ManageFavouritesSavesAndFetchesGroupsAndItems()
		{
			// The same sequence runs once for queued and once for synchronous tasks, each time on
			// a fresh host.
			foreach (string sRequest in new[] { "task", "tasksync" })
			{
				// Grid cells are set as column#row: column 1 gets Reports in row 1 and Orders in
				// row 2, and column 2 gets R1 in row 1 only.
				string[] outputs = Requests.Run("data groupdesc Daily", "data groupdesc Weekly", "open managefavourites",
					"set managefavourites mlgruopgrd 1#1 Reports", "set managefavourites mlgruopgrd 2#1 R1", "set managefavourites mlgruopgrd 1#2 Orders",
					sRequest + " managefavourites ezwmains4save1tr group", "set managefavourites mlgruopgrd 1#1 changed",
					sRequest + " managefavourites ezwmains4fetch1tr group", "data itemdesc Purchase order",
					sRequest + " managefavourites ezwmains4groupdui groupitem", sRequest + " managefavourites ezwmains4itemfetr groupitem",
					sRequest + " managefavourites ezwmains4itemsatr groupitem", sRequest + " managefavourites ezwmains4itemfetr group");
				Assert.Contains("service: managefavourites ezwmngfavsrinit", outputs[2]);
				Assert.Contains("service: managefavourites ezwmngfavsrfet", outputs[2]);
				Assert.Contains("url: ezwizard_managefavourites.htm", outputs[2]);
				// Column 1 is sent as groupdescml and column 2 as groupnameml, with the rows
				// joined by '|'. Row 2 has no name, which gives R1| with an empty last part.
				Assert.Contains("service: managefavourites ezwmngfavsrgrpsav groupdesc=Daily groupdescml=Reports|Orders groupnameml=R1|", outputs[6]);
				XmlDocument fetched = EzwizardTests.Response(outputs[8]);
				Assert.Contains("service: managefavourites ezwmngfavsrgrpfet", outputs[8]);
				// The edit to "changed" after the save does not survive the fetch, which answers
				// the saved rows.
				Assert.Equal("Reports", fetched.SelectSingleNode("//c[@i='mlgruopgrd']/v[@n='1' and @r='1']").InnerText);
				Assert.Equal("Orders", fetched.SelectSingleNode("//c[@i='mlgruopgrd']/v[@n='1' and @r='2']").InnerText);
				string[] services = { "ezwmngfavsrgroupd", "ezwmngfavsritemfe", "ezwmngfavsritemsa" };
				for (int i = 0; i < 3; i++)
				{
					// Outputs 10 to 12 are the three group-item tasks. Each runs its own service
					// and fills the item grid with the itemdesc data line.
					Assert.Contains("service: managefavourites " + services[i], outputs[10 + i]);
					Assert.Equal("Purchase order", EzwizardTests.Response(outputs[10 + i]).SelectSingleNode("//c[@i='mlitemgrd']/v[@n='1']").InnerText);
				}
				// The same item fetch run on tab group leaves the item grid out of the response
				// and lists groupitem under dtabs.
				Assert.Null(EzwizardTests.Response(outputs[13]).SelectSingleNode("//c[@i='mlitemgrd']"));
				Assert.NotNull(EzwizardTests.Response(outputs[13]).SelectSingleNode("trpi/scri/ii/dtabs/t[@n='groupitem']"));
			}

			example.Host host = new example.Host(System.IO.TextWriter.Null);
			SetExtension(Requests.Session(host).GetActivity("ezwizard").GetILBO("managefavourites"));
			// Output [1] is the synchronous save; with the flag set, the save service must still
			// appear there once.
			Assert.Single(Regex.Matches(Requests.Run(host, "open managefavourites", "tasksync managefavourites ezwmains4save1tr group")[1], "service: managefavourites ezwmngfavsrgrpsav"));
		}
	}
}
