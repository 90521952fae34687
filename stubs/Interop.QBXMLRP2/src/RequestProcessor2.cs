// Stand-in for QuickBooks desktop's COM request processor (QBXMLRP2.RequestProcessor2). QuickBooks is a
// host program that can't be had here: this class opens a company file of its own (an XML file at the
// BeginSession path, created when missing) and answers each qbXML request from it (see CompanyFile).
// Failures that the COM object reports as exceptions are raised as COMException.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Interop.QBXMLRP2
{
    public class RequestProcessor2
    {
        private readonly Dictionary<string, CompanyFile> _sessions = new Dictionary<string, CompanyFile>();
        private bool _isConnected;
        private QBXMLRPConnectionType _connectionType;

        public void OpenConnection(string appID, string appName)
        {
            OpenConnection2(appID, appName, QBXMLRPConnectionType.localQBD);
        }

        public void OpenConnection2(string appID, string appName, QBXMLRPConnectionType connPref)
        {
            _connectionType = connPref;
            _isConnected = true;
        }

        /// <summary>
        /// Opens the company file and returns the ticket that names the session.
        /// </summary>
        public string BeginSession(string qbFileName, QBFileMode reqFileMode)
        {
            if (!_isConnected)
            {
                throw new COMException("BeginSession method has been called before OpenConnection.", unchecked((int)0x80040404));
            }
            if (string.IsNullOrEmpty(qbFileName))
            {
                throw new COMException("Could not start QuickBooks: no company file was given.", unchecked((int)0x80040408));
            }
            CompanyFile file;
            try
            {
                file = CompanyFile.Open(qbFileName, reqFileMode, _connectionType == QBXMLRPConnectionType.remoteQBOE);
            }
            catch (Exception ex) when (!(ex is COMException))
            {
                throw new COMException("The company file " + qbFileName + " could not be opened: " + ex.Message, unchecked((int)0x80040408));
            }
            string ticket = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            _sessions.Add(ticket, file);
            return ticket;
        }

        public string ProcessRequest(string ticket, string inputRequest)
        {
            return session(ticket).Process(inputRequest);
        }

        public void EndSession(string ticket)
        {
            session(ticket);
            _sessions.Remove(ticket);
        }

        public void CloseConnection()
        {
            _sessions.Clear();
            _isConnected = false;
        }

        private CompanyFile session(string ticket)
        {
            CompanyFile file;
            if (ticket == null || !_sessions.TryGetValue(ticket, out file))
            {
                throw new COMException("The ticket parameter is invalid.", unchecked((int)0x80040401));
            }
            return file;
        }
    }
}
