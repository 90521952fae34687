using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// A definition of a Timecard Session within iTimecard.
  /// </summary>
  public sealed class TimecardSession : XmlVersionConvertableBase
  {
    #region Private Fields
    private long _id;
    private TimecardPayStatus? _payStatus;
    private int _workerID;
    private string _workerName;
    private int _repairFacilityID;
    private string _repairFacilityName;
    private decimal? _hourlyPayAmount;
    private DateTime _clockInDateTime;
    private DateTime? _clockOutDateTime;
    /// <summary>
    /// This list is public and can be changed by any caller. ShopLine and TotalHours read it on
    /// every access, and ReadXml fills it in place.
    /// </summary>
    public readonly List<TimecardSessionLine> Lines = new List<TimecardSessionLine>();
    private DateTime? _revisedClockInDateTime;
    private DateTime? _revisedClockOutDateTime;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardSession class.
    /// </summary>
    public TimecardSession() { }

    /// <summary>
    /// Initializes an instance of the TimecardSession class.
    /// </summary>
    public TimecardSession( long id, TimecardPayStatus? payStatus, int workerID, string workerName, int repairFacilityID,
        string repairFacilityName, decimal? hourlyPayAmount, DateTime clockInDateTime, DateTime? clockOutDateTime ) 
      : this( id, payStatus, workerID, workerName, repairFacilityID, repairFacilityName, hourlyPayAmount, clockInDateTime, 
        clockOutDateTime, null, null )
    { }

    /// <summary>
    /// Initializes an instance of the TimecardSession class.
    /// </summary>
    public TimecardSession( long id, TimecardPayStatus? payStatus, int workerID, string workerName, int repairFacilityID,
        string repairFacilityName, decimal? hourlyPayAmount, DateTime clockInDateTime, DateTime? clockOutDateTime,
        DateTime? revisedClockInDateTime, DateTime? revisedClockOutDateTime )
    {
      _id = id;
      _payStatus = payStatus;
      _workerID = workerID;
      _workerName = workerName;
      _repairFacilityID = repairFacilityID;
      _repairFacilityName = repairFacilityName;
      _hourlyPayAmount = hourlyPayAmount;
      _clockInDateTime = clockInDateTime;
      _clockOutDateTime = clockOutDateTime;
      _revisedClockInDateTime = revisedClockInDateTime;
      _revisedClockOutDateTime = revisedClockOutDateTime;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Adds a shop or safety time line to the session based on the hours passed in and the clock in/out times.
    /// </summary>
    public void CreateShopLine( decimal finalHours )
    {
      // The shop line takes its times from the recorded clock in and out, not the revised ones.
      // Original hours are 0, so any finalHours other than 0 differs from them, and the line is
      // created already marked as revised.
      Lines.Add( new TimecardSessionLine( 0, true, null, null, ClockInDateTime, ClockOutDateTime, 0, finalHours, true, null ) );
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets the ID of the session.
    /// </summary>
    public long ID { get { return _id; } }

    /// <summary>
    /// Gets the TimecardPayStatus of the session.
    /// </summary>
    public TimecardPayStatus? PayStatus { get { return _payStatus; } }

    /// <summary>
    /// Gets the ID of the worker owning the session.
    /// </summary>
    public int WorkerID { get { return _workerID; } }

    /// <summary>
    /// Gets the name of the worker owning the session.
    /// </summary>
    public string WorkerName { get { return _workerName; } }

    /// <summary>
    /// Gets the ID of the repair facility in which the session took place.
    /// </summary>
    public int RepairFacilityID { get { return _repairFacilityID; } }

    /// <summary>
    /// Gets the name of the repair facility in which the session took place.
    /// </summary>
    public string RepairFacilityName { get { return _repairFacilityName; } }

    /// <summary>
    /// Gets the hourly pay amount for the session.
    /// </summary>
    public decimal? HourlyPayAmount { get { return _hourlyPayAmount; } }

    /// <summary>
    /// Gets the date and time when the worker clocked in to the session.
    /// </summary>
    public DateTime ClockInDateTime { get { return _clockInDateTime; } }

    /// <summary>
    /// Gets the date and time when the worker clocked out of the session.
    /// </summary>
    public DateTime? ClockOutDateTime { get { return _clockOutDateTime; } }

    /// <summary>
    /// Gets or sets the revised date and time when the worker clocked in to the session.
    /// </summary>
    public DateTime? RevisedClockInDateTime
    {
      get { return _revisedClockInDateTime; }
      set { _revisedClockInDateTime = value; }
    }

    /// <summary>
    /// Gets or sets the revised date and time when the worker clocked out of the session.
    /// </summary>
    public DateTime? RevisedClockOutDateTime
    {
      get { return _revisedClockOutDateTime; }
      set { _revisedClockOutDateTime = value; }
    }

    /// <summary>
    /// Gets the current status of the worker.
    /// </summary>
    public TimecardStatus Status
    {
      // Status depends only on the recorded clock-out time. A revised clock-out time does not
      // change it.
      get { return _clockOutDateTime.HasValue ? TimecardStatus.ClockedOut : TimecardStatus.ClockedIn; }
    }

    /// <summary>
    /// Gets a value indicating whether the session is read only or not.
    /// </summary>
    public bool IsReadOnly
    {
      // A session stays read only until it has a clock-out time, and again once it is posted for
      // payment. An open session and a paid session can both never be edited.
      get { return !_clockOutDateTime.HasValue || ( _payStatus.HasValue && _payStatus.Value == TimecardPayStatus.PostedForPayment ); }
    }

    /// <summary>
    /// Gets the shop time line within the session. Throws if no such time line exists.
    /// </summary>
    public TimecardSessionLine ShopLine
    {
      // Only the first line with IsShopTime is returned, even if more than one exists. If there is
      // none, this throws instead of returning null, so callers must be sure a shop line exists
      // first.
      get
      {
        TimecardSessionLine result = null;

        foreach( TimecardSessionLine line in Lines )
        {
          if( line.IsShopTime )
          {
            result = line;
            break;
          }
        }

        if( result == null )
        {
          throw new FENSALIXException( "A TimecardSessionLine with a property of IsShopTime = true could not be found." );
        }
        return result;
      }
    }

    /// <summary>
    /// Gets the total hours of this session, based on the time lines.
    /// </summary>
    public decimal TotalHours
    {
      // A line with no final hours adds 0. For example, lines of 2.5, null and 1.25 give 3.75, and
      // an empty list gives 0.
      get
      {
        decimal result = 0;

        foreach( TimecardSessionLine line in Lines )
        {
          result += line.FinalHours ?? 0;
        }
        return result;
      }
    }
    #endregion

    #region XML
    #region Constants
    private static class XmlTag
    {
      public const string Root = "timecardSession";
      public const string ID = "id";
      public const string PayStatus = "payStatus";
      public const string WorkerID = "workerID";
      public const string WorkerName = "workerName";
      public const string RepairFacilityID = "repairFacilityID";
      public const string RepairFacilityName = "repairFacilityName";
      public const string HourlyPayAmount = "hourlyPayAmount";
      public const string ClockInDateTime = "clockInDateTime";
      public const string ClockOutDateTime = "clockOutDateTime";
      public const string Lines = "lines";
      public const string RevisedClockInDateTime = "revisedClockInDateTime";
      public const string RevisedClockOutDateTIme = "revisedClockOutDateTime";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the session.
    /// </summary>
    public static string XmlRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Gets the XML version root of the session.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader, int versionNumber )
    {
      _id = xmlReader.ReadRequiredElementAsInt64( XmlTag.ID );
      _payStatus = xmlReader.ReadOptionalElementAsEnumName<TimecardPayStatus>( XmlTag.PayStatus );
      _workerID = xmlReader.ReadRequiredElementAsInt32( XmlTag.WorkerID );
      _workerName = xmlReader.ReadRequiredElement( XmlTag.WorkerName );
      _repairFacilityID = xmlReader.ReadRequiredElementAsInt32( XmlTag.RepairFacilityID );
      _repairFacilityName = xmlReader.ReadRequiredElement( XmlTag.RepairFacilityName );
      _hourlyPayAmount = xmlReader.ReadOptionalElementAsDecimal( XmlTag.HourlyPayAmount );
      _clockInDateTime = xmlReader.ReadRequiredElementAsDateTime( XmlTag.ClockInDateTime );
      _clockOutDateTime = xmlReader.ReadOptionalElementAsDateTime( XmlTag.ClockOutDateTime );
      // The lines sit between the clock-out element and the revised elements, and the reader takes
      // elements in this exact order. Reordering here or in WriteXml breaks round-tripping.
      CollectionXmlConverter.ReadFullVersionXml( xmlReader, versionNumber, Lines, XmlTag.Lines );
      _revisedClockInDateTime = xmlReader.ReadOptionalElementAsDateTime( XmlTag.RevisedClockInDateTime );
      _revisedClockOutDateTime = xmlReader.ReadOptionalElementAsDateTime( XmlTag.RevisedClockOutDateTIme );
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
    {
      xmlWriter.WriteRequiredElement( XmlTag.ID, _id );
      xmlWriter.WriteOptionalElement( XmlTag.PayStatus, _payStatus );
      xmlWriter.WriteRequiredElement( XmlTag.WorkerID, _workerID );
      xmlWriter.WriteRequiredElement( XmlTag.WorkerName, _workerName );
      xmlWriter.WriteRequiredElement( XmlTag.RepairFacilityID, _repairFacilityID );
      xmlWriter.WriteRequiredElement( XmlTag.RepairFacilityName, _repairFacilityName );
      xmlWriter.WriteOptionalElement( XmlTag.HourlyPayAmount, _hourlyPayAmount );
      // Below V25 the revised clock times take the place of the recorded ones, because those
      // readers have no revised elements. From V25 on, the recorded times are written as they are
      // and the revisions follow the lines in their own elements.
      if( versionNumber < XmlVersion.V25 )
      {
        xmlWriter.WriteRequiredElement( XmlTag.ClockInDateTime, _revisedClockInDateTime ?? _clockInDateTime );
        xmlWriter.WriteOptionalElement( XmlTag.ClockOutDateTime, _revisedClockOutDateTime ?? _clockOutDateTime );
      }
      else
      {
        xmlWriter.WriteRequiredElement( XmlTag.ClockInDateTime, _clockInDateTime );
        xmlWriter.WriteOptionalElement( XmlTag.ClockOutDateTime, _clockOutDateTime );
      }
      CollectionXmlConverter.WriteFullVersionXml( xmlWriter, versionNumber, Lines, XmlTag.Lines );
      // These two elements are written only when the version number allows them, while ReadXml
      // always tries to read them as optional elements. That keeps older documents readable
      // without the revised elements.
      xmlWriter.WriteOptionalElementVersionXml( XmlTag.RevisedClockInDateTime, versionNumber, XmlVersion.V25, _revisedClockInDateTime );
      xmlWriter.WriteOptionalElementVersionXml( XmlTag.RevisedClockOutDateTIme, versionNumber, XmlVersion.V25, _revisedClockOutDateTime );
    }
    #endregion
  }

  /// <summary>
  /// The response returned when a timecard session is created.
  /// </summary>
  public sealed class TimecardSessionCreateResponse : XmlConvertableBase
  {
    #region Private Fields
    private TimecardSessionHeader _timecardSession;
    private WagePayType _wagePayType;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardSessionCreateResponse class.
    /// </summary>
    public TimecardSessionCreateResponse() { }

    /// <summary>
    /// Initializes an instance of the TimecardSessionCreateResponse class.
    /// </summary>
    public TimecardSessionCreateResponse( TimecardSessionHeader timecardSession, WagePayType wagePayType )
    {
      _timecardSession = timecardSession;
      _wagePayType = wagePayType;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets the timecard session object returned with the response.
    /// </summary>
    public TimecardSessionHeader TimecardSession { get { return _timecardSession; } }

    /// <summary>
    /// Gets the wage pay type returned with the response.
    /// </summary>
    public WagePayType WagePayType { get { return _wagePayType; } }
    #endregion

    #region XML
    #region Constants
    private static class XmlTag
    {
      public const string Root = "timecardSessionCreateResponse";
      public const string WagePayType = "wagePayType";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the object.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader )
    {
      // The header element is optional and is recognised by its name at the reader's current
      // position. If another element is there, the session is left null and reading moves on to
      // the wage pay type.
      if( xmlReader.Name != TimecardSessionHeader.XmlRoot )
      {
        _timecardSession = null;
      }
      else
      {
        _timecardSession = new TimecardSessionHeader();
        _timecardSession.ReadFullXml( xmlReader );
      }
      _wagePayType = xmlReader.ReadRequiredElementAsEnumName<WagePayType>( XmlTag.WagePayType );
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter )
    {
      // Writing a null session leaves out the element entirely, which matches how ReadXml detects
      // it.
      if( _timecardSession != null )
      {
        _timecardSession.WriteFullXml( xmlWriter );
      }
      xmlWriter.WriteRequiredElement( XmlTag.WagePayType, _wagePayType );
    }
    #endregion
  }

  /// <summary>
  /// The description of a timecard session line owned by a worker.
  /// </summary>
  public class TimecardSessionLine : XmlVersionConvertableBase
  {
    #region Private Fields
    private long? _id;
    private bool _isShopTime;
    private long? _repairOrderID;
    private int? _teamID;
    private string _allocatedTo;
    private LaborAccount _laborAccount;
    private DateTime _startDateTime;
    private DateTime? _endDateTime;
    private decimal? _originalHours;
    private decimal? _finalHours;
    private bool _isRevised;
    private string _comments;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardSessionLine class.
    /// </summary>
    public TimecardSessionLine() { }

    /// <summary>
    /// Initializes an instance of the TimecardSessionLine class.
    /// </summary>
    public TimecardSessionLine( long id, bool isShopTime, string allocatedTo, LaborAccount laborAccount, 
        DateTime startDateTime, DateTime? endDateTime, decimal? originalHours, decimal? finalHours, bool isRevised, string comments )
    {
      _id = id;
      _isShopTime = isShopTime;
      _laborAccount = laborAccount;
      _allocatedTo = allocatedTo;
      _startDateTime = startDateTime;
      _endDateTime = endDateTime;
      _originalHours = originalHours;
      _finalHours = finalHours;
      _isRevised = isRevised;
      _comments = comments;
    }

    /// <summary>
    /// Initializes an instance of the TimecardSessionLine class.
    /// </summary>
    public TimecardSessionLine( long? repairOrderID, int? teamID, string allocatedTo, LaborAccount laborAccount,
        DateTime startDateTime, DateTime? endDateTime )
    {
      // A new line has no ID until it is stored. It starts with zero original and final hours,
      // which means it is not revised.
      _id = null;
      _isShopTime = false;
      _repairOrderID = repairOrderID;
      _teamID = teamID;
      _allocatedTo = allocatedTo;
      _laborAccount = laborAccount;
      _startDateTime = startDateTime;
      _endDateTime = endDateTime;
      _originalHours = 0;
      _finalHours = 0;
      _isRevised = false;
      _comments = null;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets the ID of the time line within the session owned by the worker.
    /// </summary>
    public long? ID { get { return _id; } }

    /// <summary>
    /// Gets a value indicating whether this time line is the shop time line or not.
    /// </summary>
    public bool IsShopTime { get { return _isShopTime; } }

    /// <summary>
    /// Gets the ID of the repair order associated with the time line.
    /// </summary>
    public long? RepairOrderID { get { return _repairOrderID; } }

    /// <summary>
    /// Gets the ID of the team associated with the time line.
    /// </summary>
    public int? TeamID { get { return _teamID; } }

    /// <summary>
    /// Gets the name of the entity to which the time line is allocated.
    /// </summary>
    public string AllocatedTo { get { return _allocatedTo; } }

    /// <summary>
    /// Gets the labor account associated with the time line.
    /// </summary>
    public LaborAccount LaborAccount { get { return _laborAccount; } }

    /// <summary>
    /// Gets the date and time at which the worker started working on the time line.
    /// </summary>
    public DateTime StartDateTime { get { return _startDateTime; } }

    /// <summary>
    /// Gets the date and time at which the worker stopped working on the time line.
    /// </summary>
    public DateTime? EndDateTime { get { return _endDateTime; } }

    /// <summary>
    /// Gets the original time the worker worked on the time line.
    /// </summary>
    public decimal? OriginalHours { get { return _originalHours; } }

    /// <summary>
    /// Gets or sets the amount of time the worker worked on the time line.
    /// </summary>
    public decimal? FinalHours
    {
      get { return _finalHours; }
      // If the hours are cleared, or set equal to the original hours, the line falls back to the
      // original hours. It then stays revised only while comments are present. Any other value
      // marks the line as revised.
      set
      {
        if( !value.HasValue )
        {
          _finalHours = _originalHours;
          _isRevised = ( _comments != null );
          return;
        }

        // The nullable comparison is only true when the original hours have a value equal to this
        // one. If the original hours are null, any given value counts as a revision.
        if( value.Value == _originalHours )
        {
          _finalHours = _originalHours;
          _isRevised = ( _comments != null );
          return;
        }

        _finalHours = value;
        _isRevised = true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the information in this time line has been revised.
    /// </summary>
    public bool IsRevised { get { return _isRevised; } }

    /// <summary>
    /// Gets or sets the comments used to revise this time line.
    /// </summary>
    public string Comments
    {
      get { return _comments; }
      // A null or empty comment is stored as null. The line then stays revised only if the final
      // hours differ from the original hours, so clearing both edits undoes the revision.
      set
      {
        if( string.IsNullOrEmpty( value ) )
        {
          _comments = null;
          // Lifted decimal? inequality treats null and null as equal, so two null hours are not
          // counted as a change.
          _isRevised = ( _finalHours != _originalHours );
        }
        else
        {
          _comments = value;
          _isRevised = true;
        }
      }
    }
    #endregion

    #region Xml
    #region Constants
    private static class XmlTag
    {
      public const string Root = "timecardSessionLine";
      public const string ID = "id";
      public const string IsShopTime = "isShopTime";
      public const string RepairOrderID = "repairOrderID";
      public const string TeamID = "teamID";
      public const string AllocatedTo = "allocatedTo";
      public const string StartDateTime = "startDateTime";
      public const string EndDateTime = "endDateTime";
      public const string OriginalHours = "originalHours";
      public const string FinalHours = "finalHours";
      public const string IsRevised = "isRevised";
      public const string Comments = "comments";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the object.
    /// </summary>
    public static string XmlRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Gets the XML version root of the object.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader, int versionNumber )
    {
      _id = xmlReader.ReadOptionalElementAsInt64( XmlTag.ID );
      _isShopTime = xmlReader.ReadRequiredElementAsBoolean( XmlTag.IsShopTime );
      _repairOrderID = xmlReader.ReadOptionalElementAsInt64( XmlTag.RepairOrderID );
      _teamID = xmlReader.ReadOptionalElementAsInt32( XmlTag.TeamID );
      _allocatedTo = xmlReader.ReadRequiredElement( XmlTag.AllocatedTo );
      // The labor account is optional and is recognised by its element name. When it is absent,
      // the reader moves straight on to the start time.
      if( xmlReader.Name == LaborAccount.XmlRoot )
      {
        _laborAccount = new LaborAccount();
        _laborAccount.ReadFullXml( xmlReader, versionNumber );
      }
      else
      {
        _laborAccount = null;
      }
      _startDateTime = xmlReader.ReadRequiredElementAsDateTime( XmlTag.StartDateTime );
      _endDateTime = xmlReader.ReadOptionalElementAsDateTime( XmlTag.EndDateTime );
      _originalHours = xmlReader.ReadOptionalElementAsDecimal( XmlTag.OriginalHours );
      _finalHours = xmlReader.ReadOptionalElementAsDecimal( XmlTag.FinalHours );
      // IsRevised is taken as written in the XML and is not worked out again from the hours and
      // comments. The property setters alone keep it consistent.
      _isRevised = xmlReader.ReadRequiredElementAsBoolean( XmlTag.IsRevised );
      _comments = xmlReader.ReadOptionalElement( XmlTag.Comments );
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
    {
      xmlWriter.WriteOptionalElement( XmlTag.ID, _id );
      xmlWriter.WriteRequiredElement( XmlTag.IsShopTime, _isShopTime );
      xmlWriter.WriteOptionalElement( XmlTag.RepairOrderID, _repairOrderID );
      xmlWriter.WriteOptionalElement( XmlTag.TeamID, _teamID );
      xmlWriter.WriteRequiredElement( XmlTag.AllocatedTo, _allocatedTo );
      if( _laborAccount != null )
      {
        _laborAccount.WriteFullXml( xmlWriter, versionNumber );
      }
      xmlWriter.WriteRequiredElement( XmlTag.StartDateTime, _startDateTime );
      xmlWriter.WriteOptionalElement( XmlTag.EndDateTime, _endDateTime );
      xmlWriter.WriteOptionalElement( XmlTag.OriginalHours, _originalHours );
      xmlWriter.WriteOptionalElement( XmlTag.FinalHours, _finalHours );
      xmlWriter.WriteRequiredElement( XmlTag.IsRevised, _isRevised );
      xmlWriter.WriteOptionalElement( XmlTag.Comments, _comments );
    }
    #endregion
  }

  /// <summary>
  /// The request for a worker to add an RO or team to a timecard session.
  /// </summary>
  public class TimecardAddItemRequest : XmlConvertableBase
  {
    #region Private Fields
    private long _sessionID;
    private long? _repairOrderID;
    private int? _teamID;
    private int? _laborAccountID;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardAddItemRequest class.
    /// </summary>
    public TimecardAddItemRequest() { }

    /// <summary>
    /// Initializes an instance of the TimecardAddItemRequest class.
    /// </summary>
    public TimecardAddItemRequest( long sessionID, long? repairOrderID, int? teamID, int? laborAccountID )
    {
      // At least one of an RO or a team is required, but both may be supplied. ReadXml does not
      // check this, so a request read from XML can carry neither.
      Asserter.Assert( repairOrderID.HasValue || teamID.HasValue, "Either an RO or Team identifier must be supplied." );
      _sessionID = sessionID;
      _repairOrderID = repairOrderID;
      _teamID = teamID;
      _laborAccountID = laborAccountID;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// The ID of the session to which the items are being added.
    /// </summary>
    public long SessionID { get { return _sessionID; } }

    /// <summary>
    /// The ID of the RO to which the items are being added.
    /// </summary>
    public long? RepairOrderID { get { return _repairOrderID; } }

    /// <summary>
    /// The ID of the team to which the items are being added.
    /// </summary>
    public int? TeamID { get { return _teamID; } }

    /// <summary>
    /// The ID of the labor account to which the items are being added.
    /// </summary>
    public int? LaborAccountID { get { return _laborAccountID; } }
    #endregion

    #region XML
    #region Constants
    private static class XmlTag
    {
      /// <summary>
      /// The root tag says "Job" while the class says "Item". The tag string is what both ends of
      /// the XML exchange must agree on.
      /// </summary>
      public const string Root = "timecardAddJobRequest";
      public const string SessionID = "sessionID";
      public const string RepairOrderID = "repairOrderID";
      public const string TeamID = "teamID";
      public const string LaborAccountID = "laborAccountID";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the request.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader )
    {
      _sessionID = xmlReader.ReadRequiredElementAsInt64( XmlTag.SessionID );
      _repairOrderID = xmlReader.ReadOptionalElementAsInt64( XmlTag.RepairOrderID );
      _teamID = xmlReader.ReadOptionalElementAsInt32( XmlTag.TeamID );
      _laborAccountID = xmlReader.ReadOptionalElementAsInt32( XmlTag.LaborAccountID );
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter )
    {
      xmlWriter.WriteRequiredElement( XmlTag.SessionID, _sessionID );
      xmlWriter.WriteOptionalElement( XmlTag.RepairOrderID, _repairOrderID );
      xmlWriter.WriteOptionalElement( XmlTag.TeamID, _teamID );
      xmlWriter.WriteOptionalElement( XmlTag.LaborAccountID, _laborAccountID );
    }
    #endregion
  }

  /// <summary>
  /// The request for a worker to change the labor account of a timecard session line.
  /// </summary>
  public class TimecardChangeItemLaborRequest : XmlConvertableBase
  {
    #region Private Fields
    private long _sessionItemID;
    private int _laborAccountID;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardChangeItemLaborRequest class.
    /// </summary>
    public TimecardChangeItemLaborRequest() { }

    /// <summary>
    /// Initializes an instance of the TimecardChangeItemLaborRequest class.
    /// </summary>
    public TimecardChangeItemLaborRequest( long sessionItemID, int laborAccountID )
    {
      _sessionItemID = sessionItemID;
      _laborAccountID = laborAccountID;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets the ID of the session item for which the labor account should be changed.
    /// </summary>
    public long SessionItemID { get { return _sessionItemID; } }

    /// <summary>
    /// Gets the ID of the new labor account for the session item.
    /// </summary>
    public int LaborAccountID { get { return _laborAccountID; } }
    #endregion

    #region XML
    #region Constants
    private static class XmlTag
    {
      /// <summary>
      /// This tag string is also part of the exchange format, so it must match on both ends.
      /// </summary>
      public const string Root = "timecardChangeJobLaborRequest";
      public const string SessionItemID = "sessionItemID";
      public const string LaborAccountID = "laborAccountID";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the request.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader )
    {
      _sessionItemID = xmlReader.ReadRequiredElementAsInt64( XmlTag.SessionItemID );
      _laborAccountID = xmlReader.ReadRequiredElementAsInt32( XmlTag.LaborAccountID );
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter )
    {
      xmlWriter.WriteRequiredElement( XmlTag.SessionItemID, _sessionItemID );
      xmlWriter.WriteRequiredElement( XmlTag.LaborAccountID, _laborAccountID );
    }
    #endregion
  }

  /// <summary>
  /// The request for a worker to go from a ClockedOut to a ClockedIn state.
  /// </summary>
  public class TimecardClockInRequest : XmlConvertableBase
  {
    #region Private Fields
    private int _workerID;
    private int _repairFacilityID;
    public readonly List<long> ContinuingJobs = new List<long>();
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardClockInRequest class.
    /// </summary>
    public TimecardClockInRequest() { }

    /// <summary>
    /// Initializes an instance of the TimecardClockInRequest class.
    /// </summary>
    public TimecardClockInRequest( int workerID, int repairFacilityID, IList<long> continuingJobs )
    {
      _workerID = workerID;
      _repairFacilityID = repairFacilityID;
      ContinuingJobs.AddRange( continuingJobs );
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// The ID of the worker clocking in.
    /// </summary>
    public int WorkerID { get { return _workerID; } }

    /// <summary>
    /// The ID of the repair facility in which the clock in is taking place.
    /// </summary>
    public int RepairFacilityID { get { return _repairFacilityID; } }
    #endregion

    #region XML
    #region Constants
    private static class XmlTag
    {
      public const string Root = "timecardClockInRequest";
      public const string WorkerID = "workerID";
      public const string RepairFacilityID = "repairFacilityID";
      public const string ContinuingJobs = "continuingJobs";
      public const string Job = "job";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the request.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader )
    {
      _workerID = xmlReader.ReadRequiredElementAsInt32( XmlTag.WorkerID );
      _repairFacilityID = xmlReader.ReadRequiredElementAsInt32( XmlTag.RepairFacilityID );
      // The list is cleared first so reading into a reused instance does not keep earlier IDs.
      ContinuingJobs.Clear();
      // This checks the reader's current node, which should be the continuingJobs element. An
      // empty element means there are no jobs, so it is skipped in one step and the method
      // returns.
      if( xmlReader.IsEmptyElement )
      {
        xmlReader.Read();
        return;
      }
      xmlReader.ReadStartElement( XmlTag.ContinuingJobs );
      // Job elements are read in order until some other element name appears. The closing tag of
      // continuingJobs must then follow.
      while( xmlReader.Name == XmlTag.Job )
      {
        long continuingJob = xmlReader.ReadRequiredElementAsInt64( XmlTag.Job );
        ContinuingJobs.Add( continuingJob );
      }
      xmlReader.ReadEndElement();
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter )
    {
      xmlWriter.WriteRequiredElement( XmlTag.WorkerID, _workerID );
      xmlWriter.WriteRequiredElement( XmlTag.RepairFacilityID, _repairFacilityID );
      // The wrapping element is always written, even for an empty list, so the reader always finds
      // it.
      xmlWriter.WriteStartElement( XmlTag.ContinuingJobs );
      foreach( long continuingJob in ContinuingJobs )
      {
        // The IDs are held as long values and written as long. The reader parses them back as Int64.
        long jobID = continuingJob;
        xmlWriter.WriteRequiredElement( XmlTag.Job, jobID );
      }
      xmlWriter.WriteEndElement();
    }
    #endregion
  }

  /// <summary>
  /// Defines a request object for the GetLastSession service.
  /// </summary>
  public sealed class TimecardGetLastSessionRequest : XmlConvertableBase
  {
    #region Private Fields
    private string _timecardCode;
    private int? _userID;
    private int _repairFacilityID;
    private DateTime _currentClientDateTime;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an empty instance of the TimecardGetLastSessionRequest class.
    /// </summary>
    public TimecardGetLastSessionRequest() { }

    /// <summary>
    /// Initializes an instance of the TimecardGetLastSessionRequest class.
    /// </summary>
    public TimecardGetLastSessionRequest( string timeCardCode, int repairFacilityID )
    {
      _timecardCode = timeCardCode;
      _userID = null;
      _repairFacilityID = repairFacilityID;
      // The client time is taken in local time when the request is built. It is serialized with an
      // unspecified kind, so no offset or UTC conversion goes on the wire.
      _currentClientDateTime = DateTime.Now;
    }

    /// <summary>
    /// Initializes an instance of the TimecardGetLastSessionRequest class.
    /// </summary>
    public TimecardGetLastSessionRequest( int userID, int repairFacilityID )
    {
      _timecardCode = null;
      _userID = userID;
      _repairFacilityID = repairFacilityID;
      _currentClientDateTime = DateTime.Now;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets the TimecardUserCode of the user for which the last session information should be retrieved.
    /// </summary>
    public string TimecardCode { get { return _timecardCode; } }

    /// <summary>
    /// Gets the UserID of the user for which the last session information should be retrieved.
    /// </summary>
    public int? UserID { get { return _userID; } }

    /// <summary>
    /// Gets the ID of the repair facility for which the last session information should be retrieved.
    /// </summary>
    public int RepairFacilityID { get { return _repairFacilityID; } }

    /// <summary>
    /// Gets the client's current date and time.
    /// </summary>
    public DateTime CurrentClientDateTime { get { return _currentClientDateTime; } }
    #endregion

    #region XML
    #region Constants
    private static class XmlTag
    {
      public const string Root = "timecardGetLastSessionRequest";
      public const string TimecardCode = "timecardCode";
      public const string UserID = "userID";
      public const string RepairFacilityID = "repairFacilityID";
      public const string CurrentClientDateTime = "currentClientDateTime";
    }
    #endregion

    /// <summary>
    /// Gets the XML version root of the request.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read an object from the Xml.
    /// </summary>
    public override void ReadXml( XmlReader xmlReader )
    {
      // The timecard code element is required when reading, even for a request built from a user
      // ID, where the code is null.
      _timecardCode = xmlReader.ReadRequiredElement( XmlTag.TimecardCode );
      _userID = xmlReader.ReadOptionalElementAsInt32( XmlTag.UserID );
      _repairFacilityID = xmlReader.ReadRequiredElementAsInt32( XmlTag.RepairFacilityID );
      _currentClientDateTime = xmlReader.ReadRequiredElementAsDateTime( XmlTag.CurrentClientDateTime );
    }

    /// <summary>
    /// Write an object to Xml.
    /// </summary>
    public override void WriteXml( XmlWriter xmlWriter )
    {
      xmlWriter.WriteRequiredElement( XmlTag.TimecardCode, _timecardCode );
      xmlWriter.WriteOptionalElement( XmlTag.UserID, _userID );
      xmlWriter.WriteRequiredElement( XmlTag.RepairFacilityID, _repairFacilityID );
      xmlWriter.WriteRequiredElement( XmlTag.CurrentClientDateTime, _currentClientDateTime, XmlDateTimeSerializationMode.Unspecified );
    }
    #endregion
  }
}
