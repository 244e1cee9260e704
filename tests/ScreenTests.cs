/*
 * Tests the ezwizard activity and its main screen by driving the example host with request lines,
 * as in the other test file, and by calling CActivity and IILBO objects taken from the session.
 * Request outputs are read in two ways: Response parses the first line as the XML response, and
 * the other lines are searched for service:, url: and message: text. Log collects the service
 * lines that show up in a query's output. Services that PreProcess calls run outside a request
 * show up there too. Response and Log are also used by the help, link and favourites tests.
 */
using System.Xml;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core;
using Xunit;

namespace tests
{
	public class ActivityTests
	{
		[Fact]
		public void ActivityHandsOutNumbersAndDisposesTheFourScreens()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			// The activity comes from a session that Requests.Session made with a query request.
			CActivity activity = Requests.Session(host).GetActivity("ezwizard");
			foreach (string sILBO in new[] { "ezwizard", "ezwizacthelp", "ezwizard_linkui", "managefavourites" })
			{
				IILBO screen = activity.GetILBO(sILBO);
				// A screen's ICT_ILBOCODE context holds its own ILBO name.
				Assert.Equal(sILBO, screen.GetContextValue("ICT_ILBOCODE"));
				// GetILBO keeps handing back one cached screen until DisposeILBO, after which a
				// new one is built.
				Assert.Same(screen, activity.GetILBO(sILBO));
				// Instance 2 from GetILBOEx is cached apart from the plain screen and from
				// instance 1. Disposing it makes the next call build a new one.
				IILBO second = activity.GetILBOEx(sILBO, 2);
				Assert.NotSame(screen, second);
				Assert.Same(second, activity.GetILBOEx(sILBO, 2));
				Assert.NotSame(second, activity.GetILBOEx(sILBO, 1));
				activity.DisposeILBOEx(sILBO, 2);
				Assert.NotSame(second, activity.GetILBOEx(sILBO, 2));
				activity.DisposeILBO(sILBO);
				Assert.NotSame(screen, activity.GetILBO(sILBO));
			}
			activity.SetContextValue("SCT_OU", "2");
			Assert.Equal("2", activity.GetContextValue("SCT_OU"));

			// "open ezwizard 2" opens instance 2, and the set and task that follow act on that
			// instance.
			string[] outputs = Requests.Run(host, "open ezwizard 2", "set ezwizard txtcomment1 txtcomment1 two", "task ezwizard ezwmainscfetchbtr favorites");
			Assert.Contains("service: ezwizard ezwmscrsrfetchb txtcomment1=two", outputs[2]);
			// The value lands only in instance 2; the default screen's txtcomment1 stays empty.
			Assert.Equal("two", activity.GetILBOEx("ezwizard", 2).GetControl("txtcomment1").GetControlValue("txtcomment1"));
			Assert.Equal(string.Empty, activity.GetILBO("ezwizard").GetControl("txtcomment1").GetControlValue("txtcomment1"));
		}

