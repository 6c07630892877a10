/*
 * Creates, edits, deletes and reads XML files laid out as a root element XmlRoot holding group
 * elements, each of which holds item elements with attributes and text or markup. The node-level
 * write, update, delete and read methods each reload the file through XmlDocIni. They find the
 * group under XmlRoot and then the item under that group. They then change or read the in-memory
 * document, and the changing methods save the whole document back to the same path. Most
 * operations come as overload pairs: one builds the path from the XmlFilePath field, the other
 * takes the prefix as a parameter, and apart from the DataSet writers each pair runs the same
 * steps. The XmlWrite overloads catch exceptions from their editing step and return the message as
 * a status string, while the update, delete and read methods catch nothing. Further helpers
 * flatten the group/item tree into a DataTable, wrap XmlSerializer, and read one value out of
 * Email elements keyed by an emailType attribute.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace DalnoVo.Utils
{
    /// <summary>
    /// The public XmlFilePath field is the only state. It is glued directly in front of the file
    /// name in every overload that takes no path of its own, so it needs its own trailing
    /// separator: "Config/" plus "a.xml" gives "Config/a.xml". With its default empty string the
    /// bare name is used and resolves against the process's current directory. No XmlDocument is
    /// kept between calls, so each call works on the file as it currently is on disk.
    /// </summary>
    internal class XmlHelper : IXmlHelper
    {
        // 这个是XML文件的路径
        public string XmlFilePath = "";

        /// <summary>
        /// XML初始化
        /// </summary>
        /// <param name="XmlFile">带有路径的XML文件名</param>
        /// <param name="IsCreate">是否需要自动创建</param>
        /// <returns></returns>
        public XmlDocument XmlDocIni(string XmlFile, bool IsCreate)
        {
            // Loads the file at XmlFile into a new XmlDocument, first writing a minimal document
            // with an empty XmlRoot when the file is missing and IsCreate is true. When the file
            // is missing and IsCreate is false, nothing is written and the load below fails with a
            // file-not-found exception. The update, delete and read methods pass false and so
            // require an existing file, while the node-level XmlWrite overloads pass true.
            if (!File.Exists(XmlFile)) // 如果文件不存在,则视情况创建一个
            {
                if (IsCreate)  //需要创建
                {
                    // File.CreateText creates the file, or truncates it if it appeared meanwhile,
                    // and the using block flushes and closes it before the reader below opens the
                    // same path.
                    using (StreamWriter sw = File.CreateText(XmlFile))
                    {
                        sw.WriteLine("<?xml version=\"1.0\" encoding=\"gb2312\"?>");
                        // The root name written here is the one every other method looks up with
                        // SelectSingleNode("XmlRoot"). A file whose root element has any other
                        // name makes those lookups return null.
                        sw.WriteLine("<XmlRoot>");
                        sw.WriteLine("</XmlRoot>");
                    }
                }
            }
            XmlTextReader reader = new XmlTextReader(XmlFile);
            reader.WhitespaceHandling = WhitespaceHandling.All;
            // With no resolver set, external DTDs and entities referenced by the file are not
            // fetched while loading.
            reader.XmlResolver = null;

            XmlDocument doc = new XmlDocument();
            try
            {
                // Malformed content throws XmlException here, and a missing file throws here too.
                // The exception reaches the caller only after the finally block has closed the
                // reader.
                doc.Load(reader);
            }
            finally
            {
                // Closing in finally releases the file handle even when parsing fails. The write,
                // update and delete methods later save to the very same path, and an open handle
                // could block that save.
                reader.Close();
            }

            return doc;
        }

        /// <summary>
        /// XML初始化_已数据库中表结构创建XML文件
        /// </summary>
        /// <param name="XmlFile"></param>
        /// <param name="XmlDataSet"></param>
        /// <returns></returns>
        public XmlDocument XmlDocIni(string XmlFile, DataSet XmlDataSet)
        {
            // Unlike the bool overload there is no opt-out: a missing file is always created, here
            // from the DataSet's schema and data rather than from an empty XmlRoot.
            if (!File.Exists(XmlFile)) // 如果文件不存在,则视情况创建一个
            {
                using (StreamWriter sw = File.CreateText(XmlFile))
                {
                    // GetXml emits the DataSet's XML without a declaration. The Replace renames
                    // both the opening and closing root tags in one pass, because both end with
                    // "NewDataSet>". For example, "<NewDataSet><T><A>1</A></T></NewDataSet>"
                    // becomes "<XmlRoot><T><A>1</A></T></XmlRoot>". This only renames the root
                    // when DataSetName is the default NewDataSet; any other name stays, and the
                    // XmlRoot lookups elsewhere then return null.
                    sw.WriteLine(XmlDataSet.GetXml().Replace("NewDataSet>", "XmlRoot>"));
                }
            }            
            XmlTextReader reader = new XmlTextReader(XmlFile);
            reader.WhitespaceHandling = WhitespaceHandling.All;
            reader.XmlResolver = null;
            
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(reader);
            }
            finally
            {
                // The reader is closed on both success and failure, so the file is not held open
                // after this method returns or throws.
                reader.Close();
            }
            return doc;
        }

        //根据XML路径获得XmlElement
        public XmlElement XmlNodeHasXmlElement(XmlDocument xmlDoc, XmlNode xmlNode, string xmlElementName)
        {
            // Get-or-create lookup: returns the first direct child of xmlNode whose Name equals
            // xmlElementName. Otherwise it returns a fresh element created by xmlDoc, which is not
            // yet attached anywhere; the caller must AppendChild or ReplaceChild it for it to be
            // saved.
            XmlNodeList xlst = xmlNode.ChildNodes;
            XmlElement xe = null;
            // The foreach casts every child to XmlElement, so xmlNode is expected to hold only
            // element children; a text or comment child makes the cast throw InvalidCastException.
            foreach (XmlElement item in xlst)
            {
                // The comparison is the ordinal, case-sensitive string equality on the qualified
                // name, so "url" does not match an element named "Url", and a prefixed name must
                // include its prefix.
                if (item.Name == xmlElementName)
                {
                    xe = item;
                    break;
                }
            }
            if (xe == null)
            {
                // CreateElement throws XmlException when the name is not a valid XML name, for
                // example one starting with a digit or containing a space.
                xe = xmlDoc.CreateElement(xmlElementName);
            }
            return xe;
        }

        //根据XML路径获得XmlElement(不用创建)
        public XmlElement XmlNodeHasXmlElement(XmlNode xmlNode, string xmlElementName)
        {
            // Lookup-only variant: returns the first direct child element named xmlElementName, or
            // null when there is none, and never changes the document. The update, delete and
            // single-item read methods use this form so that a missing item is reported rather
            // than created.
            XmlNodeList xlst = xmlNode.ChildNodes;
            foreach (XmlElement item in xlst)
            {
                if (item.Name == xmlElementName)
                {
                    return item;
                }
            }
            return null;
        }

        //检查是插入的变量是否为数值
        public bool StringCheckNumber(string CheckString)
        {
            // Reports whether the first character of CheckString is a decimal digit. "7abc" gives
            // true because Convert.ToInt32("7") succeeds. "a1" gives false because
            // Convert.ToInt32("a") throws FormatException. An empty string makes Substring throw
            // ArgumentOutOfRangeException, and null throws NullReferenceException, so both end in
            // the catch and return false.
            try
            {
                // Only the first character is checked, so "3x" counts as numeric while "-5" does
                // not: "-" alone fails to parse.
                System.Convert.ToInt32(CheckString.Substring(0, 1));
                return true;
            }
            catch
            {
                // Every exception type lands here, so the method never throws.
                return false;
            }
        }

        #region XML创建

        /// <summary>
        /// XML创建_以数据集
        /// </summary>
        /// <param name="XmlFileName">XML文件名</param>
        /// <param name="XmlDataSet">要写入XML的数据集</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFileName, DataSet XmlDataSet)
        {
            // Writes the DataSet as a new file only when no file exists at XmlFilePath +
            // XmlFileName. When the file already exists it is left untouched, and the method still
            // returns the success text.
            if (XmlFileName != "")
            {
                try
                {
                    // The field-based prefix is used here; see the class comment for how the
                    // concatenation behaves.
                    string XmlFileNamePath = XmlFilePath + XmlFileName;
                    if (!File.Exists(XmlFileNamePath)) // 如果文件不存在,则视情况创建一个
                    {
                        using (StreamWriter sw = File.CreateText(XmlFileNamePath))
                        {
                            // The same root renaming as in XmlDocIni, so the new file has the
                            // XmlRoot root that the node-level methods expect, as long as the
                            // DataSet kept its default name.
                            sw.WriteLine(XmlDataSet.GetXml().Replace("NewDataSet>", "XmlRoot>"));
                        }
                    }
                    return "添加成功!";
                }
                catch (Exception WriteEx)
                {
                    // Errors such as a missing directory or denied access come back as the
                    // exception's message text rather than as an exception. Callers can tell
                    // success from failure only by comparing the returned string.
                    return WriteEx.Message;
                }
            }
            else
            {
                // Only the empty string is rejected here; a null name passes this check and fails
                // later inside the try, so its exception message is returned instead.
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建_以数据集_自定义路径
        /// </summary>
        /// <param name="XmlFilePath">自定义路径</param>
        /// <param name="XmlFileName">XML文件名</param>
        /// <param name="XmlDataSet">要写入XML的数据集</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFilePath, string XmlFileName, DataSet XmlDataSet)
        {
            // The XmlFilePath parameter hides the field of the same name, so this overload uses
            // the caller's prefix and ignores the field.
            if (XmlFileName != "")
            {

                try
                {
                    string XmlFileNamePath = XmlFilePath + XmlFileName;
                    // Unlike the field-based DataSet overload there is no existence check:
                    // File.CreateText truncates an existing file, so its previous contents are
                    // replaced by the DataSet's XML.
                    using (StreamWriter sw = File.CreateText(XmlFileNamePath))
                    {
                        sw.WriteLine(XmlDataSet.GetXml().Replace("NewDataSet>", "XmlRoot>"));
                    }
                    return "添加成功!";
                }
                catch (Exception WriteEx)
                {
                    return WriteEx.Message;
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName)
        {
            // The inputs are checked in order (file name, group name, item name), and the first
            // empty one decides which message is returned. For example, ("", "", "x") returns the
            // file-name message.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        // Passing true creates the file with an empty XmlRoot if it is missing.
                        // This call sits outside the try, so a malformed existing file throws
                        // XmlException to the caller instead of returning a message.
                        XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                        XmlNode xmlNode = null;
                        XmlNode xmlFindNode = null;
                        try
                        {
                            // SelectSingleNode on the document with "XmlRoot" selects the root
                            // element only when it has exactly that name. Otherwise xmlNode is
                            // null, the next line throws NullReferenceException, and the catch
                            // returns its message.
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            // FindElementName is evaluated as an XPath expression relative to the
                            // root, and only the first match is used. A plain name therefore picks
                            // the first group of that name, and a path such as "A/B" would reach a
                            // nested element.
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                            if (xmlFindNode == null)
                            {
                                // A newly created group stays detached until the AppendChild below
                                // attaches it to the root.
                                xmlFindNode = xmlDoc.CreateElement(FindElementName);
                            }
                            // The item is reused if the group already has one with that name;
                            // otherwise a new empty item is created. In either case a second item
                            // with the same name is never added.
                            XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                            // AppendChild on a node that is already a child moves it to the end.
                            // An existing item therefore ends up as its group's last child, for
                            // example items A,B with A written gives B,A.
                            xmlFindNode.AppendChild(xmlHasXE);
                            // The same move rule applies to groups: with root children G1,G2,
                            // writing into G1 saves them as G2,G1. A new group is simply added
                            // last.
                            xmlNode.AppendChild(xmlFindNode);
                            // The whole document is written back over the file, so everything else
                            // in it is preserved apart from the reordering noted above.
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "添加成功!";
                        }
                        catch (Exception WriteEx)
                        {
                            return WriteEx.Message;
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFilePath">xml文件保存的地址</param>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Same steps as the field-based overload; the XmlFilePath parameter hides the field,
            // and both the load and the save use the caller's prefix.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        // A missing file is created under the caller's prefix, and a malformed
                        // existing one throws before the try is reached.
                        XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                        XmlNode xmlNode = null;
                        XmlNode xmlFindNode = null;
                        try
                        {
                            // If the root is not named XmlRoot, the NullReferenceException from
                            // the next line is caught and its message returned; nothing is saved.
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                            if (xmlFindNode == null)
                            {
                                xmlFindNode = xmlDoc.CreateElement(FindElementName);
                            }
                            // The item is get-or-create, so calling this twice with the same names
                            // leaves one item, not two.
                            XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                            xmlFindNode.AppendChild(xmlHasXE);
                            // Attaches a new group, or moves an existing one to the end of the
                            // root's children.
                            xmlNode.AppendChild(xmlFindNode);
                            // Save runs inside the try, so a write failure such as a read-only
                            // file also comes back as a message string.
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "添加成功!";
                        }
                        catch (Exception WriteEx)
                        {
                            return WriteEx.Message;
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点+属性值) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称!</param>
        /// <param name="AttributesName">要添加的属性名称!</param>
        /// <param name="AttributesValue">添加的属性值!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue)
        {
            // Adds an attribute to the item under a group, creating the file, group and item when
            // they are missing. All five inputs must be non-empty; they are checked left to right,
            // and the first empty one decides the message.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (AttributesValue != "")
                            {
                                // The load runs before the try, so a missing file is created, but
                                // a malformed existing file throws to the caller.
                                XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                                XmlNode xmlNode = null;
                                XmlNode xmlFindNode = null;
                                try
                                {
                                    xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                    xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                                    if (xmlFindNode == null)
                                    {
                                        xmlFindNode = xmlDoc.CreateElement(FindElementName);
                                    }
                                    XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                                    // GetAttribute returns "" both for a missing attribute and for
                                    // one whose value is empty. An attribute that exists with an
                                    // empty value is therefore treated as absent and gets
                                    // overwritten.
                                    if (xmlHasXE.GetAttribute(AttributesName) == "")
                                    {
                                        xmlHasXE.SetAttribute(AttributesName, AttributesValue);
                                    }
                                    else
                                    {
                                        // This early return skips the save, so the file is left
                                        // exactly as it was; the in-memory changes (a possibly
                                        // created group or item) are discarded with the document.
                                        return "此属性已存在!";
                                    }
                                    // Moves an existing item to the end of its group, or attaches
                                    // a new one.
                                    xmlFindNode.AppendChild(xmlHasXE);
                                }
                                catch (Exception WriteEx)
                                {
                                    return WriteEx.Message;
                                }
                                // These two steps sit after the try, so a failure while appending
                                // to the root or saving throws to the caller instead of returning
                                // a message. If the root is not XmlRoot, the catch has already
                                // returned and this point is not reached.
                                xmlNode.AppendChild(xmlFindNode);
                                xmlDoc.Save(XmlFilePath + XmlFileName);
                                return "添加成功!";
                            }
                            else
                            {
                                return "属性值不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点+属性值) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFilePath">xml文件保存的地址</param>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称!</param>
        /// <param name="AttributesName">要添加的属性名称!</param>
        /// <param name="AttributesValue">添加的属性值!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue)
        {
            // Same as the field-based attribute overload, but with the path taken from the
            // XmlFilePath parameter, which hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (AttributesValue != "")
                            {
                                // The file is created at the caller's prefix when missing;
                                // otherwise the existing file is loaded as is.
                                XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                                XmlNode xmlNode = null;
                                XmlNode xmlFindNode = null;
                                try
                                {
                                    xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                    xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                                    if (xmlFindNode == null)
                                    {
                                        xmlFindNode = xmlDoc.CreateElement(FindElementName);
                                    }
                                    XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                                    // An existing non-empty value blocks the write, so this method
                                    // never changes an attribute's value; XmlUpdateAttributeValue
                                    // does that.
                                    if (xmlHasXE.GetAttribute(AttributesName) == "")
                                    {
                                        xmlHasXE.SetAttribute(AttributesName, AttributesValue);
                                    }
                                    else
                                    {
                                        // Returned before any save, so a duplicate attribute
                                        // leaves the file unchanged.
                                        return "此属性已存在!";
                                    }
                                    xmlFindNode.AppendChild(xmlHasXE);
                                }
                                catch (Exception WriteEx)
                                {
                                    return WriteEx.Message;
                                }
                                // The root AppendChild and the save run outside the try, so their
                                // exceptions reach the caller.
                                xmlNode.AppendChild(xmlFindNode);
                                xmlDoc.Save(XmlFilePath + XmlFileName);
                                return "添加成功!";
                            }
                            else
                            {
                                return "属性值不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点+属性值+InnerXml或InnerText) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称</param>
        /// <param name="ElementInnerTextOrXml">创建节点的InnerText或者InnerText内容!</param>
        /// <param name="IsText">为真将创建节点InnerText,反之创建InnerXml!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText)
        {
            // Sets the item's text or inner markup, creating the file, group and item when
            // missing, but refuses to overwrite existing content. IsText picks InnerText (escaped
            // text) or InnerXml (parsed markup).
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (ElementInnerTextOrXml != "")
                        {
                            // Loaded with creation enabled; a malformed existing file throws
                            // before the try.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            try
                            {
                                xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                                if (xmlFindNode == null)
                                {
                                    xmlFindNode = xmlDoc.CreateElement(FindElementName);
                                }
                                XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                                // With IsText, "<b>x</b>" is stored as escaped text and saved as
                                // "&lt;b&gt;x&lt;/b&gt;". Without it, the same string becomes a
                                // child element b containing x.
                                if (IsText)
                                {
                                    // InnerText concatenates the text of all descendants, so an
                                    // item holding only empty child elements, such as
                                    // <Url><a/></Url>, reads as "" and passes this check. Setting
                                    // InnerText then replaces those child elements with the text.
                                    if (xmlHasXE.InnerText == "")
                                    {
                                        xmlHasXE.InnerText = ElementInnerTextOrXml;
                                    }
                                    else
                                    {
                                        return "此节点已有InnerText内容!";
                                    }
                                }
                                else
                                {
                                    // InnerXml is "" only when the item has no children at all.
                                    // Any child, even whitespace or an empty element, blocks the
                                    // write.
                                    if (xmlHasXE.InnerXml == "")
                                    {
                                        // The string is parsed as an XML fragment in the item's
                                        // context. Unbalanced markup such as "<a>" throws
                                        // XmlException, which the catch below turns into a
                                        // message.
                                        xmlHasXE.InnerXml = ElementInnerTextOrXml;
                                    }
                                    else
                                    {
                                        return "此节点已有InnerText内容!";
                                    }
                                }
                                // Moves an existing item to its group's end, or attaches a new
                                // one.
                                xmlFindNode.AppendChild(xmlHasXE);
                            }
                            catch (Exception WriteEx)
                            {
                                return WriteEx.Message;
                            }
                            // Outside the try: failures while appending the group or saving
                            // propagate as exceptions.
                            xmlNode.AppendChild(xmlFindNode);
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "添加成功!";
                        }
                        else
                        {
                            return "输入的InnerText或InnerXml不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点+属性值+InnerXml或InnerText) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFilePath">xml文件保存的地址</param>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称</param>
        /// <param name="ElementInnerTextOrXml">创建节点的InnerText或者InnerText内容!</param>
        /// <param name="IsText">为真将创建节点InnerText,反之创建InnerXml!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText)
        {
            // Same as the previous overload, with the caller's XmlFilePath parameter in place of
            // the field for both loading and saving.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (ElementInnerTextOrXml != "")
                        {
                            // A missing file is created at the caller's prefix before any check on
                            // the item's content.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            try
                            {
                                xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                                if (xmlFindNode == null)
                                {
                                    xmlFindNode = xmlDoc.CreateElement(FindElementName);
                                }
                                XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                                // IsText true stores the value as escaped text; false parses it as
                                // markup that may add child elements.
                                if (IsText)
                                {
                                    if (xmlHasXE.InnerText == "")
                                    {
                                        xmlHasXE.InnerText = ElementInnerTextOrXml;
                                    }
                                    else
                                    {
                                        return "此节点已有InnerText内容!";
                                    }
                                }
                                else
                                {
                                    // An item with any child node counts as having content here,
                                    // so the write is refused even if that child holds no text.
                                    if (xmlHasXE.InnerXml == "")
                                    {
                                        // A malformed fragment throws XmlException inside the try,
                                        // so the failure comes back as the exception's message and
                                        // nothing is saved.
                                        xmlHasXE.InnerXml = ElementInnerTextOrXml;
                                    }
                                    else
                                    {
                                        return "此节点已有InnerText内容!";
                                    }
                                }
                                xmlFindNode.AppendChild(xmlHasXE);
                            }
                            catch (Exception WriteEx)
                            {
                                return WriteEx.Message;
                            }
                            // Runs only when the try completed without returning. An exception
                            // from Save here is not caught.
                            xmlNode.AppendChild(xmlFindNode);
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "添加成功!";
                        }
                        else
                        {
                            return "输入的InnerText或InnerXml不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }

        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点+属性值+InnerXml或InnerText) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称</param>
        /// <param name="AttributesName">要添加的属性名称!</param>
        /// <param name="AttributesValue">添加的属性值!</param>
        /// <param name="ElementInnerTextOrXml">创建节点的InnerText或者InnerText内容!</param>
        /// <param name="IsText">为真将创建节点InnerText,反之创建InnerXml!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue, string ElementInnerTextOrXml, bool IsText)
        {
            // Sets both an attribute and the content of the item, creating the file, group and
            // item when missing. It refuses if the attribute already has a non-empty value or the
            // chosen content kind is not empty. Six string inputs are checked for emptiness in
            // order before anything is loaded.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (AttributesValue != "")
                            {
                                if (ElementInnerTextOrXml != "")
                                {
                                    // Loaded with creation enabled; this call is outside the try.
                                    XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                                    XmlNode xmlNode = null;
                                    XmlNode xmlFindNode = null;
                                    try
                                    {
                                        xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                        xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                                        if (xmlFindNode == null)
                                        {
                                            xmlFindNode = xmlDoc.CreateElement(FindElementName);
                                        }

                                        // Get-or-create, so an existing item is reused and
                                        // receives both the attribute and the content.
                                        XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                                        // The attribute counts as absent when it is missing or has
                                        // an empty value.
                                        if (xmlHasXE.GetAttribute(AttributesName) == "")
                                        {
                                            xmlHasXE.SetAttribute(AttributesName, AttributesValue);
                                        }
                                        else
                                        {
                                            return "此属性已存在!";
                                        }
                                        // The attribute is already set on the in-memory item at
                                        // this point. If the content check below fails, the method
                                        // returns before saving, and the attribute change is
                                        // discarded with the document rather than written.
                                        if (IsText)
                                        {
                                            if (xmlHasXE.InnerText == "")
                                            {
                                                xmlHasXE.InnerText = ElementInnerTextOrXml;
                                            }
                                            else
                                            {
                                                return "此节点已有InnerText内容!";
                                            }
                                        }
                                        else
                                        {
                                            if (xmlHasXE.InnerXml == "")
                                            {
                                                xmlHasXE.InnerXml = ElementInnerTextOrXml;
                                            }
                                            else
                                            {
                                                return "此节点已有InnerText内容!";
                                            }
                                        }
                                        // Moves an existing item to the end of its group, or
                                        // attaches a new one.
                                        xmlFindNode.AppendChild(xmlHasXE);
                                    }
                                    catch (Exception WriteEx)
                                    {
                                        return WriteEx.Message;
                                    }
                                    // Reached only when every check passed. A failure here,
                                    // outside the try, throws instead of returning a message.
                                    xmlNode.AppendChild(xmlFindNode);
                                    xmlDoc.Save(XmlFilePath + XmlFileName);
                                    return "添加成功!";
                                }
                                else
                                {
                                    return "输入的InnerText或InnerXml不可为空!";
                                }
                            }
                            else
                            {
                                return "属性值不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML创建(纯节点_XmlRoot/子节点+属性值+InnerXml或InnerText) 默认文件创建,文件根节点为XmlRoot!
        /// </summary>
        /// <param name="XmlFilePath">xml文件保存的地址</param>
        /// <param name="XmlFileName">要保存的xml文件名称然后试图查找并创文件名称及节点(如果未建立)!</param>
        /// <param name="FindElementName">根节点子节点的名称</param>
        /// <param name="ChildElementName">子节点的名称</param>
        /// <param name="AttributesName">要添加的属性名称!</param>
        /// <param name="AttributesValue">添加的属性值!</param>
        /// <param name="ElementInnerTextOrXml">创建节点的InnerText或者InnerText内容!</param>
        /// <param name="IsText">为真将创建节点InnerText,反之创建InnerXml!</param>
        /// <returns></returns>
        public string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue, string ElementInnerTextOrXml, bool IsText)
        {
            // The path variant of the attribute-plus-content writer; the XmlFilePath parameter
            // hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (AttributesValue != "")
                            {
                                if (ElementInnerTextOrXml != "")
                                {
                                    // A missing file is created under the caller's prefix; a
                                    // malformed one throws to the caller.
                                    XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, true);
                                    XmlNode xmlNode = null;
                                    XmlNode xmlFindNode = null;
                                    try
                                    {
                                        xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                        xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                                        if (xmlFindNode == null)
                                        {
                                            xmlFindNode = xmlDoc.CreateElement(FindElementName);
                                        }

                                        XmlElement xmlHasXE = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, ChildElementName);
                                        // An attribute with a non-empty value blocks the whole
                                        // write, including the content part.
                                        if (xmlHasXE.GetAttribute(AttributesName) == "")
                                        {
                                            xmlHasXE.SetAttribute(AttributesName, AttributesValue);
                                        }
                                        else
                                        {
                                            return "此属性已存在!";
                                        }
                                        // Both content checks run after the attribute is set in
                                        // memory, so a refusal here leaves the saved file without
                                        // the new attribute.
                                        if (IsText)
                                        {
                                            if (xmlHasXE.InnerText == "")
                                            {
                                                xmlHasXE.InnerText = ElementInnerTextOrXml;
                                            }
                                            else
                                            {
                                                return "此节点已有InnerText内容!";
                                            }
                                        }
                                        else
                                        {
                                            // An item with any child node, text or element, fails
                                            // this check.
                                            if (xmlHasXE.InnerXml == "")
                                            {
                                                xmlHasXE.InnerXml = ElementInnerTextOrXml;
                                            }
                                            else
                                            {
                                                return "此节点已有InnerText内容!";
                                            }
                                        }
                                        xmlFindNode.AppendChild(xmlHasXE);
                                    }
                                    catch (Exception WriteEx)
                                    {
                                        return WriteEx.Message;
                                    }
                                    // Appends or moves the group to the root's end and saves the
                                    // document; exceptions here are not caught.
                                    xmlNode.AppendChild(xmlFindNode);
                                    xmlDoc.Save(XmlFilePath + XmlFileName);
                                    return "添加成功!";
                                }
                                else
                                {
                                    return "输入的InnerText或InnerXml不可为空!";
                                }
                            }
                            else
                            {
                                return "属性值不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        #endregion

        #region XML更新

        /// <summary>
        /// XML更新
        /// </summary>
        /// <param name="XmlFileName">要更新的xml文件名称返回修改成功或者错误的信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要查找的节点包含的子节点名称!</param>
        /// <param name="NewChildElement">要取代的新节点名称!</param>
        /// <returns></returns>
        public string XmlUpdateElement(string XmlFileName, string FindElementName, string ChildElementName, string NewChildElement)
        {
            // Replaces an existing item under a group with an item named NewChildElement, then
            // saves. The file must already exist, since creation is off, and nothing here catches
            // exceptions.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (NewChildElement != "")
                        {
                            // With creation off, a missing file throws a file-not-found exception
                            // from XmlDocIni to the caller.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            // A root not named XmlRoot gives null here, and the following
                            // SelectSingleNode then throws NullReferenceException to the caller.
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            // Lookup-only, so a missing item returns the message below instead of
                            // creating one.
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            // If the group already has an item named NewChildElement, that element
                            // is reused; otherwise a new, empty, detached one is created.
                            XmlElement xmlHasXENew = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, NewChildElement);//如果未找到新节点则创建在父节点
                            // The old item is dropped with its attributes and content, and the
                            // replacement takes its position. For example, <Site><Old
                            // a="1">x</Old><Name/></Site> with NewChildElement "New" becomes
                            // <Site><New /><Name /></Site>. An existing New elsewhere in the group
                            // is moved into Old's slot.
                            xmlFindNode.ReplaceChild(xmlHasXENew, xmlHasXE);//替换节点
                            // The save overwrites the file; no status other than the success text
                            // is returned after this point.
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "修改节点成功";
                        }
                        else
                        {
                            return "新节点名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新
        /// </summary>
        /// <param name="XmlFilePath">要更新的xml文件路径!</param>
        /// <param name="XmlFileName">要更新的xml文件名称返回修改成功或者错误的信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要查找的节点包含的子节点名称!</param>
        /// <param name="NewChildElement">要取代的新节点名称!</param>
        /// <returns></returns>
        public string XmlUpdateElement(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string NewChildElement)
        {
            // Same replacement as the field-based overload, with the path taken from the
            // XmlFilePath parameter.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (NewChildElement != "")
                        {
                            // A missing file at the caller's prefix throws here; nothing is
                            // created.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            // Only the first item with this name in the first group with
                            // FindElementName is considered.
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            // Reuses an existing item named NewChildElement if the group has one,
                            // or creates an empty one.
                            XmlElement xmlHasXENew = XmlNodeHasXmlElement(xmlDoc, xmlFindNode, NewChildElement);//如果未找到新节点则创建在父节点
                            // The old item and everything under it are removed. The new item
                            // carries none of its attributes or content.
                            xmlFindNode.ReplaceChild(xmlHasXENew, xmlHasXE);//替换节点
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "修改节点成功";
                        }
                        else
                        {
                            return "新节点名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新_属性
        /// </summary>
        /// <param name="XmlFileName">要更新的xml文件名称返回修改成功或者错误的信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要查找的节点包含子节点名称!</param>
        /// <param name="AttributesName">要查找的节点包含子节点属性名称!</param>
        /// <param name="NewAttributesName">要替换属性的新属性名称!</param>
        /// <returns></returns>
        public string XmlUpdateAttribute(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string NewAttributesName)
        {
            // Renames an attribute on an existing item by copying its value under the new name and
            // removing the old one, then saves. The file, group, item and a non-empty old value
            // must all exist.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (NewAttributesName != "")
                            {
                                // Creation is off, so a missing file throws rather than being
                                // created.
                                XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                                XmlNode xmlNode = null;
                                XmlNode xmlFindNode = null;
                                XmlElement xmlHasXE = null;
                                xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                                if (xmlFindNode == null)//如果未找到
                                {
                                    return "无法找到要查找的节点!";
                                }
                                xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                                if (xmlHasXE == null)
                                {
                                    return "无法找到要查找的节点的子节点!";
                                }
                                // An attribute that exists with an empty value is reported as
                                // missing, just like an absent one.
                                if (xmlHasXE.GetAttribute(AttributesName) == "")
                                {
                                    return "无法找到要属性" + AttributesName;
                                }
                                // The value is read through the Attributes collection, which is
                                // safe to index here because the check above proved the attribute
                                // exists. For example, <Url old="1"/> renamed to "new" becomes
                                // <Url new="1"/>. If the new name already exists, its value is
                                // overwritten with the old attribute's value.
                                xmlHasXE.SetAttribute(NewAttributesName, xmlHasXE.Attributes[AttributesName].Value);
                                // The removal comes after the copy, because removing first would
                                // lose the value that SetAttribute needs.
                                xmlHasXE.RemoveAttribute(AttributesName);
                                xmlDoc.Save(XmlFilePath + XmlFileName);
                                return "修改属性成功!";
                            }
                            else
                            {
                                return "新属性名称不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新_属性
        /// </summary>
        /// <param name="XmlFilePath">要更新的xml文件路径!</param>
        /// <param name="XmlFileName">要更新的xml文件名称返回修改成功或者错误的信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要查找的节点包含子节点名称!</param>
        /// <param name="AttributesName">要查找的节点包含子节点属性名称!</param>
        /// <param name="NewAttributesName">要替换属性的新属性名称!</param>
        /// <returns></returns>
        public string XmlUpdateAttribute(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string NewAttributesName)
        {
            // Path variant of the attribute rename; the XmlFilePath parameter hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (NewAttributesName != "")
                            {
                                // A missing file throws from XmlDocIni, since creation is
                                // disabled.
                                XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                                XmlNode xmlNode = null;
                                XmlNode xmlFindNode = null;
                                XmlElement xmlHasXE = null;
                                xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                                if (xmlFindNode == null)//如果未找到
                                {
                                    return "无法找到要查找的节点!";
                                }
                                xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                                if (xmlHasXE == null)
                                {
                                    return "无法找到要查找的节点的子节点!";
                                }
                                // GetAttribute yields "" for both a missing and an empty
                                // attribute, so both end here.
                                if (xmlHasXE.GetAttribute(AttributesName) == "")
                                {
                                    return "无法找到要属性" + AttributesName;
                                }
                                // Copies the old value under the new name; an existing attribute
                                // with the new name takes the copied value.
                                xmlHasXE.SetAttribute(NewAttributesName, xmlHasXE.Attributes[AttributesName].Value);
                                xmlHasXE.RemoveAttribute(AttributesName);
                                xmlDoc.Save(XmlFilePath + XmlFileName);
                                return "修改属性成功!";
                            }
                            else
                            {
                                return "新属性名称不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新_属性值
        /// </summary>
        /// <param name="XmlFileName">要更新的xml文件名称返回修改成功或者错误的信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要查找的节点包含子节点名称!</param>
        /// <param name="AttributesName">要查找的节点包含子节点属性名称!</param>
        /// <param name="AttributesValue">要修改的属性的值!</param>
        /// <returns></returns>
        public string XmlUpdateAttributeValue(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue)
        {
            // Changes the value of an existing attribute on an item and saves. The attribute must
            // already have a non-empty value; this method does not create attributes. XmlWrite
            // does.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (AttributesValue != "")
                            {
                                // Creation is off: a missing file throws to the caller.
                                XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                                XmlNode xmlNode = null;
                                XmlNode xmlFindNode = null;
                                XmlElement xmlHasXE = null;
                                xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                                if (xmlFindNode == null)//如果未找到
                                {
                                    return "无法找到要查找的节点!";
                                }
                                xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                                if (xmlHasXE == null)
                                {
                                    return "无法找到要查找的节点的子节点!";
                                }
                                // Refuses attributes that are missing or empty, so an empty-valued
                                // attribute cannot be updated through this method.
                                if (xmlHasXE.GetAttribute(AttributesName) == "")
                                {
                                    return "无法找到要属性" + AttributesName;
                                }
                                // SetAttribute on an existing attribute replaces its value in
                                // place. For example, a="1" with AttributesValue "2" becomes
                                // a="2", and its position among the item's attributes is kept.
                                xmlHasXE.SetAttribute(AttributesName, AttributesValue);
                                xmlDoc.Save(XmlFilePath + XmlFileName);
                                return "修改属性成功!";
                            }
                            else
                            {
                                return "属性值不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新_属性值
        /// </summary>
        /// <param name="XmlFilePath">要更新的xml文件路径!</param>
        /// <param name="XmlFileName">要更新的xml文件名称返回修改成功或者错误的信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要查找的节点包含子节点名称!</param>
        /// <param name="AttributesName">要查找的节点包含子节点属性名称!</param>
        /// <param name="AttributesValue">要修改的属性的值!</param>
        /// <returns></returns>
        public string XmlUpdateAttributeValue(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue)
        {
            // Path variant of the attribute value update; the XmlFilePath parameter hides the
            // field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            if (AttributesValue != "")
                            {
                                // The file must already exist at the caller's prefix.
                                XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                                XmlNode xmlNode = null;
                                XmlNode xmlFindNode = null;
                                XmlElement xmlHasXE = null;
                                xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                                xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                                if (xmlFindNode == null)//如果未找到
                                {
                                    return "无法找到要查找的节点!";
                                }
                                xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                                if (xmlHasXE == null)
                                {
                                    return "无法找到要查找的节点的子节点!";
                                }
                                // Only an attribute with a non-empty current value can be updated.
                                if (xmlHasXE.GetAttribute(AttributesName) == "")
                                {
                                    return "无法找到要属性" + AttributesName;
                                }
                                // Overwrites the value, then saves the whole document back.
                                xmlHasXE.SetAttribute(AttributesName, AttributesValue);
                                xmlDoc.Save(XmlFilePath + XmlFileName);
                                return "修改属性成功!";
                            }
                            else
                            {
                                return "属性值不可为空!";
                            }
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新_InnerText或InnerXml
        /// </summary>
        /// <param name="XmlFileName">要修改的xml文件名称!</param>
        /// <param name="FindElementName">要修改的节点名称!</param>
        /// <param name="ChildElementName">要修改的子节点名称!</param>
        /// <param name="ElementInnerTextOrXml">要修改为的InnerText或者InnerXml值!</param>
        /// <param name="IsText">为真为修改InnerText否则为InnerXml!</param>
        /// <returns></returns>
        public string XmlUpdate(string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText)
        {
            // Overwrites the item's text or inner markup, whatever it held before, and saves.
            // Unlike XmlWrite there is no emptiness check on existing content, and no try block.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (ElementInnerTextOrXml != "")
                        {
                            // Creation is off, so the file must exist.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            if (IsText)
                            {
                                // Setting InnerText replaces every child node, child elements
                                // included, with a single text node holding the escaped string.
                                xmlHasXE.InnerText = ElementInnerTextOrXml;
                            }
                            else
                            {
                                // The string is parsed as markup. A malformed fragment throws
                                // XmlException, which propagates because this method has no try,
                                // and the file is not saved.
                                xmlHasXE.InnerXml = ElementInnerTextOrXml;
                            }
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "修改成功!";
                        }
                        else
                        {
                            return "输入的InnerText或InnerXml不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML更新_InnerText或InnerXml
        /// </summary>
        /// <param name="XmlFilePath">要修改的xml文件保存路径</param>
        /// <param name="XmlFileName">要修改的xml文件名称!</param>
        /// <param name="FindElementName">要修改的节点名称!</param>
        /// <param name="ChildElementName">要修改的子节点名称!</param>
        /// <param name="ElementInnerTextOrXml">要修改为的InnerText或者InnerXml值!</param>
        /// <param name="IsText">为真为修改InnerText否则为InnerXml!</param>
        /// <returns></returns>
        public string XmlUpdate(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText)
        {
            // Path variant of the content overwrite; the XmlFilePath parameter hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (ElementInnerTextOrXml != "")
                        {
                            // A missing file throws here; nothing is created.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            // True replaces all children with escaped text; false parses the value
                            // into child nodes.
                            if (IsText)
                            {
                                xmlHasXE.InnerText = ElementInnerTextOrXml;
                            }
                            else
                            {
                                // XmlException from bad markup propagates to the caller before the
                                // save, so the file is unchanged.
                                xmlHasXE.InnerXml = ElementInnerTextOrXml;
                            }
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "修改成功!";
                        }
                        else
                        {
                            return "输入的InnerText或InnerXml不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        #endregion

        #region XML删除

        /// <summary>
        /// XML删除全部
        /// </summary>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要删除的节点名称!</param>
        /// <returns></returns>
        public string XmlDeleteAll(string XmlFileName, string FindElementName)
        {
            // Removes from XmlRoot every group element named FindElementName and saves. It returns
            // the success text even when none matched.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    // Creation is off, so a missing file throws to the caller.
                    XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                    XmlNode xmlNode = null;
                    XmlNode xmlFindNode = null;
                    xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                    // This method checks for a missing root and returns a message, where the other
                    // update and delete methods would throw on the next lookup.
                    if (xmlNode == null)
                    {
                        return "无法找到要查找的节点!";
                    }
                    // The loop runs over a deep clone's children, because removing nodes from the
                    // live ChildNodes list while enumerating it would shift the list under the
                    // enumerator. The clone is only used to count matches; the removals happen on
                    // the real root.
                    XmlNodeList xlst = xmlNode.CloneNode(true).ChildNodes;
                    // The clone's children are cast to XmlElement, so the root is expected to hold
                    // only element children.
                    foreach (XmlElement item in xlst)
                    {
                        if (item.Name == FindElementName)
                        {
                            // Each match removes the first remaining live group of that name. With
                            // root children A,B,A and name "A", the clone yields two matches: the
                            // first removes the first A, the second removes the other A, and B
                            // remains.
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                            xmlNode.RemoveChild(xmlFindNode);
                        }
                    }
                    // The document is saved even when nothing was removed.
                    xmlDoc.Save(XmlFilePath + XmlFileName);
                    return "移除成功";
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除全部
        /// </summary>
        /// <param name="XmlFilePath">要删除的节点所在的xml文件路径!</param>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要删除的节点名称!</param>
        /// <returns></returns>
        public string XmlDeleteAll(string XmlFilePath, string XmlFileName, string FindElementName)
        {
            // Path variant of removing all groups with a name; the XmlFilePath parameter hides the
            // field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    // The file must exist at the caller's prefix.
                    XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                    XmlNode xmlNode = null;
                    XmlNode xmlFindNode = null;
                    xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                    if (xmlNode == null)
                    {
                        return "无法找到要查找的节点!";
                    }
                    // Enumerating a deep clone keeps the loop stable while nodes are removed from
                    // the live root.
                    XmlNodeList xlst = xmlNode.CloneNode(true).ChildNodes;
                    foreach (XmlElement item in xlst)
                    {
                        if (item.Name == FindElementName)
                        {
                            // Removes the first remaining live group of that name, so n matches in
                            // the clone remove all n groups.
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName);
                            xmlNode.RemoveChild(xmlFindNode);
                        }
                    }
                    xmlDoc.Save(XmlFilePath + XmlFileName);
                    return "移除成功";
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除
        /// </summary>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <returns></returns>
        public string XmlDeleteOne(string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Removes the first item with the given name from the first group with FindElementName
            // and saves. Other items of the same name stay.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        // Creation is off, so a missing file throws to the caller.
                        XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = null;
                        XmlNode xmlFindNode = null;
                        XmlElement xmlHasXE = null;
                        xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                        xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                        if (xmlFindNode == null)//如果未找到
                        {
                            return "无法找到要查找的节点!";
                        }
                        // Lookup-only: a missing item returns the message below and the file is
                        // not saved.
                        xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                        if (xmlHasXE == null)
                        {
                            return "无法找到要查找的节点的子节点!";
                        }
                        // The item is removed together with its attributes and children; an empty
                        // group is left in place.
                        xmlFindNode.RemoveChild(xmlHasXE);
                        xmlDoc.Save(XmlFilePath + XmlFileName);
                        return "移除成功";
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除
        /// </summary>
        /// <param name="XmlFilePath">要删除的节点所在的xml文件保存路径!</param>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <returns></returns>
        public string XmlDeleteOne(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Path variant of removing one item; the XmlFilePath parameter hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        // The file must already exist at the caller's prefix.
                        XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = null;
                        XmlNode xmlFindNode = null;
                        XmlElement xmlHasXE = null;
                        xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                        xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                        if (xmlFindNode == null)//如果未找到
                        {
                            return "无法找到要查找的节点!";
                        }
                        xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                        if (xmlHasXE == null)
                        {
                            return "无法找到要查找的节点的子节点!";
                        }
                        // Removes just this one item; the group and its other children are kept.
                        xmlFindNode.RemoveChild(xmlHasXE);
                        xmlDoc.Save(XmlFilePath + XmlFileName);
                        return "移除成功";
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除
        /// </summary>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <param name="AttributesName">要查找的节点中的属性!</param>
        /// <param name="IsText">是否移除InnerText或者InnerXml的值</param>
        /// <returns></returns>
        public string XmlDelete(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, bool IsText)
        {
            // Removes a named attribute from an item and clears the item's content in the same
            // save. The attribute must exist with a non-empty value, otherwise neither change
            // happens.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            // Creation is off, so a missing file throws.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            // This early return happens before anything changes, so an absent
                            // attribute also leaves the content untouched.
                            if (xmlHasXE.GetAttribute(AttributesName) == "")
                            {
                                return "无法找到属性" + AttributesName;
                            }
                            // The attribute goes first. The content clearing below runs whichever
                            // branch is taken, so both changes are saved together.
                            xmlHasXE.RemoveAttribute(AttributesName);
                            // Both assignments of an empty string remove every child node of the
                            // item.
                            if (IsText)
                            {
                                xmlHasXE.InnerText = string.Empty;
                            }
                            else
                            {
                                xmlHasXE.InnerXml = string.Empty;
                            }
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "移除成功";
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除
        /// </summary>
        /// <param name="XmlFilePath">要删除的节点所在的xml文件保存路径!</param>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <param name="AttributesName">要查找的节点中的属性!</param>
        /// <param name="IsText">是否移除InnerText或者InnerXml的值</param>
        /// <returns></returns>
        public string XmlDelete(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, bool IsText)
        {
            // Path variant of removing an attribute and clearing content; the XmlFilePath
            // parameter hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            // A missing file at the caller's prefix throws from XmlDocIni.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            if (xmlHasXE.GetAttribute(AttributesName) == "")
                            {
                                return "无法找到属性" + AttributesName;
                            }
                            // Removes the attribute, then clears all children, then saves both
                            // changes at once.
                            xmlHasXE.RemoveAttribute(AttributesName);
                            if (IsText)
                            {
                                xmlHasXE.InnerText = string.Empty;
                            }
                            else
                            {
                                xmlHasXE.InnerXml = string.Empty;
                            }
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "移除成功";
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除属性
        /// </summary>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <param name="AttributesName">要查找的节点中的属性!</param>
        /// <returns></returns>
        public string XmlDeleteAttribute(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName)
        {
            // Removes one attribute from an existing item and saves, leaving the item's content
            // alone.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            // Creation is off, so a missing file throws.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            // An attribute with an empty value is reported as not found and is not
                            // removed.
                            if (xmlHasXE.GetAttribute(AttributesName) == "")
                            {
                                return "无法找到属性" + AttributesName;
                            }
                            // Only this attribute is removed; the item's other attributes and
                            // children are kept.
                            xmlHasXE.RemoveAttribute(AttributesName);
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "移除成功";
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除属性
        /// </summary>
        /// <param name="XmlFilePath">要删除的节点所在的xml文件保存路径</param>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <param name="AttributesName">要查找的节点中的属性!</param>
        /// <returns></returns>
        public string XmlDeleteAttribute(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName)
        {
            // Path variant of removing one attribute; the XmlFilePath parameter hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        if (AttributesName != "")
                        {
                            // The file must already exist at the caller's prefix.
                            XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                            XmlNode xmlNode = null;
                            XmlNode xmlFindNode = null;
                            XmlElement xmlHasXE = null;
                            xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                            xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                            if (xmlFindNode == null)//如果未找到
                            {
                                return "无法找到要查找的节点!";
                            }
                            xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                            if (xmlHasXE == null)
                            {
                                return "无法找到要查找的节点的子节点!";
                            }
                            if (xmlHasXE.GetAttribute(AttributesName) == "")
                            {
                                return "无法找到属性" + AttributesName;
                            }
                            // Removes the attribute, then the document is saved back over the
                            // file.
                            xmlHasXE.RemoveAttribute(AttributesName);
                            xmlDoc.Save(XmlFilePath + XmlFileName);
                            return "移除成功";
                        }
                        else
                        {
                            return "属性名称不可为空!";
                        }
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除InnerText或者InnerXml内容
        /// </summary>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <param name="IsText">是否移除InnerText或者InnerXml的值!</param>
        /// <returns></returns>
        public string XmlDeleteContent(string XmlFileName, string FindElementName, string ChildElementName, bool IsText)
        {
            // Clears an item's content while keeping the item and its attributes, then saves.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        // Creation is off, so a missing file throws.
                        XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = null;
                        XmlNode xmlFindNode = null;
                        XmlElement xmlHasXE = null;
                        xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                        xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                        if (xmlFindNode == null)//如果未找到
                        {
                            return "无法找到要查找的节点!";
                        }
                        xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                        if (xmlHasXE == null)
                        {
                            return "无法找到要查找的节点的子节点!";
                        }
                        // Either branch removes all child nodes, child elements included, so the
                        // item's attributes are the only thing left.
                        if (IsText)
                        {
                            xmlHasXE.InnerText = string.Empty;
                        }
                        else
                        {
                            xmlHasXE.InnerXml = string.Empty;
                        }
                        xmlDoc.Save(XmlFilePath + XmlFileName);
                        return "移除成功";
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        /// <summary>
        /// XML删除InnerText或者InnerXml内容
        /// </summary>
        /// <param name="XmlFilePath">要删除的节点所在的xml文件保存路径</param>
        /// <param name="XmlFileName">要删除的节点所在的xml文件名称返回移除信息!</param>
        /// <param name="FindElementName">要查找的节点名称!</param>
        /// <param name="ChildElementName">要删除的子节点名称!</param>
        /// <param name="IsText">是否移除InnerText或者InnerXml的值!</param>
        /// <returns></returns>
        public string XmlDeleteContent(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, bool IsText)
        {
            // Path variant of clearing an item's content; the XmlFilePath parameter hides the
            // field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        // A missing file at the caller's prefix throws.
                        XmlDocument xmlDoc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = null;
                        XmlNode xmlFindNode = null;
                        XmlElement xmlHasXE = null;
                        xmlNode = xmlDoc.SelectSingleNode("XmlRoot");
                        xmlFindNode = xmlNode.SelectSingleNode(FindElementName); //寻找节点
                        if (xmlFindNode == null)//如果未找到
                        {
                            return "无法找到要查找的节点!";
                        }
                        xmlHasXE = XmlNodeHasXmlElement(xmlFindNode, ChildElementName);//寻找节点下节点
                        if (xmlHasXE == null)
                        {
                            return "无法找到要查找的节点的子节点!";
                        }
                        // Both branches empty the item; the attributes are not touched.
                        if (IsText)
                        {
                            xmlHasXE.InnerText = string.Empty;
                        }
                        else
                        {
                            xmlHasXE.InnerXml = string.Empty;
                        }
                        xmlDoc.Save(XmlFilePath + XmlFileName);
                        return "移除成功";
                    }
                    else
                    {
                        return "输入的子节点不可为空!";
                    }
                }
                else
                {
                    return "要查找的节点名称不可为空!";
                }
            }
            else
            {
                return "xml文件名称不可为空!";
            }
        }

        #endregion

        /// <summary>
        /// 创建Xml表字段格式表(ID:ID)
        /// </summary>
        /// <param name="DataField">数据类型及字段名称组成的数组ns_IPlease,System.String 表示字段为ns_IPlease,数据类型string</param>
        /// <returns></returns>
        public DataTable CreateDataTable(string[] DataField)
        {
            // Builds an empty DataTable from "columnName,typeName" strings, after a leading
            // auto-numbered TId column.
            DataTable dt = new DataTable();
            // TId numbers added rows 1, 2, 3, and so on, because the seed and step below are both
            // 1.
            DataColumn dcId = new DataColumn("TId", Type.GetType("System.Int32"));
            dcId.AutoIncrement = true;
            dcId.AutoIncrementSeed = 1;
            dcId.AutoIncrementStep = 1;
            dt.Columns.Add(dcId);
            // An empty DataField array gives a table with only the TId column.
            for (int i = 0; i < DataField.Length; i++)
            {
                // Each entry is split at commas, the first part being the column name. For
                // "ns_IPlease,System.String" that gives column ns_IPlease of type string.
                string columnName = DataField[i].Split(',')[0];
                // An entry without a comma has no second part, and indexing [1] throws
                // IndexOutOfRangeException. Only the text between the first and second comma is
                // taken as the type name.
                string typeName = DataField[i].Split(',')[1];
                // Type.GetType resolves names such as "System.Int32" or "System.String" from the
                // core library. A column name that is already in use makes Columns.Add throw
                // DuplicateNameException.
                dt.Columns.Add(columnName, Type.GetType(typeName));
            }
            return dt;
        }

        /// <summary>
        /// 创建Xml表(默认字段XmlId及XmlNode及XmlElement及XmlAttributesName及XmlAttributesValue及XmlInnerText及XmlInnerXml)
        /// </summary>
        /// <returns></returns>
        public DataTable CreateXmlDataTable()
        {
            // Builds the fixed seven-column table that the read methods fill: XmlId, plus group
            // name, item name, attribute name and value, InnerText and InnerXml.
            DataTable dt = new DataTable();
            // XmlId is auto-incremented from 1 in steps of 1, so rows added through
            // DataTableAddRow are numbered 1, 2, 3 without the caller setting it.
            DataColumn dcId = new DataColumn("XmlId", Type.GetType("System.Int32"));
            dcId.AutoIncrement = true;
            dcId.AutoIncrementSeed = 1;
            dcId.AutoIncrementStep = 1;
            dt.Columns.Add(dcId);
            // These six string column names must match the keys DataTableAddRow writes, since it
            // addresses columns by name.
            dt.Columns.Add("XmlNode", Type.GetType("System.String"));
            dt.Columns.Add("XmlElement", Type.GetType("System.String"));
            dt.Columns.Add("XmlAttributesName", Type.GetType("System.String"));
            dt.Columns.Add("XmlAttributesValue", Type.GetType("System.String"));
            dt.Columns.Add("XmlInnerText", Type.GetType("System.String"));
            dt.Columns.Add("XmlInnerXml", Type.GetType("System.String"));
            return dt;
        }

        /// <summary>
        /// 向指定的Xml读取表中添加一行
        /// </summary>
        /// <param name="XmlDataTable">要添加的表</param>
        /// <param name="XmlNode">要添加的节点名称</param>
        /// <param name="XmlElement">要添加节点的子节点节点名称</param>
        /// <param name="XmlAttributesName">要添加节点的子节点的属性</param>
        /// <param name="XmlAttributesValue">要添加节点的子节点的属性的值</param>
        /// <param name="XmlInnerText">要添加节点的子节点的InnerText内容</param>
        /// <param name="XmlInnerXml">要添加节点的子节点的InnerXml内容</param>
        public void DataTableAddRow(DataTable XmlDataTable, string XmlNode, string XmlElement, string XmlAttributesName, string XmlAttributesValue, string XmlInnerText, string XmlInnerXml)
        {
            // Expects a table shaped like CreateXmlDataTable's output; a table missing any of
            // these column names makes the indexer throw ArgumentException.
            DataRow dr = XmlDataTable.NewRow();
            dr["XmlNode"] = XmlNode;
            dr["XmlElement"] = XmlElement;
            dr["XmlAttributesName"] = XmlAttributesName;
            dr["XmlAttributesValue"] = XmlAttributesValue;
            dr["XmlInnerText"] = XmlInnerText;
            dr["XmlInnerXml"] = XmlInnerXml;
            // Adding the row assigns the next XmlId from the auto-increment counter.
            XmlDataTable.Rows.Add(dr);
        }

        /// <summary>
        /// 向指定的Xml读取表中添加一行(无属性)
        /// </summary>
        /// <param name="XmlDataTable">要添加的表</param>
        /// <param name="XmlNode">要添加的节点名称</param>
        /// <param name="XmlElement">要添加节点的子节点节点名称</param>
        /// <param name="XmlInnerText">要添加节点的子节点的InnerText内容</param>
        /// <param name="XmlInnerXml">要添加节点的子节点的InnerXml内容</param>
        public void DataTableAddRow(DataTable XmlDataTable, string XmlNode, string XmlElement, string XmlInnerText, string XmlInnerXml)
        {
            // Fills the attribute columns with empty strings, which marks a row for an item that
            // has no attributes.
            DataTableAddRow(XmlDataTable, XmlNode, XmlElement, "", "", XmlInnerText, XmlInnerXml);
        }

        /// <summary>
        /// 读取XML转为表格
        /// </summary>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <returns></returns>
        public DataTable XmlReadRetrunDataTable(string XmlFileName)
        {
            // Flattens the whole file into one table covering two levels, groups under XmlRoot and
            // items under each group. An empty file name returns null.
            if (XmlFileName != "")
            {
                DataTable dt = CreateXmlDataTable();

                // Creation is off, so a missing file throws; a root not named XmlRoot makes
                // ChildNodes below throw NullReferenceException.
                XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");

                XmlNodeList ChildnodeLists = xmlNode.ChildNodes;

                // The outer loop is typed as XmlNode, so a non-element child of the root is
                // tolerated; a text node has no children and adds no rows.
                foreach (XmlNode ChildnodeList in ChildnodeLists)
                {
                    XmlNodeList nodeList = ChildnodeList.ChildNodes;
                    // Items are cast to XmlElement, so a group holding a text or comment node
                    // makes the cast throw.
                    foreach (XmlElement nodeitem in nodeList)
                    {
                        bool hasAttributes = false;
                        // An item gets one row per attribute, each repeating its InnerText and
                        // InnerXml. For <Site><Url a="1" b="2">x</Url><Name>y</Name></Site>, the
                        // rows are (Site, Url, a, 1, x, x), (Site, Url, b, 2, x, x) and (Site,
                        // Name, "", "", y, y), with XmlId 1, 2, 3.
                        for (int i = 0; i < nodeitem.Attributes.Count; i++)
                        {
                            DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.Attributes[i].Name, nodeitem.Attributes[i].Value, nodeitem.InnerText, nodeitem.InnerXml);
                            hasAttributes = true;
                        }
                        // Without this fallback, items with no attributes would not appear in the
                        // table at all.
                        if (!hasAttributes)
                        {
                            DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.InnerText, nodeitem.InnerXml);
                        }
                    }
                }
                return dt;
            }
            else
            {
                // Only the empty string is treated as no name; null is concatenated as an empty
                // string into the path instead.
                return null;
            }
        }

        /// <summary>
        /// 读取XML转为节点集合
        /// </summary>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <returns></returns>
        public XmlNodeList XmlReadReturnNodes(string XmlFileName)
        {
            // Returns the root's children as a live XmlNodeList from a document that is never
            // saved, so changes made through these nodes do not reach the file.
            if (XmlFileName != "")
            {
                XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                // Throws NullReferenceException when the root is not named XmlRoot, because the
                // lookup above returns null.
                return xmlNode.ChildNodes;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 读取XML转为表格
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径根目录</param>
        /// <param name="XmlFileName">xml文件名称</param>
        public DataTable XmlReadRetrunDataTable(string XmlFilePath, string XmlFileName)
        {
            // Same flattening as the field-based overload, using the caller's XmlFilePath
            // parameter.
            if (XmlFileName != "")
            {
                DataTable dt = CreateXmlDataTable();

                // A missing file at the caller's prefix throws from XmlDocIni.
                XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");

                XmlNodeList ChildnodeLists = xmlNode.ChildNodes;

                foreach (XmlNode ChildnodeList in ChildnodeLists)
                {
                    XmlNodeList nodeList = ChildnodeList.ChildNodes;
                    // Groups must contain only element children, or the cast throws.
                    foreach (XmlElement nodeitem in nodeList)
                    {
                        bool hasAttributes = false;
                        for (int i = 0; i < nodeitem.Attributes.Count; i++)
                        {
                            DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.Attributes[i].Name, nodeitem.Attributes[i].Value, nodeitem.InnerText, nodeitem.InnerXml);
                            hasAttributes = true;
                        }
                        if (!hasAttributes)
                        {
                            // An item without attributes still produces one row, with empty
                            // attribute columns.
                            DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.InnerText, nodeitem.InnerXml);
                        }
                    }
                }
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 读取XML转为节点集合
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径根目录</param>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <returns></returns>
        public XmlNodeList XmlReadReturnNodes(string XmlFilePath, string XmlFileName)
        {
            // Path variant; it returns the root's children from an in-memory document that is not
            // saved.
            if (XmlFileName != "")
            {
                XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                // The list covers every child node of XmlRoot, text and comments included, not
                // only elements.
                return xmlNode.ChildNodes;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查找某个节点或节点包含的节点的列表(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="IsChildElement">是否要查找FindElementName节点的子节点如果否将返回FindElementName节点(子节点列表形式)是则返回FindElementName节点包含的所有不重名节点(子节点列表形式)</param>
        /// <returns></returns>
        public DataTable XmlReadRetrunDataTable(string XmlFileName, string FindElementName, bool IsChildElement)
        {
            // With IsChildElement false, it lists the items of the first group named
            // FindElementName. With true, it lists the items named FindElementName across all
            // groups. Either way one row is added per attribute, or one row for an item without
            // attributes.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    DataTable dt = CreateXmlDataTable();

                    XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                    XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                    // For example, with <Site><Url a="1"/></Site><Mirror><Url/></Mirror>, passing
                    // ("Site", false) gives the one Url row under Site. Passing ("Url", true)
                    // gives two rows, (Site, Url, a, 1) and (Mirror, Url, "", "").
                    if (!IsChildElement)
                    {
                        // Only the first group with this name is read; later groups with the same
                        // name are ignored.
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        XmlNodeList NodeChildNodeList = FatherXmlNode.ChildNodes;
                        // The group must contain only element children, otherwise the XmlElement
                        // cast throws.
                        foreach (XmlElement nodeitem in NodeChildNodeList)
                        {
                            bool hasAttributes = false;
                            for (int i = 0; i < nodeitem.Attributes.Count; i++)
                            {
                                DataTableAddRow(dt, FatherXmlNode.Name, nodeitem.Name, nodeitem.Attributes[i].Name, nodeitem.Attributes[i].Value, nodeitem.InnerText, nodeitem.InnerXml);
                                hasAttributes = true;
                            }
                            if (!hasAttributes)
                            {
                                DataTableAddRow(dt, FatherXmlNode.Name, nodeitem.Name, nodeitem.InnerText, nodeitem.InnerXml);
                            }
                        }
                        return dt;
                    }
                    else
                    {
                        // Scans every group under the root and keeps items whose name matches,
                        // recording each item's own group in the XmlNode column.
                        XmlNodeList ChildnodeLists = xmlNode.ChildNodes;
                        foreach (XmlNode ChildnodeList in ChildnodeLists)
                        {
                            XmlNodeList nodeList = ChildnodeList.ChildNodes;
                            foreach (XmlElement nodeitem in nodeList)
                            {
                                // The match is ordinal and case-sensitive on the qualified name.
                                if (nodeitem.Name == FindElementName)
                                {
                                    bool hasAttributes = false;
                                    for (int i = 0; i < nodeitem.Attributes.Count; i++)
                                    {
                                        DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.Attributes[i].Name, nodeitem.Attributes[i].Value, nodeitem.InnerText, nodeitem.InnerXml);
                                        hasAttributes = true;
                                    }
                                    if (!hasAttributes)
                                    {
                                        DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.InnerText, nodeitem.InnerXml);
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        // An empty table, not null, comes back when no item matches, whereas a
                        // missing group in the other branch returns null.
                        return dt;
                    }
                }
                else
                {
                    // An empty group name returns null before the file is touched.
                    return null;
                }
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 查找某个节点或节点包含的节点的列表(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="IsChildElement">是否要查找FindElementName节点的子节点如果否将返回FindElementName节点(子节点列表形式)是则返回FindElementName节点包含的所有不重名节点(子节点列表形式)</param>
        /// <returns></returns>
        public XmlNodeList XmlReadReturnNodes(string XmlFileName, string FindElementName, bool IsChildElement)
        {
            // Node-list counterpart of the table read above. False returns the first named group's
            // child nodes; true returns the matching items under every group.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                    XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                    if (!IsChildElement)
                    {
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        // A live list of all child nodes of the group, including any non-element
                        // nodes, taken from an unsaved document.
                        return FatherXmlNode.ChildNodes;
                    }
                    else
                    {
                        return xmlNode.SelectNodes("*/" + FindElementName);
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 查找某个节点或节点包含的节点的列表(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径根目录</param>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="IsChildElement">是否要查找FindElementName节点的子节点如果否将返回FindElementName节点(子节点列表形式)是则返回FindElementName节点包含的所有不重名节点(子节点列表形式)</param>
        /// <returns></returns>
        public DataTable XmlReadRetrunDataTable(string XmlFilePath, string XmlFileName, string FindElementName, bool IsChildElement)
        {
            // Path variant of the group or item table read; the XmlFilePath parameter hides the
            // field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    DataTable dt = CreateXmlDataTable();

                    XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                    XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                    // False reads one group's items; true collects items with this name across all
                    // groups.
                    if (!IsChildElement)
                    {
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        XmlNodeList NodeChildNodeList = FatherXmlNode.ChildNodes;
                        foreach (XmlElement nodeitem in NodeChildNodeList)
                        {
                            bool hasAttributes = false;
                            for (int i = 0; i < nodeitem.Attributes.Count; i++)
                            {
                                DataTableAddRow(dt, FatherXmlNode.Name, nodeitem.Name, nodeitem.Attributes[i].Name, nodeitem.Attributes[i].Value, nodeitem.InnerText, nodeitem.InnerXml);
                                hasAttributes = true;
                            }
                            if (!hasAttributes)
                            {
                                DataTableAddRow(dt, FatherXmlNode.Name, nodeitem.Name, nodeitem.InnerText, nodeitem.InnerXml);
                            }
                        }
                        return dt;
                    }
                    else
                    {
                        // Each matching item's row names the group it was found in, so same-named
                        // items from different groups stay distinguishable.
                        XmlNodeList ChildnodeLists = xmlNode.ChildNodes;
                        foreach (XmlNode ChildnodeList in ChildnodeLists)
                        {
                            XmlNodeList nodeList = ChildnodeList.ChildNodes;
                            foreach (XmlElement nodeitem in nodeList)
                            {
                                if (nodeitem.Name == FindElementName)
                                {
                                    bool hasAttributes = false;
                                    for (int i = 0; i < nodeitem.Attributes.Count; i++)
                                    {
                                        DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.Attributes[i].Name, nodeitem.Attributes[i].Value, nodeitem.InnerText, nodeitem.InnerXml);
                                        hasAttributes = true;
                                    }
                                    if (!hasAttributes)
                                    {
                                        DataTableAddRow(dt, ChildnodeList.Name, nodeitem.Name, nodeitem.InnerText, nodeitem.InnerXml);
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        return dt;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查找某个节点或节点包含的节点的列表(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径根目录</param>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="IsChildElement">是否要查找FindElementName节点的子节点如果否将返回FindElementName节点(子节点列表形式)是则返回FindElementName节点包含的所有不重名节点(子节点列表形式)</param>
        /// <returns></returns>
        public XmlNodeList XmlReadReturnNodes(string XmlFilePath, string XmlFileName, string FindElementName, bool IsChildElement)
        {
            // Path variant of the node-list read; a missing group returns null, while an unmatched
            // XPath returns an empty list.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    DataTable dt = CreateXmlDataTable();
                    XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                    XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                    if (!IsChildElement)
                    {
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        return FatherXmlNode.ChildNodes;
                    }
                    else
                    {
                        // Selects matching items one level below each root child, in document
                        // order.
                        return xmlNode.SelectNodes("*/" + FindElementName);
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 查找某个节点下指定的节点(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="ChildElementName">查找的子节点名称</param>
        /// <returns></returns>
        public DataTable XmlReadRetrunDataTable(string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Reads one item, the first with ChildElementName in the first group with
            // FindElementName, into the table. Null comes back for any empty input or a missing
            // group or item.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        DataTable dt = CreateXmlDataTable();
                        XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                        // FindElementName is evaluated as XPath relative to the root, and the
                        // first match is used.
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        // Lookup-only, so a missing item gives null instead of being created.
                        XmlElement ChildXmlNode = XmlNodeHasXmlElement(FatherXmlNode, ChildElementName);
                        if (ChildXmlNode == null)
                        {
                            return null;
                        }
                        // For example, <Url a="1" b="2">x</Url> yields two rows that differ only
                        // in the attribute columns, and <Url>x</Url> yields one row with empty
                        // attribute columns.
                        bool hasAttributes = false;
                        for (int i = 0; i < ChildXmlNode.Attributes.Count; i++)
                        {
                            DataTableAddRow(dt, FatherXmlNode.Name, ChildXmlNode.Name, ChildXmlNode.Attributes[i].Name, ChildXmlNode.Attributes[i].Value, ChildXmlNode.InnerText, ChildXmlNode.InnerXml);
                            hasAttributes = true;
                        }
                        if (!hasAttributes)
                        {
                            DataTableAddRow(dt, FatherXmlNode.Name, ChildXmlNode.Name, ChildXmlNode.InnerText, ChildXmlNode.InnerXml);
                        }
                        // The table holds at most as many rows as the item has attributes, or one
                        // row when it has none.
                        return dt;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查找某个节点下指定的节点(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="ChildElementName">查找的子节点名称</param>
        /// <returns></returns>
        public XmlNodeList XmlReadReturnNodes(string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Returns every child of the first group named FindElementName that matches
            // ChildElementName. The table read above takes only the first such child, so the two
            // can differ in count.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        DataTable dt = CreateXmlDataTable();
                        XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        // ChildElementName is an XPath expression relative to the group; a plain
                        // name selects all direct children with that name.
                        return FatherXmlNode.SelectNodes(ChildElementName);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查找某个节点下指定的节点(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径根目录</param>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="ChildElementName">查找的子节点名称</param>
        /// <returns></returns>
        public DataTable XmlReadRetrunDataTable(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Path variant of the single-item table read; the XmlFilePath parameter hides the
            // field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        DataTable dt = CreateXmlDataTable();
                        XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        // Only the first matching item in the group is used; null when none
                        // exists.
                        XmlElement ChildXmlNode = XmlNodeHasXmlElement(FatherXmlNode, ChildElementName);
                        if (ChildXmlNode == null)
                        {
                            return null;
                        }
                        bool hasAttributes = false;
                        for (int i = 0; i < ChildXmlNode.Attributes.Count; i++)
                        {
                            DataTableAddRow(dt, FatherXmlNode.Name, ChildXmlNode.Name, ChildXmlNode.Attributes[i].Name, ChildXmlNode.Attributes[i].Value, ChildXmlNode.InnerText, ChildXmlNode.InnerXml);
                            hasAttributes = true;
                        }
                        if (!hasAttributes)
                        {
                            DataTableAddRow(dt, FatherXmlNode.Name, ChildXmlNode.Name, ChildXmlNode.InnerText, ChildXmlNode.InnerXml);
                        }
                        return dt;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查找某个节点下指定的节点(Xml未根据子节点分类)
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径根目录</param>
        /// <param name="XmlFileName">xml文件名称</param>
        /// <param name="FindElementName">查找的节点名称</param>
        /// <param name="ChildElementName">查找的子节点名称</param>
        /// <returns></returns>
        public XmlNodeList XmlReadReturnNodes(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName)
        {
            // Path variant of the item node-list read; the XmlFilePath parameter hides the field.
            if (XmlFileName != "")
            {
                if (FindElementName != "")
                {
                    if (ChildElementName != "")
                    {
                        DataTable dt = CreateXmlDataTable();
                        XmlDocument doc = XmlDocIni(XmlFilePath + XmlFileName, false);
                        XmlNode xmlNode = doc.SelectSingleNode("XmlRoot");
                        XmlNode FatherXmlNode = xmlNode.SelectSingleNode(FindElementName);
                        if (FatherXmlNode == null)
                        {
                            return null;
                        }
                        // Returns all matching children, not just the first, as a list tied to an
                        // unsaved document.
                        return FatherXmlNode.SelectNodes(ChildElementName);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 序列化实体类生成单一节点XML(不带根节点)
        /// </summary>
        /// <typeparam name="T">实体类</typeparam>
        /// <param name="t">此类型的实体</param>
        /// <returns></returns>
        public string Serialize<T>(T t)
        {
            // Serializes t with XmlSerializer into a string. For a class Foo with a public int A
            // set to 3, the result is an XML declaration followed by <Foo> containing <A>3</A>.
            using (StringWriter sw = new StringWriter())
            {
                // The serializer is built from the runtime type, so a derived object is written
                // with its own members. A null t throws NullReferenceException here.
                XmlSerializer serializer = new XmlSerializer(t.GetType());
                serializer.Serialize(sw, t);
                // Because the writer is a StringWriter, the declaration in the returned text
                // states utf-16 as its encoding.
                return sw.ToString();
            }
        }

        /// <summary>
        /// xml字符串反序列化为特定类的实例 XmlString等于typeof(T),当XmlString有根节点,或者是多个相同的同级节点,反序列化失败
        /// </summary>
        /// <param name="type">反序列化的类型</param>
        /// <param name="s">反序列化的Xml字符串</param>
        public object Deserialize(System.Type type, string s)
        {

            // Reverses Serialize: the root element of s must match what XmlSerializer expects for
            // type. For example, Deserialize(typeof(Foo), Serialize(foo)) yields a new Foo with A
            // equal to 3. The caller casts the returned object.
            using (StringReader sr = new StringReader(s))
            {
                XmlSerializer serializer = new XmlSerializer(type);
                // Text that does not match the type, or is malformed, makes Deserialize throw
                // InvalidOperationException.
                return serializer.Deserialize(sr);
            }

        }

        public string XMLGet(string XmlFilePath, string XmlAttributeValue, string XmlChildNode)
        {
            // Reads the file through XmlFileReader instead of XmlDocIni, so a missing file gives
            // an empty XmlRoot document and the method returns "" instead of throwing.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // LoadXml parses the text as a string, so the encoding declaration inside it does not
            // affect decoding.
            xmlDoc.LoadXml(XmlFileReader(XmlFilePath));
            // This is true whenever the loaded document has a root element or a declaration, so
            // the search below runs for any parsed file.
            if (xmlDoc.HasChildNodes == true)
            {
                // Finds Email elements at any depth, in document order. The first one whose
                // emailType matches wins.
                XmlNodeList xnl = xmlDoc.GetElementsByTagName("Email");//可以使用列表索引[]来确定具体的节点
                foreach (XmlNode xn in xnl)
                {
                    // Every Email element visited must carry an emailType attribute, since a
                    // missing one makes the indexer return null and .Value throw
                    // NullReferenceException.
                    if (xn.Attributes["emailType"].Value == XmlAttributeValue)
                    {
                        // XmlChildNode is XPath relative to the matching Email. For example,
                        // <Email emailType="work"><Host>h</Host></Email> with ("work", "Host")
                        // returns "h". A missing child throws NullReferenceException.
                        return xn.SelectSingleNode(XmlChildNode).InnerText;
                    }
                }
            }
            // Returned when no Email element has the requested emailType.
            return "";
        }

        public string XmlFileReader(string XmlFilePath)
        {
            // Returns the file's whole text decoded as UTF-8, or a minimal document with an empty
            // XmlRoot when the file does not exist.
            string xmlContent = string.Empty;
            if (File.Exists(XmlFilePath))
            {
                // The reader decodes as UTF-8, although a byte order mark at the start of the file
                // still selects its own encoding.
                StreamReader sr = new StreamReader(XmlFilePath, Encoding.UTF8);
                xmlContent = sr.ReadToEnd();
                sr.Close();
                return xmlContent;
            }
            else
            {
                // This fallback text parses as a document with an empty XmlRoot, so callers such
                // as XMLGet can load it without checking for the file first.
                return "<?xml version=\"1.0\" encoding=\"utf-8\" ?> <XmlRoot />";
            }
        }
    }
}
