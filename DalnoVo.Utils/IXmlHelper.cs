/*
 * Declares the operations a helper exposes for loading, editing, querying and serializing XML
 * files. Results come back as strings, DataTable objects or XmlNodeList collections. Most file
 * operations appear twice: once with only a file name, and once with a leading XmlFilePath. The
 * number of arguments therefore decides which form a call binds to. Edits name their target by
 * FindElementName, usually with ChildElementName, and later overloads add attribute and content
 * arguments. XmlProvider.GetInstance hands out one shared object typed as this interface.
 */
using System;
using System.Xml;
using System.Data;
using System.Web;

namespace DalnoVo.Utils
{
    public interface IXmlHelper
    {
        XmlDocument XmlDocIni(string XmlFile, bool IsCreate);

        XmlDocument XmlDocIni(string XmlFile, DataSet XmlDataSet);

        /// <summary>
        /// The two overloads differ only by an extra leading XmlDocument, and both return an
        /// XmlElement for the given name under xmlNode.
        /// </summary>
        XmlElement XmlNodeHasXmlElement(XmlDocument xmlDoc, XmlNode xmlNode, string xmlElementName);

        XmlElement XmlNodeHasXmlElement(XmlNode xmlNode, string xmlElementName);

        bool StringCheckNumber(string CheckString);

        #region XmlWrite Method

        //添加一条新记录（存在）
        string XmlWrite(string XmlFileName, DataSet XmlDataSet);
        /// <summary>
        /// The DataSet argument keeps this path form apart from the three-string overload below,
        /// whose strings mean file name, find element and child element instead.
        /// </summary>
        string XmlWrite(string XmlFilePath, string XmlFileName, DataSet XmlDataSet);


