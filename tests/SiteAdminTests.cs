/*
 * Exercises the admin pages for site settings, templates, custom tags, info pages, clearing and
 * demo locks through a logged-in client. Results are checked in xml/web.config, in the database
 * and on the public pages. Grid actions are posted as commands such as Edit$n and Delete$n, where
 * Row finds n from the grid row holding some text. EditRow then finds the control-name prefix of
 * the row in edit mode, and the row's fields and save control are posted under that prefix.
 * Several tests change state the other tests in the collection see: the site name, the open
 * template and whole stock tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class SiteAdminTests
    {
        private const string A = "/Admin/Admin_";
        private readonly SiteFixture site;

        public SiteAdminTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each call returns a new client logged in as admin, with no page fetched yet.
        /// </summary>
        private WebClient Admin()
        {
            WebClient c = site.NewClient();
            c.LoginAdmin();
            return c;
        }

        /// <summary>Reads a setting from the site's xml/web.config.</summary>
        private string Setting(string name)
        {
            return XDocument.Load(Path.Combine(site.SiteDir, "xml", "web.config")).Root.Element(name).Value;
        }

        private static Dictionary<string, string> Form(params string[] pairs)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Arguments are name/value pairs. A later duplicate name overwrites the earlier one,
            // and an odd count throws on the missing value.
            for (int i = 0; i < pairs.Length; i += 2) form[pairs[i]] = pairs[i + 1];
            return form;
        }

        private static string TextArea(string html, string name)
        {
            // One line break right after the opening tag is skipped, as HTML drops it from
            // textarea content. The value is HTML-decoded so it can be posted back as typed, and
            // no match gives an empty string.
            Match m = Regex.Match(html, "<textarea[^>]*name=\"" + name + "\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline);
            return WebUtility.HtmlDecode(m.Groups[1].Value);
        }

        /// <summary>n of the command ("Edit$n", "Delete$n") in the first grid row holding text.</summary>
        private static string Row(string html, string text, string command)
        {
            foreach (Match tr in Regex.Matches(html, "<tr>.*?</tr>", RegexOptions.Singleline))
                if (tr.Value.Contains(text)) return Regex.Match(tr.Value, command + "\\$(\\d+)").Groups[1].Value;
            return null;
        }

        /// <summary>Edits the grid row holding text; returns the name prefix of its controls.</summary>
        private static string EditRow(WebClient c, string text)
        {
            // Posting Edit$n renders the grid again with that row in edit mode. The prefix, such
            // as gv$ctl02$, is read from the row's tbxName input.
            c.Post(Form(), "gv", "Edit$" + Row(c.Html, text, "Edit"));
            return Regex.Match(c.Html, "name=\"(gv\\$ctl\\d+\\$)tbxName\"").Groups[1].Value;
        }

        [Fact]
        public void SettingsAreShownEditedAndSavedForThePublicPages()
        {
            WebClient c = Admin();
            Assert.Contains("<span id=\"lblName\">" + Setting("SiteName") + "</span>", c.Get(A + "Config.aspx?cmd=look"));
            c.Get(A + "Config.aspx?cmd=edit");
            Assert.Contains("<option selected=\"selected\" value=\"default\">default</option>", c.Html);
            Dictionary<string, string> form = Form("tbxName", "h8站名", "ddlTemp", "default", "btnOk", "保存");
            // Unchanged fields are posted with the values the edit form shows; textareas are read
            // through TextArea.
            foreach (string n in new[] { "tbxUrl", "tbxComponName", "tbxKeyWord", "tbxPackName" }) form[n] = c.Value(n);
            foreach (string n in new[] { "tbxDesc", "tbxNotice", "tbxInfo", "tbxUserMsg", "fckxy" }) form[n] = TextArea(c.Html, n);
            // fckxy is shown from the Regxy setting, so equality also checks TextArea's newline
            // skip and decoding.
            Assert.Equal(Setting("Regxy"), form["fckxy"]);
            Assert.Contains("恭喜，更新配置信息成功！", c.Post(form));
            Assert.Equal("h8站名", Setting("SiteName"));
            // Choosing default in ddlTemp leaves default as the only open row of
            // WeldeNex_Templets; a second open row would add a line and fail the comparison.
            Assert.Equal("default", site.Sql("select T_Path from WeldeNex_Templets where T_IsOpen=1"));
            // The site name stays h8站名 after this test, which is why other tests read it from
            // web.config.
            Assert.Contains("<title>h8站名</title>", site.NewClient().Get("/Default.aspx"));
        }

        [Fact]
        public void TemplatesAreAddedOpenedOneAtATimeAndDeleted()
        {
            string dir = Path.Combine(site.SiteDir, "templets");
            // Both folders are copies of default, so they pass the folder check. Passing true to
            // File.Copy lets a second run copy over files already there.
            foreach (string copy in new[] { "h8copy", "h8move" })
            {
                Directory.CreateDirectory(Path.Combine(dir, copy));
                foreach (string f in Directory.GetFiles(Path.Combine(dir, "default"))) File.Copy(f, Path.Combine(dir, copy, Path.GetFileName(f)), true);
            }
            WebClient c = Admin();
            Assert.Contains("{GP:include,filename=", c.Get(A + "TempletsHelp.aspx"));
            Assert.Contains("<option value=\"h8copy\">h8copy</option>", c.Get(A + "Templets.aspx"));
            // rbtnlist 1 opens the new template at once, so both the Templets setting and the open
            // database row switch to h8copy.
            c.Post(Form("tbxName", "h8副本", "ddlTemplist", "h8copy", "rbtnlist", "1", "btnOk", "添加"));
            Assert.Equal("h8copy", Setting("Templets"));
            Assert.Equal("h8copy", site.Sql("select T_Path from WeldeNex_Templets where T_IsOpen=1"));
            // the open row moves to another folder, and the settings follow it
            string q = EditRow(c, ">h8副本<");
            // The row is saved by posting to its ctl00 control with cbxIsOpen on. The Config look
            // view then shows this row's name for the new path.
            c.Post(Form(q + "tbxName", "h8副本", q + "tbxPath", "h8move", q + "cbxIsOpen", "on"), q + "ctl00");
            Assert.Equal("h8move", Setting("Templets"));
            Assert.Contains("<span id=\"lblTemp\">h8副本</span>", c.Get(A + "Config.aspx?cmd=look"));
            // back to default, opened in its row
            c = Admin();
            c.Get(A + "Templets.aspx");
            string p = EditRow(c, ">default<");
            // Default is opened again through its own row, so the tests that follow run on the
            // default template.
            c.Post(Form(p + "tbxName", "default", p + "tbxPath", "default", p + "cbxIsOpen", "on"), p + "ctl00");
            Assert.Equal("default", Setting("Templets"));
            Assert.Equal("default", site.Sql("select T_Path from WeldeNex_Templets where T_IsOpen=1"));
            c = Admin();
            string html = c.Get(A + "Templets.aspx");
            // The angle brackets around the name match only a cell whose whole text is h8副本.
            c.Post(Form(), "gv", "Delete$" + Row(html, ">h8副本<", "Delete"));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_Templets where T_Name='h8副本'"));
            // a saved folder that no row holds shows as no template chosen
            string file = Path.Combine(site.SiteDir, "xml", "web.config"), saved = File.ReadAllText(file);
            try
            {
                // The Replace needs the exact element text, which is present because default was
                // opened again above. The finally block restores the file even when the assertion
                // fails.
                File.WriteAllText(file, saved.Replace("<Templets>default</Templets>", "<Templets>h8move</Templets>"));
                Assert.Contains("<span id=\"lblTemp\">未选择模板</span>", c.Get(A + "Config.aspx?cmd=look"));
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void TemplateRowRefusesEmptyNameEmptyPathAndMissingFolder()
        {
            WebClient c = Admin();
            // Each case is a name, a path and the expected tip: an empty name, an empty path, and
            // a path with no folder under templets.
            string[][] cases = { new[] { "", "default", "抱歉，模板名称不能为空！" }, new[] { "default", "", "抱歉，模板路径不能为空！" }, new[] { "default", "h8nofolder", "抱歉，不存在此模板路径！" } };
            foreach (string[] t in cases)
            {
                // The list is fetched again for each case, so every Edit post starts from the
                // plain grid.
                c.Get(A + "Templets.aspx");
                string p = EditRow(c, ">default<");
                Assert.Contains(t[2], c.Post(Form(p + "tbxName", t[0], p + "tbxPath", t[1]), p + "ctl00"));
            }
        }

        [Fact]
        public void CustomTagsAreAddedShownInTemplatesEditedAndDeleted()
        {
            WebClient c = Admin();
            c.Get(A + "CustomTemplets.aspx");
            // The name is posted as H8Tag but is then looked up and edited as h8tag, the form the
            // edit page shows.
            Assert.Contains("恭喜,操作标签成功!", c.Post(Form("tbxName", "H8Tag", "tbxValue", "<b>h8值</b>", "tbxInfo", "h8说明", "btnOk", "保存")));
            string id = site.Sql("select TempID from WeldeNex_Temp where T_FieldName='h8tag'");
            // a template of its own, served as /h8tag.html
            File.WriteAllText(Path.Combine(site.SiteDir, "templets", "default", "h8tag.htm"), "<p>{GP:Config,fieldname=\"h8tag\"/}</p>");
            Assert.Contains("<p><b>h8值</b></p>", site.NewClient().Get("/h8tag.html"));
            c.Get(A + "CustomTemplets.aspx?cmd=edit&id=" + id);
            Assert.Equal("h8tag", c.Value("tbxName"));
            c.Post(Form("tbxName", "h8tag", "tbxValue", "h8新值", "tbxInfo", "h8说明", "btnOk", "保存"));
            Assert.Equal("h8新值", site.Sql("select T_Value from WeldeNex_Temp where TempID=" + id));
            string html = c.Get(A + "CustomTemplets.aspx");
            Assert.Contains("<td>h8tag</td><td>h8说明</td>", html);
            c.Post(Form(), "gv", "Delete$" + Row(html, "<td>h8tag</td>", "Delete"));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_Temp where TempID=" + id));
        }

        [Fact]
        public void CustomTagRefusesAUsedNameAndAnEmptyValue()
        {
            // A tag row with this name already exists before the post, so the add is refused as a
            // duplicate.
            site.Sql("insert into WeldeNex_Temp (T_FieldName, T_Value) values ('h8used', 'x')");
            WebClient c = Admin();
            c.Get(A + "CustomTemplets.aspx");
            Assert.Contains("抱歉,您已经自定义过h8used标识的标签!", c.Post(Form("tbxName", "h8used", "tbxValue", "y", "btnOk", "保存")));
            c.Get(A + "CustomTemplets.aspx");
            Assert.Contains("抱歉,标签对应的内容不能为空!", c.Post(Form("tbxName", "h8empty", "tbxValue", "", "btnOk", "保存")));
        }

        [Fact]
        public void InfoPagesAreAddedShownEditedAndDeleted()
        {
            WebClient c = Admin();
            c.Get(A + "MenuManager.aspx?cmd=add");
            Assert.Contains("恭喜操作完成！", c.Post(Form("tbxName", "h8关于", "FckHtml", "<p>h8信息</p>", "btnOk", "保存")));
            string id = site.Sql("select MenuID from WeldeNex_Menu where M_Name='h8关于'");
            Assert.Contains("<p>h8信息</p>", site.NewClient().Get("/Info.aspx?id=" + id));
            Assert.Contains("<span id=\"lblName\">h8关于</span>", c.Get(A + "MenuManager.aspx?cmd=look&id=" + id));
            c.Get(A + "MenuManager.aspx?cmd=edit&id=" + id);
            Assert.Equal("h8关于", c.Value("tbxName"));
            c.Post(Form("tbxName", "h8关于二", "FckHtml", "<p>h8改</p>", "btnOk", "保存"));
            Assert.Equal("h8关于二|<p>h8改</p>", site.Sql("select M_Name, M_Html from WeldeNex_Menu where MenuID=" + id));
            string html = c.Get(A + "Menu.aspx");
            // The pager text 第x/y页 gives the last page number y. The row is looked for on that
            // page, and Pager is posted only when there is more than one page.
            string last = Regex.Match(html, "第\\d+/(\\d+)页").Groups[1].Value;
            if (last != "1") html = c.Post(Form(), "Pager", last);
            c.Post(Form(), "gv", "Delete$" + Row(html, ">h8关于二<", "Delete"));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_Menu where MenuID=" + id));
        }

        [Fact]
        public void ClearingDeletesOldNewsAndMembersAndEmptiesTheStockTables()
        {
            site.Sql("insert into WeldeNex_New (N_Title, N_DateTime) values ('h8旧闻', '1990-01-01'), ('h8近闻', '2000-01-01');"
                + " insert into WeldeNex_User (U_UserName, U_JoinTime) values ('h8旧会员', '1990-01-01'), ('h8近会员', '2000-01-01');"
                + " insert into WeldeNex_ValidateGp (V_GpName) values ('h8'); insert into WeldeNex_CommendGp (C_GpNameO) values ('h8');"
                + " insert into WeldeNex_History (H_GpName) values ('h8'); insert into WeldeNex_Actual (A_GpName) values ('h8')");
            // Counting days since 1995-01-01 puts the cutoff at about that date. The 1990 rows
            // fall before it and are cleared, while the 2000 rows stay.
            string days = ((int)(DateTime.Now - new DateTime(1995, 1, 1)).TotalDays).ToString();
            WebClient c = Admin();
            c.Get(A + "Clear.aspx");
            // Checkbox values 1 and 2 clear both the news and the member rows older than the
            // cutoff, as the two queries below confirm.
            Assert.Contains("会员数据清理成功", c.Post(Form("cbxClearData$0", "1", "cbxClearData$1", "2", "tbxDays", days, "btnClear", "清除")));
            Assert.Equal("h8近闻", site.Sql("select N_Title from WeldeNex_New where N_Title like 'h8%'"));
            Assert.Equal("h8近会员", site.Sql("select U_UserName from WeldeNex_User where U_UserName like 'h8%'"));
            // The four checkboxes empty the ValidateGp, CommendGp, History and Actual tables
            // completely, including rows other tests in the collection inserted.
            Assert.Contains("会员实战数据清空成功", c.Post(Form("cbxClearGp$0", "1", "cbxClearGp$1", "2", "cbxClearGp$2", "3", "cbxClearGp$3", "4", "Button1", "清空")));
            Assert.Equal("0", site.Sql("select (select count(*) from WeldeNex_ValidateGp) + (select count(*) from WeldeNex_CommendGp) + (select count(*) from WeldeNex_History) + (select count(*) from WeldeNex_Actual)"));
        }

        [Fact]
        public void ClearingRefusesDaysThatAreNoNumber()
        {
            WebClient c = Admin();
            c.Get(A + "Clear.aspx");
            // A days value that is not a number gets the tip asking how many days back to clear.
            Assert.Contains("请填写要清除几天前的数据!", c.Post(Form("cbxClearData$0", "1", "tbxDays", "h8", "btnClear", "清除")));
        }

        [Fact]
        public void DemoLockedPagesShowOnlyTheDemoTip()
        {
            WebClient c = Admin();
            foreach (string page in new[] { "Admin", "Fso", "CustomPageManager" })
            {
                string html = c.Get(A + page + ".aspx");
                Assert.Contains("演示站点，不提供此功能！", html);
                // Having no form element shows that the locked pages render only the tip.
                Assert.DoesNotContain("<form", html);
            }
        }
    }
}
