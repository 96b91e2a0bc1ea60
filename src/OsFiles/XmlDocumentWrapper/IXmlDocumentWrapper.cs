/*
 * Abstraction over an XML document: loading with a character limit and DTD setting, saving,
 * creating and inserting nodes, reading the root element and name table, and XPath queries with an
 * optional namespace manager.
 */
using System.Xml;

namespace CommonUtils.OsFiles.XmlDocumentWrapper
{
    public interface IXmlDocumentWrapper
    {
        /// <summary>
        /// maxCharactersInDocument and the DTD setting share their names with XmlReaderSettings
        /// properties, and the DTD setting defaults to DtdProcessing.Prohibit.
        /// </summary>
        void Load(string fileName, int maxCharactersInDocument, DtdProcessing dtdProccessing = DtdProcessing.Prohibit);

        void Save(string fileName);

        XmlNode AppendChild(XmlNode newChild);

        XmlDeclaration CreateXmlDeclaration(string version, string? encoding, string? standalone);

        XmlElement? GetDocumentElement();

        XmlNameTable GetNameTable();

        XmlNode InsertBefore(XmlNode newChild, XmlNode refChild);
        XmlNode InsertAfter(XmlNode newChild, XmlNode refChild);

        XmlElement CreateElement(string name);

        XmlNode? SelectSingleNode(string xpath);
        XmlNode? SelectSingleNode(string xpath, XmlNamespaceManager nsmgr);
        XmlNodeList SelectNodes(string xpath);
        XmlNodeList SelectNodes(string xpath, XmlNamespaceManager nsmgr);
    }
}
