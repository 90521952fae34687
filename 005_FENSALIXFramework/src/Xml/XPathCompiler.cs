using System.Xml.XPath;

namespace FENSALIX.Framework.Xml
{
    /// <summary>
    /// Compiles XPath expressions once, for reuse by the navigators.
    /// </summary>
    public static class XPathCompiler
    {
        public static XPathExpression Compile(string xPath)
        {
            return XPathExpression.Compile(xPath);
        }
    }
}
