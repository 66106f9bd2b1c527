/*
 * Calls TempletsHelper.CreatePage and Collection's date-filled link pattern directly, without the
 * site fixture. CreatePage is given the item count, page size, current page and base address, and
 * its HTML is searched for the counter and each link.
 */
using System;
using SollaNor.DALFactory;
using Xunit;

namespace SollaNor.Tests
{
    public class RulesTests
    {
        [Fact]
        public void CreatePageLinksFirstPreviousPagesNextAndLast()
        {
            // 25 items at 10 a page make 3 pages. The base address already has a query, so the
            // page number is appended with &page=. The two links drawn in the webdings font point
            // to page 1 and page 3.
            string html = new TempletsHelper().CreatePage(25, 10, 2, "/NewsList.aspx?id=3");
            Assert.Contains("共 2/3 页", html);
            Assert.Contains("<a href=\"/NewsList.aspx?id=3&page=1\">首页</a>", html);
            Assert.Contains("<a href=\"/NewsList.aspx?id=3&page=1\"><font face=\"webdings\">3</font></a>", html);
            Assert.Contains("<a href=\"/NewsList.aspx?id=3&page=1\">1</a>", html);
            Assert.Contains("<strong>2</strong>", html);
            Assert.Contains("<a href=\"/NewsList.aspx?id=3&page=3\">3</a>", html);
            Assert.Contains("<a href=\"/NewsList.aspx?id=3&page=3\"><font face=\"webdings\">4</font></a>", html);
            Assert.Contains("<a href=\"/NewsList.aspx?id=3&page=3\">尾页</a>", html);
        }

        [Fact]
        public void CreatePageClampsTheCurrentPageAndReplacesAnOldPageNumber()
        {
            // Page 9 of 3 is clamped to 3, and the page=9 already in the address is replaced. No
            // webdings link after the last page appears.
            string past = new TempletsHelper().CreatePage(25, 10, 9, "/x.html?page=9");
            Assert.Contains("共 3/3 页", past);
            Assert.Contains("<strong>3</strong>", past);
            Assert.Contains("<a href=\"/x.html?page=2\">2</a>", past);
            Assert.DoesNotContain("page=9", past);
            Assert.DoesNotContain("webdings\">4", past);

            // Page 0 is raised to 1. With no query in the address, the number is added with
            // ?page=, and no webdings link before the first page appears.
            string before = new TempletsHelper().CreatePage(25, 10, 0, "/x.html");
            Assert.Contains("共 1/3 页", before);
            Assert.Contains("<strong>1</strong>", before);
            Assert.Contains("<a href=\"/x.html?page=2\">2</a>", before);
            Assert.DoesNotContain("webdings\">3", before);
        }

        [Fact]
        public void LinkPatternTakesTheDateOfEachRead()
        {
            // The getter fills {0} with DateTime.Now in the current DateFormat on every read.
            // Changing DateFormat after setting the pattern therefore changes what is read.
            Collection coll = new Collection("yyyy");
            coll.NewLinkPattern = "/{0}/(?<link>[^\"]+)";
            Assert.Equal("/" + DateTime.Now.ToString("yyyy") + "/(?<link>[^\"]+)", coll.NewLinkPattern);
            coll.DateFormat = "yyyy-MM";
            Assert.Equal("/" + DateTime.Now.ToString("yyyy-MM") + "/(?<link>[^\"]+)", coll.NewLinkPattern);
        }
    }
}