        //添加一个新的根元素节点（不存在）
        string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName);
        /// <summary>
        /// With four strings this is the path form of the three-string overload above. Adding or
        /// dropping one argument shifts every name by one place. A four-string call never reaches
        /// the attribute overload, which needs five.
        /// </summary>
        string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName);


        //在某个根节点标签下，添加带属性的元素节点（不存在）
        string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue);
        /// <summary>
        /// Six strings select this path form, and five strings select the attribute form without a
        /// path. Argument count alone decides whether the first string is a folder or a file.
        /// </summary>
        string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue);


        //在某个根节点标签下，添加无属性元素节点的值（不存在）
        string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText);
        /// <summary>
        /// The trailing bool is what separates these content overloads from the attribute overloads
        /// with the same argument count. For example, four strings plus a bool binds here, while
        /// five strings binds to the attribute form.
        /// </summary>
        string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText);


        //在某个根节点标签下，添加带属性元素节点的值（不存在）
        string XmlWrite(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue, string ElementInnerTextOrXml, bool IsText);
        string XmlWrite(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue, string ElementInnerTextOrXml, bool IsText);

        #endregion


        #region XmlUpdate Method

        //更新一个根节点下匹配节点中的元素Element，即元素标签的名称（存在）
        string XmlUpdateElement(string XmlFileName, string FindElementName, string ChildElementName, string NewChildElement);
        string XmlUpdateElement(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string NewChildElement);


        //更新一个根节点下匹配节点中的属性名Attribute（存在）
        string XmlUpdateAttribute(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string NewAttributesName);
        string XmlUpdateAttribute(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string NewAttributesName);


        //更新一个根节点下匹配节点中的属性值（存在）
        string XmlUpdateAttributeValue(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue);
        /// <summary>
        /// XmlUpdateAttribute and XmlUpdateAttributeValue have identical parameter lists, five or
        /// six strings. The last string is a new name in one and a value in the other, so only the
        /// method name keeps them apart.
        /// </summary>
        string XmlUpdateAttributeValue(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, string AttributesValue);


        //更新一个根节点下匹配节点中的文本、XML（存在）
        string XmlUpdate(string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText);
        /// <summary>
        /// Same parameter shape as the content form of XmlWrite; the method name is the only thing
        /// choosing between update and write.
        /// </summary>
        string XmlUpdate(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string ElementInnerTextOrXml, bool IsText);

        #endregion


        #region XmlDelete FullXml Method

        //删除一个根节点下的多个匹配元素节点和子节点(存在)
        string XmlDeleteAll(string XmlFileName, string FindElementName);
        /// <summary>
        /// The path form of XmlDeleteAll takes three strings, exactly like the file-name form of
        /// XmlDeleteOne below. A call with three strings is told apart only by which method name it
        /// uses.
        /// </summary>
        string XmlDeleteAll(string XmlFilePath, string XmlFileName, string FindElementName);

        //删除一个根节点下的一个匹配元素节点(存在)
        string XmlDeleteOne(string XmlFileName, string FindElementName, string ChildElementName);
        string XmlDeleteOne(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName);


        //删除一个根节点下的一个带属性的匹配元素节点和子节点(存在)
        string XmlDelete(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, bool IsText);
        string XmlDelete(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName, bool IsText);

        #endregion


        #region XmlDelete Operator Method

        //删除一个根节点下的一个带属性的匹配节点中的属性(存在)
        string XmlDeleteAttribute(string XmlFileName, string FindElementName, string ChildElementName, string AttributesName);
        string XmlDeleteAttribute(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, string AttributesName);


        //删除一个根节点下的一个匹配元素节点的值(存在)
        string XmlDeleteContent(string XmlFileName, string FindElementName, string ChildElementName, bool IsText);
        string XmlDeleteContent(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName, bool IsText);

        #endregion


        #region XmlRead Method

        //获取一个XmlDataTable实例
        DataTable CreateDataTable(string[] DataField);


        //获取一个匹配足节点下的属性、文本和XML的XmlDataTable实例
        DataTable CreateXmlDataTable();


        //向自定义XmlDataTable实例中添加匹配的XmlXml足节点
        void DataTableAddRow(DataTable XmlDataTable, string XmlNode, string XmlElement, string XmlAttributesName, string XmlAttributesValue, string XmlInnerText, string XmlInnerXml);


        //向匹配足节点下的XmlDataTable实例中添加元素和属性及其属性值
        void DataTableAddRow(DataTable XmlDataTable, string XmlNode, string XmlElement, string XmlInnerText, string XmlInnerXml);


        //读取返回XmlDataTable（！Xml包含具有相同标签名的匹配根足节点！）
        DataTable XmlReadRetrunDataTable(string XmlFileName);
        /// <summary>
        /// Each read is offered both as a DataTable method and as an XmlNodeList method with the
        /// same parameters.
        /// </summary>
        XmlNodeList XmlReadReturnNodes(string XmlFileName);
        /// <summary>
        /// Two strings always bind to this folder-and-file form. Searching a file for an element
        /// without a path needs the overload with the trailing bool.
        /// </summary>
        DataTable XmlReadRetrunDataTable(string XmlFilePath, string XmlFileName);
        XmlNodeList XmlReadReturnNodes(string XmlFilePath, string XmlFileName);


        //读取返回XmlDataTable（！Xml匹配同一根足节点！）
        DataTable XmlReadRetrunDataTable(string XmlFileName, string FindElementName, bool IsChildElement);
        XmlNodeList XmlReadReturnNodes(string XmlFileName, string FindElementName, bool IsChildElement);
        DataTable XmlReadRetrunDataTable(string XmlFilePath, string XmlFileName, string FindElementName, bool IsChildElement);
        XmlNodeList XmlReadReturnNodes(string XmlFilePath, string XmlFileName, string FindElementName, bool IsChildElement);


        //读取返回XmlDataTable（！Xml匹配同一根足节点下的子元素!）
        DataTable XmlReadRetrunDataTable(string XmlFileName, string FindElementName, string ChildElementName);
        XmlNodeList XmlReadReturnNodes(string XmlFileName, string FindElementName, string ChildElementName);
        /// <summary>
        /// Four strings mean path, file, find element and child element. Three strings plus a bool
        /// is instead the path form of the IsChildElement overload.
        /// </summary>
        DataTable XmlReadRetrunDataTable(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName);
        XmlNodeList XmlReadReturnNodes(string XmlFilePath, string XmlFileName, string FindElementName, string ChildElementName);

        #endregion


        #region Xml Serialize Method


        /// <summary>
        /// Serialize is generic over the value's type. Deserialize below takes a Type and returns
        /// object, so callers must cast its result.
        /// </summary>
        string Serialize<T>(T t);

        object Deserialize(Type type, string s);

        /// <summary>
        /// Takes a file path directly and, unlike the edit and read methods, has no file-name-only
        /// counterpart.
        /// </summary>
        string XMLGet(string XmlFilePath, string XmlAttributeValue, string XmlChildNode);

        /// <summary>  
        /// 读取XML文件  
        /// </summary>  
        /// <param name="XmlFilePath">XML文件路径</param>  
        /// <returns>XML文件内容</returns>  
        string XmlFileReader(string XmlFilePath);

        #endregion
    }
}
