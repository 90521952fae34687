/*
 * Opens a request-processor connection and session against a company file, then asks the host
 * which product it is and which qbXML versions it takes before any other request is sent. Every
 * later ExecuteQuery, Upsert and ExecuteVoid numbers its request from the shared _lastRequestID
 * counter. Each passes the chosen version and edition flag to the serializer and sends the XML
 * through process, which traces both request and response. Dispose ends the session and closes the
 * connection, and the constructor calls it itself when a COM step fails.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using Interop.QBXMLRP2;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// A session with a QuickBooks company file through the qbXML request processor. Opening it
    /// asks the host which qbXML versions it takes (the highest up to 13.0 is used) and whether it
    /// is the online edition; queries, upserts and voids are then sent in that version.
    /// </summary>
    public class ConnectionContext : IDisposable
    {
        private const string ApplicationName = "FENSALIX.Adapters.QuickBooks";
        /// <summary>
        /// Upper bound on the chosen version: if the host lists 12.0, 13.0 and 14.0, 14.0 is
        /// filtered out and 13.0 is used.
        /// </summary>
        private const decimal MaxQBXmlVersion = 13.0m;

        private RequestProcessor2 _requestProcessor;
        private string _ticket;
        /// <summary>
        /// Incremented before each send, so the host query made in the constructor gets ID 1 and
        /// later requests on this connection get 2, 3 and so on.
        /// </summary>
        private int _lastRequestID;

        public ConnectionContext(string quickBooksFileName, string applicationID)
        {
            QuickBooksFileName = quickBooksFileName;
            // Set before the host query runs, because ExecuteQuery serializes with QBXmlVersion,
            // so the host query itself is written as version 1.0.
            QBXmlVersion = 1.0m;
            try
            {
                _requestProcessor = new RequestProcessor2();
                _requestProcessor.OpenConnection(applicationID, ApplicationName);
                // The ticket returned here goes with every ProcessRequest call and is what Dispose
                // ends.
                _ticket = _requestProcessor.BeginSession(quickBooksFileName, QBFileMode.qbFileOpenDoNotCare);

                var hosts = ExecuteQuery<QuickBooksHost, HostQueryRequest>(new HostQueryRequest()).List;
                if (hosts.Count > 0)
                {
                    QuickBooksHost host = hosts[0];
                    IsOnlineEdition = host.ProductName != null && host.ProductName.Contains("Online");
                    // Versions are parsed with the invariant culture, so "13.0" reads as 13.0 in
                    // any locale. If none is at or below 13.0, DefaultIfEmpty keeps the current
                    // 1.0 rather than letting Max throw on an empty sequence.
                    QBXmlVersion = host.SupportedQBXMLVersion
                        .Select(v => decimal.Parse(v, CultureInfo.InvariantCulture))
                        .Where(v => v <= MaxQBXmlVersion)
                        .DefaultIfEmpty(QBXmlVersion)
                        .Max();
                }
            }
            catch (COMException ex)
            {
                Tracer.RaiseError(TraceSourceNames.Root, ex);
                // Releases the connection and any session opened before the failure, since the
                // caller never receives an instance to dispose.
                Dispose();
                throw new FENSALIXAccountingExportException(Properties.Resources.QUICKBOOKS_CONNECTION_ERROR_MESSAGE, ex);
            }
        }

        public string QuickBooksFileName { get; private set; }

        public bool IsOnlineEdition { get; private set; }

        public decimal QBXmlVersion { get; private set; }

        public ResponseList<TResponse> ExecuteQuery<TResponse, TRequest>(TRequest request)
            where TResponse : QuickBooksEntityBase, new()
            where TRequest : RequestBase
        {
            // Stamped before serialization so the number appears in the requestID attribute of the
            // XML sent.
            request.RequestID = ++_lastRequestID;
            var response = new ResponseList<TResponse>();
            response.FromQBXml(process(request.ToQBXml(QBXmlVersion, IsOnlineEdition)), QBXmlVersion, IsOnlineEdition);
            return response;
        }

        /// <summary>
        /// Adds the entity, or modifies it when it has a QuickBooks ID.
        /// </summary>
        public Response<T> Upsert<T>(T qbDomainObject) where T : QuickBooksEntityBase, new()
        {
            qbDomainObject.RequestID = ++_lastRequestID;
            var response = new Response<T>();
            response.FromQBXml(process(qbDomainObject.ToQBXmlAddRequest(QBXmlVersion, IsOnlineEdition)), QBXmlVersion, IsOnlineEdition);
            return response;
        }

        public void ExecuteVoid(QuickBooksVoid qbVoid)
        {
            qbVoid.RequestID = ++_lastRequestID;
            XmlDocument doc = new XmlDocument();
            // The first element under the first child of the response root holds the status; a
            // code of 1000 or more is only traced as a warning and the method returns normally.
            doc.LoadXml(process(qbVoid.ToQBXmlRequest(QBXmlVersion, OnError.stopOnError)));
            XmlElement rs = doc.DocumentElement.FirstChild.FirstChild as XmlElement;
            if (rs != null && int.Parse(rs.GetAttribute("statusCode")) >= 1000)
            {
                Tracer.RaiseWarning(TraceSourceNames.Root, string.Format("Voiding transaction {0} failed: {1}", qbVoid.TxnID, rs.GetAttribute("statusMessage")));
            }
        }

        public void Dispose()
        {
            // Returns at once when already disposed or when construction failed before the
            // processor existed, so a second call does nothing.
            if (_requestProcessor == null)
            {
                return;
            }
            // The ticket is null when BeginSession never returned, in which case only the
            // connection is closed.
            if (_ticket != null)
            {
                _requestProcessor.EndSession(_ticket);
                _ticket = null;
            }
            _requestProcessor.CloseConnection();
            _requestProcessor = null;
        }

        private string process(string request)
        {
            Tracer.RaiseVerbose(TraceSourceNames.Root, request);
            string response = _requestProcessor.ProcessRequest(_ticket, request);
            Tracer.RaiseVerbose(TraceSourceNames.Root, response);
            return response;
        }
    }
}
