/*
 * A trace record that captures its context when built: time, machine, application, managed thread,
 * principal and Windows identity names, plus event type, source and text. ToString gives the full
 * entry written by the file and email listeners, and ShortString a compact line used in cache
 * listings. ReadXml and WriteXml move the same nine fields to and from XML elements named in
 * XmlTag. The parameterless constructor leaves every field at its default for ReadXml to fill.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Threading;
using System.Security.Principal;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Tracing
{
  public class TraceMessage : XmlConvertableBase
  {
    #region Fields

    private DateTime _createDate;
    private string _machineName;
    private string _applicationName;

    private int _threadID;
    private string _identityName;
    private string _windowsName;

    private TraceEventType _eventType;
    private string _traceSourceName;
    private string _message;

    #endregion

    #region Properties

    public DateTime CreateDate
    {
      get { return _createDate; }
    }

    public string MachineName
    {
      get { return _machineName; }
    }

    public string ApplicationName
    {
      get { return _applicationName; }
    }

    public int ThreadID
    {
      get { return _threadID; }
    }

    public string IdentityName
    {
      get { return _identityName; }
    }

    public string WindowsName
    {
      get { return _windowsName; }
    }

    public TraceEventType EventType
    {
      get { return _eventType; }
    }

    public string TraceSourceName
    {
      get { return _traceSourceName; }
    }

    public string Message
    {
      get { return _message; }
    }

    /// <summary>
    /// One line for listings: time, event type, trace source and message.
    /// </summary>
    public string ShortString
    {
      get { return String.Format("{0} {1} {2}: {3}", _createDate, _eventType, _traceSourceName, _message); }
    }

    #endregion

    #region Methods - Constructors

    public TraceMessage() { }

    /// <summary>
    /// Messages that arrive as plain strings are recorded as Information with no trace source name.
    /// </summary>
    public TraceMessage(string message) : this(TraceEventType.Information, null, message)
    {
    }

    public TraceMessage(TraceEventType eventType, string traceSourceName, string message)
    {
      _createDate = DateTime.Now;
      _machineName = EnvironmentUtility.MachineName;
      _applicationName = getProductName();
      // -1 marks that no current thread was available.
      _threadID = -1;
      if (Thread.CurrentThread != null)
      {
        _threadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
      }
      // Both identity names stay null when no principal, identity or Windows identity is
      // available, so consumers must allow null.
      _identityName = null;
      if (Thread.CurrentPrincipal != null && Thread.CurrentPrincipal.Identity != null)
      {
        _identityName = Thread.CurrentPrincipal.Identity.Name;
      }
      _windowsName = null;
      WindowsIdentity wi = WindowsIdentity.GetCurrent();
      if (wi != null)
      {
        _windowsName = wi.Name;
      }
      _eventType = eventType;
      _traceSourceName = traceSourceName;
      _message = message;
    }


    #endregion

    /// <summary>
    /// The text ends with \r\n, so callers that add their own line break leave a blank line after
    /// each entry. The date and event type appear in their default ToString forms.
    /// </summary>
    public override string ToString()
    {
      return String.Format("[MachineName: {0}; ApplicationName: {1}; TraceArea: {2}; ThreadID: {3}; IdentityName: {4}; WindowsName: {5}] {6}, {7}: {8}\r\n"
                                  , _machineName, _applicationName, _traceSourceName, _threadID, _identityName, _windowsName, _createDate, _eventType, _message);
    }

    /// <summary>
    /// Strips the last extension from the app domain's friendly name: "Service.Host.exe" becomes
    /// "Service.Host". A name with no dot, or only a leading dot, is returned as is, and a null
    /// name becomes empty.
    /// </summary>
    private string getProductName()
    {
      string applicationName = AppDomain.CurrentDomain.FriendlyName ?? string.Empty;
      int index = applicationName.LastIndexOf('.');
      if (index > 0)
      {
        applicationName = applicationName.Substring(0, index);
      }

      return applicationName;
    }

    #region XML Convertable Members

    public override string XmlTagRoot { get { return XmlTag.Root; } }

    /// <summary>
    /// Reads the fields in the same order and under the same tags as WriteXml writes them, so the
    /// two must be changed together.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      _createDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreateDate);
      _machineName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.MachineName);
      _applicationName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ApplicationName);
      _threadID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ThreadID);
      _identityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.IdentityName);
      _windowsName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WindowsName);

      _eventType = XmlUtility.ReadRequiredElementAsEnumName<TraceEventType>(xmlReader, XmlTag.TraceEventType);
      _traceSourceName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.TraceSourceName);
      _message = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Message);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreateDate, _createDate);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MachineName, _machineName);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ApplicationName, _applicationName);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ThreadID, _threadID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IdentityName, _identityName);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WindowsName, _windowsName);

      // ReadXml reads this element back as a TraceEventType enum name.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TraceEventType, _eventType);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TraceSourceName, _traceSourceName);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Message, _message);
    }

    #endregion

    #region Constants - Private

    /// <summary>
    /// These element names fix the XML layout; changing one changes what WriteXml produces and what
    /// ReadXml expects.
    /// </summary>
    private class XmlTag
    {
      public const string Root = "traceMessage";
      public const string CreateDate = "createDate";
      public const string MachineName = "machineName";
      public const string ApplicationName = "applicationName";
      public const string ThreadID = "threadID";
      public const string IdentityName = "identityName";
      public const string WindowsName = "windowsName";
      public const string TraceEventType = "traceEventType";
      public const string TraceSourceName = "traceSourceName";
      public const string Message = "message";
    }

    #endregion
  }
}
