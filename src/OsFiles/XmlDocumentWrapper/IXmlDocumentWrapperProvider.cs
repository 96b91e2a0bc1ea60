/*
 * Factory contract that hands out IXmlDocumentWrapper instances.
 */
namespace CommonUtils.OsFiles.XmlDocumentWrapper
{
    public interface IXmlDocumentWrapperProvider
    {
        IXmlDocumentWrapper GetXmlDocumentWrapper();
    }
}