		[Fact]
		public void UnknownScreenOrContextLeavesAMessage()
		{
			// An unknown ILBO is reported in the same request's output as Act0001. The last open
			// after the close must run init again.
			string[] outputs = Requests.Run("open nosuchilbo", "open ezwizard", "close ezwizard", "open ezwizard");
			Assert.Contains("message: Act0001 Invalid ILBO", outputs[0]);
			Assert.Contains("service: ezwizard ezwmscrsrinit", outputs[3]);

			example.Host host = new example.Host(System.IO.TextWriter.Null);
			CActivity activity = Requests.Session(host).GetActivity("ezwizard");
			// An unknown context name on the activity throws. The same lookup on a screen gives
			// null, as ParentContextsUnknownControlAndReset checks.
			Assert.Throws<System.Exception>(() => activity.GetContextValue("nosuch"));
		}
	}

	public class EzwizardTests
	{
		[Fact]
		public void OpenRunsInitThenFetchAndAnswersTheScreen()
		{
			string[] outputs = Requests.Run("data txtshortcutkey F3", "open ezwizard", "tab ezwizard favorites", "tab ezwizard nosuch");
			string open = outputs[1];
			// Comparing positions in one output checks that init is printed before fetch.
			Assert.True(open.IndexOf("service: ezwizard ezwmscrsrinit") < open.IndexOf("service: ezwizard ezwmscrsrfet"));
			XmlDocument response = Response(open);
			XmlElement ii = (XmlElement)response.SelectSingleNode("trpi/scri/ii");
			// The main screen answers with an at attribute and ttype NOTHELP. When it is launched
			// as help from the wizard, ttype becomes HELP, as the link test checks.
			Assert.True(ii.HasAttribute("at"));
			Assert.Equal("NOTHELP", ii.GetAttribute("ttype"));
			Assert.NotNull(response.SelectSingleNode("trpi/scri/ci/c[@i='hdnhdncustomer']"));
			Assert.Contains("url: ezwizard_ezwizard.htm", open);
			// The data line F3 reaches txtshortcutkey when the favorites tab is rendered.
			Assert.Equal("F3", Response(outputs[2]).SelectSingleNode("trpi/scri/ci/c[@i='txtshortcutkey']").InnerText);
			// Screen URLs take the form activity_ilbo.htm, with _tab added for a tab, as in
			// ezwizard_ezwizard_favorites.htm.
			Assert.Contains("url: ezwizard_ezwizard_favorites.htm", outputs[2]);
			Assert.Contains("message: ILBO0105 Invalid TabName", outputs[3]);
		}

		[Fact]
		public void ScreenIsBuiltWithTabsControlsAndSyncPreProcesses()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			SessionManager session = Requests.Session(host);
			IILBO screen = session.GetActivity("ezwizard").GetILBO("ezwizard");
			// All three PreProcess flags are set for this screen.
			Assert.True(screen.IsPreProcess1 && screen.IsPreProcess2 && screen.IsPreProcess3);
			int nControls = 0;
			foreach (string sTab in new[] { "bookmark", "businessprocess", "favorites", "mainpage", "menumap", "menutag", "myinbox", "mytools", "notepad", "preference", "systemparameters", "wizard", "wizard1" })
			{
				Assert.Equal(sTab, screen.GetTabControl(sTab).ID);
				foreach (string sControlID in screen.GetTabControl(sTab).GetControls())
				{
					Assert.Equal(sControlID, ((Control)screen.GetControl(sControlID)).ID);
					nControls++;
				}
			}
			// 107 is the sum of the controls listed by the 13 tabs, so adding or removing a
			// control on any tab changes it.
			Assert.Equal(107, nControls);
			foreach (string sControlID in new[] { "rvwrt_cctxt_component", "rvwrt_cctxt_ou", "rvwrt_lctxt_ou" })
				Assert.NotNull(screen.GetControlX(sControlID));
			Assert.IsType<Multiline>(screen.GetControl("mlwizardml"));
			Assert.IsType<Combo>(screen.GetControl("cmbcmbsearchby"));
			Assert.NotNull(screen.GetLayoutControl("businessprocesstree"));

			screen.GetControl("txtcomment1").SetControlValue("txtcomment1", "note");
			Assert.True(screen.PreProcess2());
			Assert.True(screen.PreProcess3());
			// A value set directly on the control is sent with both services that PreProcess2 and
			// PreProcess3 run, init first. Log reads them from the next query's output.
			Assert.Equal(new[] { "ezwizard ezwmscrsrinit txtcomment1=note", "ezwizard ezwmscrsrfet txtcomment1=note" }, Log(host));

			XmlDocument response = new XmlDocument();
			XmlNode scri = response.AppendChild(response.CreateElement("trpi")).AppendChild(response.CreateElement("scri"));
			// GetScreenData writes into the scri node the caller supplies: one c element per
			// control and one v per view, keyed by n.
			screen.GetScreenData("myinbox", scri);
			Assert.Equal("note", scri.SelectSingleNode("ci/c[@i='txtcomment1']/v[@n='txtcomment1']").InnerText);
			Assert.Equal("ezwizard_ezwizard_wizard1.htm", screen.GetDisplayURL("wizard1"));
		}

		[Fact]
		public void ServiceTaskRendersItsControlsOnItsTabAndMarksTheOthersDirty()
		{
			// The two data lines become two grid rows. The task is run on favorites, twice on
			// myinbox (queued and synchronous), and then synchronously on favorites.
			string[] outputs = Requests.Run("data mlfavgrid fav one", "data mlfavgrid fav two", "open ezwizard",
				"set ezwizard txtfavoritescontent txtfavoritescontent mine",
				"task ezwizard ezwmainscfetchbtr favorites", "task ezwizard ezwmainscfetchbtr myinbox", "tasksync ezwizard ezwmainscfetchbtr myinbox", "tasksync ezwizard ezwmainscfetchbtr favorites");
			// The .* lets other control values come between the service name and
			// txtfavoritescontent.
			Assert.Matches("service: ezwizard ezwmscrsrfetchb .*txtfavoritescontent=mine", outputs[4]);
			XmlNodeList rows = Response(outputs[4]).SelectNodes("trpi/scri/ci/c[@i='mlfavgrid']/v");
			Assert.Equal(new[] { "fav one", "fav two" }, new[] { rows[0].InnerText, rows[1].InnerText });
			foreach (string output in new[] { outputs[5], outputs[6] })
			{
				Assert.Contains("service: ezwizard ezwmscrsrfetchb", output);
				// Run from the myinbox tab, the service still runs, but the grid stays out of the
				// response and favorites is listed under dtabs.
				Assert.Null(Response(output).SelectSingleNode("//c[@i='mlfavgrid']"));
				Assert.NotNull(Response(output).SelectSingleNode("trpi/scri/ii/dtabs/t[@n='favorites']"));
			}
			// Run again from favorites, the task renders both rows.
			Assert.Equal(2, Response(outputs[7]).SelectNodes("trpi/scri/ci/c[@i='mlfavgrid']/v").Count);
		}

		[Fact]
		public void EveryServiceTaskSetsItsTaskTypeAndRunsItsService()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			Requests.Run(host, "open ezwizard");
			IContext context = Requests.Session(host).GetContextObject();
			// Each row holds the task name, the service it must run and the task type it must
			// leave in SCT_LASTTASK_TYPE. In the first row the task and service share a name.
			string[,] tasks = { { "ezwmainscdelet1ui", "ezwmainscdelet1ui", "UI" }, { "ezwmainsccreatetr", "ezwmscrsrcrwiz", "TRANS" }, { "ezwmainscdeletetr", "ezwmscrsrdelmsg", "TRANS" },
				{ "ezwmainscfetchctr", "ezwmscrsrftchct", "TRANS" }, { "ezwmainscupdatetr", "ezwmscrsrupdcm", "TRANS" }, { "ezwmainscwizadstr", "ezwmscrsrwstdel", "TRANS" },
				{ "ezwmainscapplsmlk", "ezwmscrsrapplsm", "LINK" }, { "ezwmainscwizarulk", "ezwmscrsrwizaru", "LINK" }, { "ezwmainscmodlstui", "ezwmscrsrmodlst", "UI" } };
			for (int i = 0; i < tasks.GetLength(0); i++)
			{
				foreach (string sRequest in new[] { "task", "tasksync" })
				{
					// The context object was taken once before the loop, so it is read again after
					// each request here.
					string output = Requests.Run(host, sRequest + " ezwizard " + tasks[i, 0] + " mainpage")[0];
					Assert.Contains("service: ezwizard " + tasks[i, 1], output);
					Assert.Equal(tasks[i, 2], context.GetContextValue("SCT_LASTTASK_TYPE"));
				}
			}
		}

		[Fact]
		public void FailingTaskLeavesAMessage()
		{
			// The error data line makes the first wizard-name task fail with SRV0001 and that
			// text. The second run of the same task prints no message.
			string[] outputs = Requests.Run("open ezwizard", "data error Wizard name already exists", "task ezwizard ezwmainscwizarnlk wizard1", "task ezwizard ezwmainscwizarnlk wizard1");
			Assert.Contains("message: SRV0001 Wizard name already exists", outputs[2]);
			Assert.DoesNotContain("message:", outputs[3]);
		}

		[Fact]
		public void TreeTaskRendersTheNodesWithTheirImages()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			// Tree data rows read node id|parent id|text|node type, so n2 is an Orders node under
			// n1 of type businessprocess.
			Requests.Run(host, "open ezwizard", "data businessprocesstree n1|0|Sales|root", "data businessprocesstree n2|n1|Orders|businessprocess");
			foreach (string sTask in new[] { "ezw_mainsctvwbusui", "ezwmainscapplsdtr", "ezwmainscapplsrtr", "ezwmainscmodlsatr", "ezwmainscmodlsgtr", "ezwmainscmodlsmtr", "ezwmainscselmottr" })
			{
				XmlDocument response = Response(Requests.Run(host, "task ezwizard " + sTask + " wizard")[0]);
				XmlNodeList nodes = response.SelectNodes("trpi/scri/tree[@i='businessprocesstree']/n");
				Assert.Equal(2, nodes.Count);
				Assert.Equal("n1", ((XmlElement)nodes[1]).GetAttribute("p"));
				Assert.Equal("Orders", ((XmlElement)nodes[1]).GetAttribute("t"));
				// The image comes from the default node-type configuration looked up for tree
				// businessprocesstree and type businessprocess.
				Assert.Equal("../Themes/Treecontrol/Images/folder.gif", ((XmlElement)nodes[1]).GetAttribute("img"));
			}
			string[] outputs = Requests.Run(host, "select ezwizard businessprocesstree n2", "tab ezwizard wizard", "task ezwizard ezwmainscapplsrtr myinbox", "reset ezwizard", "tab ezwizard wizard");
			// The selection made on n2 comes back as the tree's sel attribute when the wizard tab
			// is rendered.
			Assert.Equal("n2", ((XmlElement)Response(outputs[1]).SelectSingleNode("trpi/scri/tree")).GetAttribute("sel"));
			// A tree task run from myinbox leaves the tree out and lists wizard under dtabs. After
			// the reset, rendering the wizard tab shows no tree.
			Assert.Null(Response(outputs[2]).SelectSingleNode("//tree"));
			Assert.NotNull(Response(outputs[2]).SelectSingleNode("trpi/scri/ii/dtabs/t[@n='wizard']"));
			Assert.Null(Response(outputs[4]).SelectSingleNode("//tree"));
		}

		[Fact]
		public void InboxActionLaunchesTheNamedScreenWithItsSubData()
		{
			// Fields are separated by ::#::, and {0} takes the action type. The last field uses
			// ::~:: to give control txtactname, view txtactname and value purchase for the
			// launched ezwizacthelp screen.
			string sAction = "set ezwizard txtperformedaction txtperformedaction 1::#::1::#::Purchase::#::p::#::{0}::#::c::#::6::#::7::#::ezwizard::#::ezwizacthelp::#::10::#::txtactname::~::txtactname::~::purchase";
			foreach (string sRequest in new[] { "task", "tasksync" })
			{
				foreach (string sType in new[] { "launch", "edklaunch" })
				{
					// Both launch and edklaunch must open the help screen with txtactname set to
					// purchase and send it with the help fetch.
					string[] outputs = Requests.Run("open ezwizard", string.Format(sAction, sType), sRequest + " ezwizard ezwmainscperfortr myinbox", "open ezwizacthelp");
					Assert.Contains("url: ezwizard_ezwizacthelp.htm", outputs[2]);
					Assert.Equal("purchase", Response(outputs[3]).SelectSingleNode("//c[@i='txtactname']").InnerText);
					Assert.Contains("service: ezwizacthelp ezwmainsnsrfet actname=purchase", outputs[3]);
				}
				string[] other = Requests.Run("open ezwizard", string.Format(sAction, "approve"), sRequest + " ezwizard ezwmainscperfortr myinbox",
					"set ezwizard txtperformedaction txtperformedaction", sRequest + " ezwizard ezwmainscperfortr myinbox");
				// The approve action runs the perform service and launches nothing.
				Assert.Contains("service: ezwizard ezwmscrsrperfor", other[2]);
				Assert.DoesNotContain("url:", other[2]);
				// An empty performed-action value makes the task fail with ILBO0009, the text of
				// an array-index exception, and no URL.
				Assert.Contains("message: ILBO0009 Index was outside the bounds of the array.", other[4]);
				Assert.DoesNotContain("url:", other[4]);
			}
		}

		[Fact]
		public void LinksToManageFavouritesActivityHelpAndTheWizardLinkScreen()
		{
			foreach (string sRequest in new[] { "task", "tasksync" })
			{
				// Indexes in this sequence are fixed. [7] is the favourites link and [8] the help
				// link from wizard1. [10] selects help row 2 and [11] returns. [12] renders
				// wizard1 with that row. [16] is the task that links to the wizard link screen and
				// [17] opens it. [18] is the step-link task.
				string[] outputs = Requests.Run("data activityname purchase", "data activityname sales", "data activitydesc Purchase order", "data activitydesc Sales order", "data actlaunchkey key1", "data actlaunchkey key2",
					"open ezwizard", sRequest + " ezwizard ezwmainsclnkmanlk", sRequest + " ezwizard ezwmainscnew_athp wizard1", "open ezwizacthelp",
					"select ezwizacthelp mlactivityml 2", "return ezwizacthelp", "tab ezwizard wizard1",
					"set ezwizard hdnwiz_link_ctrl1 hdnwiz_link_ctrl1 first", "set ezwizard hdnwiz_link_date_ctrl2 hdnwiz_link_date_ctrl2 2026-12-10",
					"set ezwizard hdnwiz_link_num_ctrl3 hdnwiz_link_num_ctrl3 12.5", sRequest + " ezwizard ezwmainsctskwizlk", "open ezwizard_linkui",
					sRequest + " ezwizard ezwmainscsteplalk");
				Assert.Contains("url: ezwizard_managefavourites.htm", outputs[7]);
				Assert.Contains("url: ezwizard_ezwizacthelp.htm", outputs[8]);
				Assert.Equal("HELP", ((XmlElement)Response(outputs[9]).SelectSingleNode("trpi/scri/ii")).GetAttribute("ttype"));
				Assert.Contains("url: ezwizard_ezwizard.htm", outputs[11]);
				XmlDocument wizard1 = Response(outputs[12]);
				// Row 2's three columns come back into wizard1's new-activity controls: sales,
				// Sales order and key2.
				Assert.Equal("sales", wizard1.SelectSingleNode("//c[@i='dspnew_activityname']").InnerText);
				Assert.Equal("Sales order", wizard1.SelectSingleNode("//c[@i='txtnew_activitydesc']").InnerText);
				Assert.Equal("key2", wizard1.SelectSingleNode("//c[@i='hdnnew_activitykey']").InnerText);
				Assert.Contains("url: ezwizard_ezwizard_linkui.htm", outputs[16]);
				XmlDocument linkui = Response(outputs[17]);
				Assert.Equal("first", linkui.SelectSingleNode("//c[@i='hdnwiz_link_ctrl1']").InnerText);
				Assert.Equal("2026-12-10", linkui.SelectSingleNode("//c[@i='hdnwiz_link_date_ctrl2']").InnerText);
				Assert.Equal("12.5", linkui.SelectSingleNode("//c[@i='hdnwiz_link_num_ctrl3']").InnerText);
				// The step-link task with no wizard details prints neither a service nor a
				// message.
				Assert.DoesNotContain("service:", outputs[18]);
				Assert.DoesNotContain("message:", outputs[18]);
			}
		}

		[Fact]
		public void StandardWizardLinkLaunchesOrSavesTheCapturedValues()
		{
			// The ilbo entry maps txtactname on ezwizacthelp to hdnwiz_link_ctrl3 on
			// ezwizard_linkui. The step entry maps column 3 of mlactivityml to txtactname. The
			// asserts below follow both mappings.
			string sLinkData = "<link_data><ilbo><di sq='2' sil='ezwizacthelp' til='ezwizard_linkui' scid='txtactname' scvn='txtactname' tcid='hdnwiz_link_ctrl3' tcvn='hdnwiz_link_ctrl3'/></ilbo>"
				+ "<step><di tsq='3' ssq='1' scid='mlactivityml' scvn='3' tcid='txtactname' tcvn='txtactname'/></step></link_data>";
			// The standard link task reads its action from the RVWRTQS_WIZARDDET query string. [1]
			// runs it before any query, [3] launches help, [8] saves, [10] launches the link
			// screen and [11] opens it.
			string[] outputs = Requests.Run("open ezwizard", "task ezwizard tskstdwizardlink",
				"query RVWRTQS_WIZARDDET=actntype:launch,tc:1,ta:ezwizard,ti:ezwizacthelp", "task ezwizard tskstdwizardlink",
				"set ezwizard hdnnew_activitykey hdnnew_activitykey " + sLinkData, "open ezwizacthelp", "set ezwizacthelp txtactname txtactname captured",
				"query RVWRTQS_WIZARDDET=actntype:savetask,tc:1,ta:ezwizard,ti:ezwizard_linkui,sc:x,sa:ezwizard,si:ezwizacthelp,lnkt:ilbo,psno:1,sno:2",
				"task ezwizard tskstdwizardlink", "query RVWRTQS_WIZARDDET=actntype:launch,tc:1,ta:ezwizard,ti:ezwizard_linkui", "task ezwizard tskstdwizardlink",
				"open ezwizard_linkui");
			// Without wizard details in the query string, the task fails with ILBO0009 and opens
			// nothing.
			Assert.Contains("message: ILBO0009", outputs[1]);
			Assert.DoesNotContain("url:", outputs[1]);
			Assert.Contains("url: ezwizard_ezwizacthelp.htm", outputs[3]);
			Assert.DoesNotContain("url:", outputs[8]);
			Assert.Contains("url: ezwizard_ezwizard_linkui.htm", outputs[10]);
			// The value typed on the help screen before the savetask is carried into
			// hdnwiz_link_ctrl3 by the ilbo mapping.
			Assert.Equal("captured", Response(outputs[11]).SelectSingleNode("//c[@i='hdnwiz_link_ctrl3']").InnerText);

			string[] step = Requests.Run("data activityname purchase", "data activityname sales", "open ezwizard", "set ezwizard hdnnew_activitykey hdnnew_activitykey " + sLinkData,
				"open ezwizacthelp", "select ezwizacthelp mlactivityml 2",
				"query RVWRTQS_WIZARDDET=actntype:savetask,tc:1,ta:ezwizard,ti:ezwizacthelp,sc:x,sa:ezwizard,si:ezwizacthelp,lnkt:step,psno:1,sno:3",
				"task ezwizard tskstdwizardlink", "query RVWRTQS_WIZARDDET=actntype:launch,tc:1,ta:ezwizard,ti:ezwizacthelp", "task ezwizard tskstdwizardlink", "open ezwizacthelp");
			// step[10] is the final open. Row 2's column 3, sales, is carried into txtactname by
			// the step mapping saved with sno 3.
			Assert.Equal("sales", Response(step[10]).SelectSingleNode("//c[@i='txtactname']").InnerText);
		}

		[Fact]
		public void ParentContextsUnknownControlAndReset()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			SessionManager session = Requests.Session(host);
			foreach (string sILBO in new[] { "ezwizard", "ezwizacthelp", "ezwizard_linkui", "managefavourites" })
			{
				IILBO screen = session.GetActivity("ezwizard").GetILBO(sILBO);
				// Parent context values set on each screen come back through its
				// rvwrt_cctxt_component and rvwrt_cctxt_ou controls. ICT_LAUNCHINGOU is only read
				// back as context.
				screen.SetContextValue("ICT_PARENTCOMPONENT", "ezWizard");
				screen.SetContextValue("ICT_PARENTOU", "2");
				screen.SetContextValue("ICT_LAUNCHINGOU", "3");
				Assert.Equal("ezWizard", screen.GetControl("rvwrt_cctxt_component").GetControlValue("rvwrt_cctxt_component"));
				Assert.Equal("2", screen.GetControl("rvwrt_cctxt_ou").GetControlValue("rvwrt_cctxt_ou"));
				Assert.Equal("3", screen.GetContextValue("ICT_LAUNCHINGOU"));
				// An unknown context name on a screen gives null, unlike on the activity, which
				// throws.
				Assert.Null(screen.GetContextValue("ICT_NOSUCH"));
				string output = Requests.Run(host, "set " + sILBO + " nosuchcontrol nosuchcontrol x")[0];
				// Setting a control the screen does not have is reported as ILBO0004 in that
				// request's output.
				Assert.Contains("message: ILBO0004 Invalid ControlID", output);
			}
			string[] outputs = Requests.Run(host, "open ezwizard", "set ezwizard txtcomment1 txtcomment1 note", "reset ezwizard", "tab ezwizard myinbox");
			// After the reset, the tab still renders txtcomment1 but with no value element, and
			// with no lci/l entries.
			Assert.Null(Response(outputs[3]).SelectSingleNode("//c[@i='txtcomment1']/v"));
			Assert.NotNull(Response(outputs[3]).SelectSingleNode("//c[@i='txtcomment1']"));
			Assert.Null(Response(outputs[3]).SelectSingleNode("//lci/l"));
		}

		[Fact]
		public void LinkDataFillsTheWizardLinkControls()
		{
			example.Host host = new example.Host(System.IO.TextWriter.Null);
			IILBO screen = Requests.Session(host).GetActivity("ezwizard").GetILBO("ezwizard");
			// Only link id ezwizardlinkid fills the hdnwiz_link controls of the same names. The
			// same kind of item under ezeeview leaves its control empty.
			screen.SetDataItem("ezwizardlinkid", "hdnwiz_link_ctrl10", 1, "ten");
			screen.SetDataItem("ezwizardlinkid", "hdnwiz_link_datetime_ctrl1", 1, "2026-12-10 10:00");
			screen.SetDataItem("ezeeview", "hdnwiz_link_ctrl1", 1, "ignored");
			Assert.Equal("ten", screen.GetControl("hdnwiz_link_ctrl10").GetControlValue("hdnwiz_link_ctrl10"));
			Assert.Equal("2026-12-10 10:00", screen.GetControl("hdnwiz_link_datetime_ctrl1").GetControlValue("hdnwiz_link_datetime_ctrl1"));
			Assert.Equal(string.Empty, screen.GetControl("hdnwiz_link_ctrl1").GetControlValue("hdnwiz_link_ctrl1"));
		}

		public static XmlDocument Response(string output)
		{
			XmlDocument response = new XmlDocument();
			// Only the first line is parsed, so the XML response must stay on one line ahead of
			// the service, url and message lines.
			response.LoadXml(output.Split('\n')[0]);
			return response;
		}

		public static string[] Log(example.Host host)
		{
			System.Collections.Generic.List<string> services = new System.Collections.Generic.List<string>();
			// The query is a request of its own, so calling Log also sends a request to the host.
			// Each kept line loses its 9-character "service: " prefix and any trailing carriage
			// return.
			foreach (string sLine in Requests.Run(host, "query")[0].Split('\n'))
				if (sLine.StartsWith("service: "))
					services.Add(sLine.Substring(9).TrimEnd('\r'));
			return services.ToArray();
		}
	}
}
