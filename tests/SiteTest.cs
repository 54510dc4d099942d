/*
 * Tests the customer pages over HTTP against a site that must already be running, posting forms as
 * a browser would. Post copies the page's hidden fields, which ASP.NET postbacks need, and adds
 * the caller's fields. Row and Button pick a list row by its text and build the field that a click
 * on that row's button sends. Customer names carry a GUID so that each run's rows can be told
 * apart.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using NUnit.Framework;

namespace TELMENIA.Web
{
	/// <summary>
	/// Drives the running site (start.sh, port TELMENIA_PORT or 8080) through its pages as a user would.
	/// </summary>
	[TestFixture]
	public class SiteTest
	{
		private static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("TELMENIA_PORT") ?? "8080") + "/Web/";

		private static WebClient Client()
		{
			WebClient web = new WebClient();
			// UTF-8 is set so the pages' Chinese text compares correctly.
			web.Encoding = Encoding.UTF8;
			return web;
		}

		private static string Get(string page)
		{
			using (WebClient web = Client())
				return web.DownloadString(Site + page);
		}

		/// <summary>
		/// Posts the page's form back with its hidden fields and the given ones.
		/// </summary>
		private static string Post(string page, string html, NameValueCollection fields)
		{
			NameValueCollection form = new NameValueCollection();
			// The pattern only matches inputs written with attributes in the order type, name, id,
			// value. The values are HTML-encoded in the markup, hence the decode.
			foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
				form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
			// Add keeps both values when a name is already present instead of replacing it.
			form.Add(fields);
			using (WebClient web = Client())
				return Encoding.UTF8.GetString(web.UploadValues(Site + page, form));
		}

		private static NameValueCollection CustomerForm(string name, string salary)
		{
			NameValueCollection form = new NameValueCollection();
			// Every text box gets its own name plus a suffix, so none is empty.
			foreach (string box in "WebSite Email CustomerKey Country IDD Province CityNo City ZIP Address Tel Fax".Split(' '))
				form[box] = box + "值";
			form["CustomerName"] = name;
			form["Salary"] = salary;
			form["EmployeeNum"] = "12";
			form["Profession"] = "软件开发";
			form["CustomerSource"] = "网络";
			form["CustomerType"] = "重点客户";
			form["CustomerState"] = "已成交";
			// Posting the button's name with its caption tells the page which button was pressed.
			form["Button1"] = "保存";
			return form;
		}

		/// <summary>
		/// The list's row that holds the text.
		/// </summary>
		private static string Row(string list, string text)
		{
			// Single throws unless exactly one row holds the text, which is why names must be
			// unique.
			return list.Split(new string[] { "<tr>" }, StringSplitOptions.None).Single(row => row.Contains(text));
		}

		/// <summary>
		/// The form field of the row's button with the given caption, as a click on it posts.
		/// </summary>
		private static NameValueCollection Button(string row, string caption)
		{
			NameValueCollection form = new NameValueCollection();
			// The caption goes into the pattern unescaped, so it must hold no regex
			// metacharacters.
			form[Regex.Match(row, "name=\"([^\"]+)\" value=\"" + caption + "\"").Groups[1].Value] = caption;
			return form;
		}

		private const string NotANumber = "<span id=\"lblMsg\" style=\"color:Red;\">请给注册资金和员工人数填写整数</span>";

		[Test]
		public void CustomerPages()
		{
			string name = "网站客户" + Guid.NewGuid().ToString("N");
			StringAssert.Contains("<a href=\"AddCustomer.aspx\">添加客户</a>", Get("CustomerList.aspx"));

			// An empty salary must give the integer message and add nothing, as the next line
			// checks.
			StringAssert.Contains(NotANumber, Post("AddCustomer.aspx", Get("AddCustomer.aspx"), CustomerForm(name, "")));
			StringAssert.DoesNotContain(name, Get("CustomerList.aspx"));
			// A successful save answers with the list page, which the later steps post back from.
			string list = Post("AddCustomer.aspx", Get("AddCustomer.aspx"), CustomerForm(name, "300"));
			string row = Row(list, name);

			string detail = Post("CustomerList.aspx", list, Button(row, "查看"));
			StringAssert.Contains("<span id=\"CustomerName\">" + name + "</span>", detail);
			StringAssert.Contains("<span id=\"Salary\">300</span>", detail);
			StringAssert.Contains("<span id=\"CustomerState\">已成交</span>", detail);

			string editPage = "EditCustomer.aspx?CustomerID=" + Regex.Match(row, "CustomerID=(\\d+)").Groups[1].Value;
			string edit = Get(editPage);
			StringAssert.Contains("value=\"" + name + "\"", edit);
			StringAssert.Contains("<option selected=\"selected\" value=\"软件开发\">", edit);
			StringAssert.Contains(NotANumber, Post(editPage, edit, CustomerForm(name + "改", "四百")));
			list = Post(editPage, edit, CustomerForm(name + "改", "400"));
			row = Row(list, name + "改");

			list = Post("CustomerList.aspx", list, Button(row, "删除"));
			StringAssert.DoesNotContain(name, list);
		}

		[Test]
		public void AddFailureLogsAnError()
		{
			// A name of 101 characters is expected to make the save fail with an error response,
			// which WebClient raises as a WebException.
			WebException ex = Assert.Throws<WebException>(() => Post("AddCustomer.aspx", Get("AddCustomer.aspx"), CustomerForm(new string('长', 101), "300")));
			string error;
			using (System.IO.StreamReader reader = new System.IO.StreamReader(ex.Response.GetResponseStream()))
				error = reader.ReadToEnd();
			// The error response carries errorId=N, the id that the logged entry got.
			string errorId = Regex.Match(error, "errorId=(\\d+)").Groups[1].Value;
			string view = Get("ErrorLog/ViewError.aspx?errorId=" + errorId);
			StringAssert.Contains("<span id=\"lblErrorId\">" + errorId + "</span>", view);
			StringAssert.Contains("<span id=\"lblErrorMessage\">系统出现了未处理的错误</span>", view);
			StringAssert.Contains("TELMENIA.Web.CustomerManage.CustomerManager.AddCustomer", view);
		}
	}
}
