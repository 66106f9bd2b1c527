/*
 * Covers member registration, form and Ajax login, the member centre, admin member and member-type
 * management and contracts, all through the fixture's client against the shared site database.
 * Member seeds users straight into WeldeNex_User with a known password so tests skip registration,
 * and Col reads values back with columns joined by '|'. Every seeded name starts with h6- and is
 * unique to its test, since the database is shared by the whole "Site" collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SollaNor.Common;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class MembersTests
    {
        private readonly SiteFixture site;

        public MembersTests(SiteFixture site)
        {
            this.site = site;
        }

        private static readonly Dictionary<string, string> None = new Dictionary<string, string>();

        /// <summary>
        /// Takes alternating field names and values; an odd count makes kv[i + 1] throw, and a
        /// repeated name keeps the later value.
        /// </summary>
        private static Dictionary<string, string> Form(params string[] kv)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            for (int i = 0; i < kv.Length; i += 2) f[kv[i]] = kv[i + 1];
            return f;
        }

        /// <summary>
        /// Stores Input.MD5("secret1"), the same short hash the site keeps, so secret1 logs in;
        /// type is 1, state 0 is unapproved and 1 approved, and the new UserID comes back through
        /// SQLite's last_insert_rowid.
        /// </summary>
        private string Member(string name, int state)
        {
            return site.Sql("insert into WeldeNex_User (U_UserName, U_Pwd, U_TrueName, U_UserTypeID, U_State) values ('" + name + "', '"
                + Input.MD5("secret1") + "', '" + name + "-true', 1, " + state + "); select last_insert_rowid();");
        }

        /// <summary>
        /// The name is placed between quotes as is, so it must hold no single quote; with no
        /// matching row the result is empty, which the deletion checks rely on.
        /// </summary>
        private string Col(string cols, string name, string table = "WeldeNex_User", string key = "U_UserName")
        {
            return site.Sql("select " + cols + " from " + table + " where " + key + "='" + name + "'");
        }

        /// <summary>
        /// Loads the form first so the post carries the page's current state; fields not under test
        /// get fixed valid values.
        /// </summary>
        private static string Register(WebClient c, string name, string pwd, string conPwd, string tel)
        {
            c.Get("/UserReg.aspx");
            return c.Post(Form("tbxname", name, "tbxpwd", pwd, "tbxConpwd", conPwd, "tbxTel", tel, "tbxTName", "True " + name, "tbxMoney", "1000", "ddlType", "1", "ddlSex", "1", "ddlQues", "我的出生地是？", "btnLogin", "同意协议并注册"));
        }

        private static WebClient Login(SiteFixture site, string name, string pwd)
        {
            WebClient c = site.NewClient();
            c.Get("/UserLogin.aspx");
            c.Post(Form("tbxUser", name, "tbxPwd", pwd, "btnLogin", "登录"));
            return c;
        }

        /// <summary>The UniqueID prefix (gv$ctlNN$) of the grid row showing the text.</summary>
        private static string Row(string html, string text)
        {
            // Takes the first row whose cell text equals the text and returns its gv$ctlNN$
            // prefix; adding a control id such as lbtnDel gives the UniqueID to post.
            return Regex.Match(Regex.Split(html, "<tr").First(r => r.Contains(">" + text + "<")), @"gv\$ctl\d+\$").Value;
        }

        [Fact]
        public void RegistrationStoresAnUnapprovedMemberAndLogsIn()
        {
            WebClient c = site.NewClient();
            string form = c.Get("/UserReg.aspx");
            Assert.Contains("请遵守本站会员协议。", form);
            Assert.Contains("<option value=\"1\">普通会员</option>", form);
            Assert.Contains("恭喜，注册成功！", Register(c, "h6-reg", "secret1", "secret1", "13800000000"));
            // A registered member starts unapproved (state 0) with the password kept as the short
            // MD5 hash.
            Assert.Equal("0|1|True h6-reg|" + Input.MD5("secret1"), Col("U_State, U_UserTypeID, U_TrueName, U_Pwd", "h6-reg"));
            // The client is already recognised by the member centre, which only shows the waiting
            // message.
            Assert.Contains("您的会员资格正在审核中", c.Get("/UserManage.aspx"));
        }

        [Fact]
        public void RegistrationTipsForMissingOrWrongFieldsAndATakenName()
        {
            Member("h6-taken", 0);
            WebClient c = site.NewClient();
            Assert.Contains("抱歉，用户名不能为空！", Register(c, "", "secret1", "secret1", "1"));
            Assert.Contains("抱歉，密码不能为空！", Register(c, "h6-bad", "", "", "1"));
            Assert.Contains("抱歉，两次密码输入不一样！", Register(c, "h6-bad", "secret1", "other", "1"));
            Assert.Contains("抱歉，联系电话不能为空！", Register(c, "h6-bad", "secret1", "secret1", ""));
            // Register re-gets the form before each post, so one client serves every case.
            Assert.Contains("抱歉，用户名已经存在", Register(c, "h6-taken", "secret1", "secret1", "1"));
            // No refused post stored h6-bad, and the taken name still has a single row.
            Assert.Equal("0", Col("count(*)", "h6-bad"));
            Assert.Equal("1", Col("count(*)", "h6-taken"));
        }

        [Fact]
        public void LoginCountsTheVisitAndGoesToTheMemberCentre()
        {
            Member("h6-login", 1);
            WebClient c = Login(site, "h6-login", "secret1");
            Assert.Contains("恭喜，登录成功！');location.href='UserManage.Aspx'", c.Html);
            // One login counts once, records the loopback address and sets the last-login time, so
            // the is not null test yields 1.
            Assert.Equal("1|127.0.0.1|1", Col("U_LoginCount, U_LastLoginIp, U_LastLoginTime is not null", "h6-login"));
        }

        [Fact]
        public void LoginTipsForEmptyFieldsUnknownNameAndWrongPassword()
        {
            Member("h6-login2", 1);
            Assert.Contains("抱歉，用户名不能为空！", Login(site, "", "x").Html);
            Assert.Contains("抱歉，密码不能为空！", Login(site, "h6-login2", "").Html);
            Assert.Contains("抱歉，您输入的用户名不正确！", Login(site, "h6-nobody", "x").Html);
            Assert.Contains("抱歉，您输入的密码不正确！", Login(site, "h6-login2", "wrong").Html);
            // The wrong-password attempt must not raise the count.
            Assert.Equal("0", Col("U_LoginCount", "h6-login2"));
        }

        [Fact]
        public void AjaxLoginAnswersSuccessAndLogsIn()
        {
            Member("h6-ajax", 1);
            WebClient c = site.NewClient();
            string xml = c.Get("/Ajax.aspx?user=h6-ajax&pwd=secret1");
            // XML with a fixed header and CRLF line ends, the state element first.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<AjaxReturn>\r\n<state>success</state>", xml);
            Assert.Contains("<message>恭喜,登录成功!</message>", xml);
            Assert.Equal("1", Col("U_LoginCount", "h6-ajax"));
            // The Ajax login sets the same session as the form, so the member centre shows the
            // name.
            Assert.Contains("h6-ajax", c.Get("/UserManage.aspx"));
        }

        [Fact]
        public void AjaxLoginAnswersEachFailure()
        {
            Member("h6-ajax2", 1);
            WebClient c = site.NewClient();
            Assert.Contains("<message>抱歉,用户名不能为空!</message>", c.Get("/Ajax.aspx?pwd=x"));
            Assert.Contains("<message>抱歉,密码不能为空!</message>", c.Get("/Ajax.aspx?user=h6-ajax2"));
            Assert.Contains("<message>抱歉,您输入的用户名不正确!</message>", c.Get("/Ajax.aspx?user=h6-nobody&pwd=x"));
            // For the wrong password, state, result and message follow in this order.
            Assert.Contains("<state>failure</state>\r\n<result>failure</result>\r\n<message>抱歉,您输入的密码不正确!</message>", c.Get("/Ajax.aspx?user=h6-ajax2&pwd=wrong"));
        }

        [Fact]
        public void ApprovedMemberSeesTypeEditsProfileSignsTheContractAndLogsOut()
        {
            Member("h6-centre", 1);
            WebClient c = Login(site, "h6-centre", "secret1");
            Assert.Contains("普通会员", c.Get("/UserManage.aspx"));
            Assert.Contains("href=\"UserManage.Aspx?Action=pack\">签订合同", c.Html);
            c.Get("/UserManage.aspx?Action=info");
            // A new password is posted too; the check below expects MD5("newpass1") stored.
            Assert.Contains("恭喜，资料修改成功！", c.Post(Form("tbxName", "New Name", "tbxTel", "13900000000", "tbxMoney", "2000", "tbxPwd", "newpass1", "btnOk", "保存")));
            Assert.Equal("New Name|13900000000|2000|" + Input.MD5("newpass1"), Col("U_TrueName, U_Tel, U_Money, U_Pwd", "h6-centre"));
            // Order matters: Action=get is refused before packok records the signature, then
            // packsee shows it signed and exit ends the session.
            Assert.Contains("请先签订合同", c.Get("/UserManage.aspx?Action=get"));
            Assert.Contains("Action=packok", c.Get("/UserManage.aspx?Action=pack"));
            Assert.Contains("合同签订成功", c.Get("/UserManage.aspx?Action=packok"));
            Assert.Equal("1", Col("U_IsSign", "h6-centre"));
            Assert.Contains("已签订", c.Get("/UserManage.aspx?Action=packsee"));
            Assert.Contains("退出成功！", c.Get("/UserManage.aspx?Action=exit"));
            Assert.Contains("抱歉，您还没有登录！", c.Get("/UserManage.aspx"));
        }

        [Fact]
        public void MemberCentreRefusesGuestsAndShowsUnapprovedMembersOnlyTheMessage()
        {
            Assert.Contains("抱歉，您还没有登录！", site.NewClient().Get("/UserManage.aspx"));
            Member("h6-waiting", 0);
            string page = Login(site, "h6-waiting", "secret1").Get("/UserManage.aspx?Action=info");
            // Trim with Equal proves the page is that sentence alone, even for Action=info.
            Assert.Equal("您的会员资格正在审核中，请等待管理员审核。", page.Trim());
        }

        [Fact]
        public void AdminListsMembersWithTypeAndLinksPagesAndDeletes()
        {
            // Eleven members span two pages at ten per page; the checks expect newest first, so
            // h6-list11 is on page one and h6-list1 on page two.
            for (int i = 1; i <= 11; i++) Member("h6-list" + i, 0);
            string id = Col("UserID", "h6-list11");
            WebClient c = site.NewClient();
            c.LoginAdmin();
            string first = c.Get("/Admin/Admin_User.aspx");
            Assert.Contains("<td>" + id + "</td><td>h6-list11</td><td>h6-list11-true</td><td>普通会员</td>", first);
            Assert.Contains("Admin_UserManager.aspx?cmd=edit&amp;id=" + id, first);
            Assert.Contains("Admin_Contract.aspx?uid=" + id, first);
            // The < after the name keeps h6-list1 from matching h6-list10 or h6-list11.
            Assert.DoesNotContain(">h6-list1<", first);
            Assert.Contains(">h6-list1<", c.Post(None, "Pager", "2"));
            c.Get("/Admin/Admin_User.aspx");
            Assert.DoesNotContain(">h6-list11<", c.Post(None, Row(c.Html, "h6-list11") + "lbtnDel"));
            Assert.Equal("", Col("UserID", "h6-list11"));
        }

        [Fact]
        public void AdminApprovesKeepingThePasswordLooksAndAdds()
        {
            string id = Member("h6-approve", 0);
            site.Sql("update WeldeNex_User set U_JoinTime='2020-01-02 03:04:05' where UserID=" + id);
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_UserManager.aspx?cmd=edit&id=" + id);
            // Copies the values the edit form shows so unchanged fields post back as they are;
            // tbxPwd is left out and the hash must stay.
            Dictionary<string, string> f = new[] { "tbxName", "tbxMoney", "tbxTrueName", "tbxTel", "tbxCount", "ddlType", "ddlSex" }.ToDictionary(n => n, n => c.Value(n));
            f["ddlstate"] = "1";
            f["btnOk"] = "提交";
            Assert.Contains("恭喜操作完成！", c.Post(f));
            // Approval keeps the password hash, true name and the join time set above.
            Assert.Equal("1|" + Input.MD5("secret1") + "|h6-approve-true|2020-01-02 03:04:05", Col("U_State, U_Pwd, U_TrueName, U_JoinTime", "h6-approve"));
            Assert.Contains("<span id=\"lblstate\">已审核</span>", c.Get("/Admin/Admin_UserManager.aspx?cmd=look&id=" + id));
            Assert.Contains("普通会员", Login(site, "h6-approve", "secret1").Get("/UserManage.aspx"));

            c.Get("/Admin/Admin_UserManager.aspx?cmd=add");
            // An empty password is refused and nothing stored; the same form with addpass then
            // succeeds.
            f = Form("tbxName", "h6-added", "tbxPwd", "", "ddlType", "1", "ddlSex", "0", "ddlstate", "1", "btnOk", "提交");
            Assert.Contains("抱歉，密码不能为空！", c.Post(f));
            Assert.Equal("", Col("UserID", "h6-added"));
            c.Get("/Admin/Admin_UserManager.aspx?cmd=add");
            f["tbxPwd"] = "addpass";
            Assert.Contains("恭喜操作完成！", c.Post(f));
            Assert.Equal("1|" + Input.MD5("addpass"), Col("U_State, U_Pwd", "h6-added"));
        }

        [Fact]
        public void MemberTypesAddEditInTheRowMoveAndDeleteWithTheirMembers()
        {
            // Levels -901 and -900 put these types ahead of others, A above B, as the first check
            // shows.
            site.Sql("insert into WeldeNex_UserType (U_TypeName, U_GpCount, U_Profit, U_Price, U_Level) values ('h6-typeA', 1, '1', '1', -901), ('h6-typeB', 2, '2', '2', -900)");
            string typeB = Col("UserTypeID", "h6-typeB", "WeldeNex_UserType", "U_TypeName");
            WebClient c = site.NewClient();
            c.LoginAdmin();
            Assert.True(c.Get("/Admin/Admin_UserType.aspx").IndexOf(">h6-typeA<") < c.Html.IndexOf(">h6-typeB<"));
            // Moving B up swaps the two U_Level values: A gets -900 and B -901.
            c.Post(None, Row(c.Html, "h6-typeB") + "lbtnUp");
            Assert.Equal("-900", Col("U_Level", "h6-typeA", "WeldeNex_UserType", "U_TypeName"));
            Assert.Equal("-901", Col("U_Level", "h6-typeB", "WeldeNex_UserType", "U_TypeName"));
            Assert.True(c.Html.IndexOf(">h6-typeB<") < c.Html.IndexOf(">h6-typeA<"));

            // Posted on the page the move returned; tbxMoney is stored as U_Price.
            c.Post(Form("tbxName", "h6-typeC", "tbxGpCount", "3", "tbxProfit", "30%", "tbxMoney", "300", "btnOk", "添加"));
            Assert.Equal("3|30%|300", Col("U_GpCount, U_Profit, U_Price", "h6-typeC", "WeldeNex_UserType", "U_TypeName"));

            string row = Row(c.Get("/Admin/Admin_UserType.aspx"), "h6-typeB");
            // Characters 6 and 7 of gv$ctlNN$ are NN and data rows start at ctl02, so gv$ctl05$
            // gives index 3; only two-digit numbers are read.
            string index = (int.Parse(row.Substring(6, 2)) - 2).ToString();
            // Edit$n, Update$n and Delete$n are GridView command arguments for the row at index n,
            // posted with gv as target.
            c.Post(None, "gv", "Edit$" + index);
            Dictionary<string, string> f = Form(row + "tbxName", "h6-typeB2", row + "tbxGpCount", "5", row + "tbxProfit", "50%", row + "tbxPrice", "");
            // The empty price is refused, so the page is reloaded and edit mode entered again
            // before the full update.
            Assert.Contains("抱歉，您的填写不完整！", c.Post(f, "gv", "Update$" + index));
            c.Get("/Admin/Admin_UserType.aspx");
            c.Post(None, "gv", "Edit$" + index);
            f[row + "tbxPrice"] = "500";
            c.Post(f, "gv", "Update$" + index);
            // Looked up by id, since the name changed.
            Assert.Equal("h6-typeB2|5|50%|500", Col("U_TypeName, U_GpCount, U_Profit, U_Price", typeB, "WeldeNex_UserType", "UserTypeID"));

            Member("h6-typed", 1);
            site.Sql("update WeldeNex_User set U_UserTypeID=" + typeB + " where U_UserName='h6-typed'");
            // A member of type B exists now; deleting the type must delete that member too.
            c.Post(None, "gv", "Delete$" + index);
            Assert.Equal("0", Col("count(*)", typeB, "WeldeNex_UserType", "UserTypeID"));
            Assert.Equal("0", Col("count(*)", "h6-typed"));
        }

        [Fact]
        public void AdminFillsTheContractFromTheTemplateAndTheMemberSeesIt()
        {
            string id = Member("h6-pact", 1);
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_Contract.aspx?uid=" + id);
            Assert.Contains(">h6-pact</span>", c.Html);
            Assert.Equal("0", c.Value("ddlSign"));
            // LinkButton1 fills the template; the regex takes the tbxContent textarea's text,
            // skipping leading white space.
            string text = Regex.Match(c.Post(None, "LinkButton1"), "<textarea[^>]*name=\"tbxContent\"[^>]*>\\s*([^<]*)</textarea>").Groups[1].Value;
            Assert.Contains("甲方：SollaNor投资顾问公司", text);
            // The second party is the member's true name, which Member set to h6-pact-true.
            Assert.Contains("乙方：h6-pact-true", text);
            c.Post(Form("tbxContent", "h6 pact text", "ddlSign", "1", "ddlCheck", "1", "tbxTime", "h6 remark", "btnSave", "保存"));
            Assert.Contains("保存成功!", c.Html);
            Assert.Equal("h6 pact text|1|1|h6 remark", Col("U_Content, U_IsSign, U_IsCheck, U_Remart", "h6-pact"));
            string seen = Login(site, "h6-pact", "secret1").Get("/UserManage.aspx?Action=packsee");
            Assert.Contains("h6 pact text", seen);
            // U_IsCheck 1 appears to the member as confirmed.
            Assert.Contains("官方已确认", seen);
        }
    }
}
