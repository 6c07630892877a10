/*
 * Tests for the IXmlHelper returned by XmlProvider, run against real files. Each test gets a fresh
 * temporary directory from the constructor, and Dispose removes it with everything inside. Write,
 * update and delete calls return status strings that are compared exactly, so any message change
 * breaks these tests. Node reloads a file from disk, so checks see what was saved rather than an
 * in-memory document.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using DalnoVo.Utils;
using Xunit;

namespace ODD.Tests
{
    public class XmlHelperTests : IDisposable
    {
        private readonly IXmlHelper x = XmlProvider.GetInstance();
        /// <summary>
        /// The trailing separator lets dir + name form a path. It also lets dir be passed as the
        /// directory argument of the overloads that take a directory and a file name separately.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public XmlHelperTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// The delete is recursive, so it also removes files the tests created.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        private string Make(string name, string rootXml)
        {
            File.WriteAllText(dir + name, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + rootXml);
            return dir + name;
        }

        /// <summary>
        /// Loads a new document on every call and returns null when the XPath matches nothing;
        /// several tests use that null to assert deletion.
        /// </summary>
        private XmlNode Node(string file, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            return doc.SelectSingleNode(xpath);
        }

        public class Person { public string Name; public int Age; }

        [Fact]
        public void Write_CreatesFileThenAddsElementsAttributesTextAndXml()
        {
            string f = dir + "w.xml";
            // With true, XmlDocIni creates the file, and its root is named XmlRoot.
            Assert.Equal("XmlRoot", x.XmlDocIni(f, true).DocumentElement.Name);
            // The first write creates Users under the root, and later writes reuse it, as the
            // single root child checked below shows.
            Assert.Equal("添加成功!", x.XmlWrite(f, "Users", "User"));
            Assert.Equal("添加成功!", x.XmlWrite(dir, "w.xml", "Users", "Admin", "id", "7"));
            // With true the value becomes the element's text; with false, as for Body, it is
            // parsed as inner XML, so Body gets a b child.
            Assert.Equal("添加成功!", x.XmlWrite(f, "Users", "Note", "hello", true));
            Assert.Equal("添加成功!", x.XmlWrite(dir, "w.xml", "Users", "Body", "<b>bold</b>", false));
            Assert.Equal("添加成功!", x.XmlWrite(f, "Users", "Item", "k", "v", "txt", true));
            // An existing attribute is refused with a message, and the earlier value stays:
            // Admin/@id remains 7.
            Assert.Equal("此属性已存在!", x.XmlWrite(f, "Users", "Admin", "id", "8"));
            Assert.Equal("要查找的节点名称不可为空!", x.XmlWrite(f, "", "User"));

            var users = Node(f, "XmlRoot/Users");
            Assert.Equal(1, Node(f, "XmlRoot").ChildNodes.Count);
            Assert.NotNull(users.SelectSingleNode("User"));
            Assert.Equal("7", users.SelectSingleNode("Admin/@id").Value);
            Assert.Equal("hello", users.SelectSingleNode("Note").InnerText);
            Assert.Equal("bold", users.SelectSingleNode("Body/b").InnerText);
            Assert.Equal("v", users.SelectSingleNode("Item/@k").Value);
            Assert.Equal("txt", users.SelectSingleNode("Item").InnerText);

            var ds = new DataSet();
            var t = ds.Tables.Add("Row");
            t.Columns.Add("Name");
            t.Rows.Add("Ann");
            // A DataSet is written as one element per table row, named after the table, with one
            // child element per column: XmlRoot/Row/Name holds Ann.
            Assert.Equal("添加成功!", x.XmlWrite(dir, "ds.xml", ds));
            Assert.Equal("Ann", Node(dir + "ds.xml", "XmlRoot/Row/Name").InnerText);
            var doc = x.XmlDocIni(dir + "ds2.xml", ds);
            Assert.Equal("Ann", doc.SelectSingleNode("XmlRoot/Row/Name").InnerText);
        }

        [Fact]
        public void Update_ChangesAttributeValueAttributeNameTextAndElementName()
        {
            string f = Make("u.xml", "<XmlRoot><Users><User id=\"1\" /><Note>old</Note></Users></XmlRoot>");
            // Order matters: the value is changed to 2 first, then id is renamed to uid. The final
            // check therefore expects uid="2" and no id.
            Assert.Equal("修改属性成功!", x.XmlUpdateAttributeValue(f, "Users", "User", "id", "2"));
            Assert.Equal("修改属性成功!", x.XmlUpdateAttribute(dir, "u.xml", "Users", "User", "id", "uid"));
            Assert.Equal("修改成功!", x.XmlUpdate(f, "Users", "Note", "new", true));
            // A missing parent returns a message instead of throwing, and the file keeps the
            // earlier change.
            Assert.Equal("无法找到要查找的节点!", x.XmlUpdate(f, "None", "Note", "x", true));

            var user = (XmlElement)Node(f, "XmlRoot/Users/User");
            Assert.Equal("2", user.GetAttribute("uid"));
            Assert.False(user.HasAttribute("id"));
            Assert.Equal("new", Node(f, "XmlRoot/Users/Note").InnerText);

            // This success message has no trailing exclamation mark, unlike the others, and the
            // exact-match assertion depends on that.
            Assert.Equal("修改节点成功", x.XmlUpdateElement(dir, "u.xml", "Users", "Note", "Memo"));
            Assert.Equal("无法找到要查找的节点的子节点!", x.XmlUpdateElement(f, "Users", "None", "Memo"));
            Assert.Null(Node(f, "XmlRoot/Users/Note"));
            Assert.NotNull(Node(f, "XmlRoot/Users/Memo"));
        }

        [Fact]
        public void Delete_RemovesAttributesContentElementsAndAllMatchingNodes()
        {
            // A appears twice so that XmlDeleteAll can be shown removing every match, not just the
            // first.
            string f = Make("d.xml", "<XmlRoot><A><x /></A><A /><B><c k=\"v\" m=\"n\">t</c><d>u</d><e /></B></XmlRoot>");
            Assert.Equal("移除成功", x.XmlDeleteAttribute(f, "B", "c", "m"));
            Assert.Equal("无法找到属性zz", x.XmlDeleteAttribute(f, "B", "c", "zz"));
            var c = (XmlElement)Node(f, "XmlRoot/B/c");
            Assert.Equal("v", c.GetAttribute("k"));
            Assert.False(c.HasAttribute("m"));

            // After m is removed, k is the only attribute left, so deleting it with true leaves c
            // with no attributes and no text.
            Assert.Equal("移除成功", x.XmlDelete(dir, "d.xml", "B", "c", "k", true));
            c = (XmlElement)Node(f, "XmlRoot/B/c");
            Assert.False(c.HasAttributes);
            Assert.Equal("", c.InnerText);

            // The content is cleared but d itself stays, unlike e, which XmlDeleteOne removes
            // entirely.
            Assert.Equal("移除成功", x.XmlDeleteContent(f, "B", "d", true));
            Assert.Equal("", Node(f, "XmlRoot/B/d").InnerText);
            Assert.Equal("移除成功", x.XmlDeleteOne(f, "B", "e"));
            Assert.Null(Node(f, "XmlRoot/B/e"));

            Assert.Equal("移除成功", x.XmlDeleteAll(f, "A"));
            Assert.Null(Node(f, "XmlRoot/A"));
            Assert.NotNull(Node(f, "XmlRoot/B/d"));
        }

        [Fact]
        public void Read_ReturnsTablesAndNodesOfTheFile()
        {
            // CreateDataTable puts a TId column first, which fills itself: adding null there gives
            // 1 for the first row.
            var dt = x.CreateDataTable(new[] { "Name,System.String" });
            dt.Rows.Add(null, "a");
            Assert.Equal(1, dt.Rows[0]["TId"]);
            Assert.Equal("a", dt.Rows[0]["Name"]);
            var xt = x.CreateXmlDataTable();
            x.DataTableAddRow(xt, "N", "E", "at", "av", "it", "ix");
            // With four values the attribute columns stay empty strings, and XmlId counts on to 2
            // for the second row.
            x.DataTableAddRow(xt, "N", "F", "t2", "x2");
            Assert.Equal(7, xt.Columns.Count);
            Assert.Equal("av", xt.Rows[0]["XmlAttributesValue"]);
            Assert.Equal("", xt.Rows[1]["XmlAttributesName"]);
            Assert.Equal("x2", xt.Rows[1]["XmlInnerXml"]);
            Assert.Equal(2, xt.Rows[1]["XmlId"]);

            string f = Make("r.xml", "<XmlRoot><G><p id=\"1\" n=\"a\">x</p><q>y</q></G><H><p>z</p></H></XmlRoot>");
            // Three elements give 4 rows because p's two attributes take separate rows: row 1
            // carries n=a, and the last row's XmlNode is the top-level parent H.
            var all = x.XmlReadRetrunDataTable(f);
            Assert.Equal(4, all.Rows.Count);
            Assert.Equal("n", all.Rows[1]["XmlAttributesName"]);
            Assert.Equal("a", all.Rows[1]["XmlAttributesValue"]);
            Assert.Equal("H", all.Rows[3]["XmlNode"]);
            // With false, only G's children are read: p's two attribute rows plus q give 3.
            Assert.Equal(3, x.XmlReadRetrunDataTable(f, "G", false).Rows.Count);
            // With true, p is searched across the whole file: G's p fills rows 0 and 1, so H's p
            // with text z is row 2.
            Assert.Equal("z", x.XmlReadRetrunDataTable(dir, "r.xml", "p", true).Rows[2]["XmlInnerText"]);
            Assert.Equal("y", x.XmlReadRetrunDataTable(f, "q", true).Rows[0]["XmlInnerText"]);
            Assert.Equal("y", x.XmlReadRetrunDataTable(dir, "r.xml", "q", true).Rows[0]["XmlInnerText"]);
            var one = x.XmlReadRetrunDataTable(dir, "r.xml", "G", "q");
            Assert.Equal("y", one.Rows[0]["XmlInnerText"]);

            // With no name, the root's direct children G and H are returned.
            Assert.Equal(2, x.XmlReadReturnNodes(f).Count);
            Assert.Equal("q", x.XmlReadReturnNodes(f, "G", false)[1].Name);
            Assert.Equal(2, x.XmlReadReturnNodes(dir, "r.xml", "p", true).Count);
            Assert.Equal(2, x.XmlReadReturnNodes(f, "p", true).Count);
            Assert.Equal("z", x.XmlReadReturnNodes(f, "p", true)[1].InnerText);
            Make("e.xml", "<XmlRoot />");
            // A file with no match returns an empty list rather than null.
            Assert.Empty(x.XmlReadReturnNodes(dir, "e.xml", "p", true));
            Assert.Equal("q", x.XmlReadReturnNodes(f, "G", "q")[0].Name);
            Assert.Equal("q", x.XmlReadReturnNodes(dir, "r.xml", "G", "q")[0].Name);

            var doc = x.XmlDocIni(f, false);
            var g = doc.SelectSingleNode("XmlRoot/G");
            // With a document, an existing child is returned as the same instance, and a missing
            // name yields a new node that has no parent. The two-argument overload returns null
            // instead.
            Assert.Same(g.ChildNodes[1], x.XmlNodeHasXmlElement(doc, g, "q"));
            Assert.Null(x.XmlNodeHasXmlElement(doc, g, "w").ParentNode);
            Assert.Null(x.XmlNodeHasXmlElement(g, "w"));
            // In the tested cases, a leading digit gives true even with a letter after it, and a
            // leading letter gives false.
            Assert.True(x.StringCheckNumber("1a"));
            Assert.False(x.StringCheckNumber("a1"));
        }

        [Fact]
        public void Serialize_RoundTripsAnObject()
        {
            string s = x.Serialize(new Person { Name = "Ann", Age = 3 });
            Assert.Contains("<Name>Ann</Name>", s);
            var p = (Person)x.Deserialize(typeof(Person), s);
            Assert.Equal("Ann", p.Name);
            Assert.Equal(3, p.Age);
        }

        [Fact]
        public void FileReader_AndXmlGet_ReadConfiguredValue()
        {
            string f = dir + "c.xml";
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Config><Email emailType=\"smtp\"><Host>邮件</Host></Email>"
                + "<Email emailType=\"pop\"><Host>pop.x</Host></Email></Config>";
            File.WriteAllText(f, xml, Encoding.UTF8);
            // The reader returns the file text exactly as written. A missing file yields a fixed
            // declaration plus an empty XmlRoot instead of an error.
            Assert.Equal(xml, x.XmlFileReader(f));
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\" ?> <XmlRoot />", x.XmlFileReader(dir + "none.xml"));
            // XMLGet picks the Email whose emailType matches the second argument and returns the
            // named child's text. A missing file or an unknown type such as imap gives "".
            Assert.Equal("", x.XMLGet(dir + "none.xml", "smtp", "Host"));
            Assert.Equal("邮件", x.XMLGet(f, "smtp", "Host"));
            Assert.Equal("pop.x", x.XMLGet(f, "pop", "Host"));
            Assert.Equal("", x.XMLGet(f, "imap", "Host"));
        }
    }
}
