/*
 * Sends each trace message as an email, throttled by an EmailRegulator. The constructor reads five
 * settings from the base class's parsed initialization data, matching key names without regard to
 * case. It throws ArgumentException if any setting is absent or a threshold is not an integer.
 * Logging hands the message text to the regulator and reports whether a mail went out.
 */
using System;
using System.Diagnostics;
using System.Web.Mail;

namespace FENSALIX.Framework.Tracing
{
  public sealed class EmailTraceListener : TraceListenerBase
  {
    #region Fields - Constants

    /// <summary>
    /// Each name here must appear in the initialization data, for example
    /// smtpServerName:=host|from:=x|to:=y|emailThresholdMinutes:=10|emailThresholdMaximum:=5. The
    /// list also feeds the error text that shows this format.
    /// </summary>
    public static readonly string[] REQUIRED_PARAMETERS = new string[] { SMTP_SERVER_NAME, FROM_EMAIL, TO_EMAIL, EMAIL_THRESHOLD_MINUTES, EMAIL_THRESHOLD_MAXIMUM };
    private const string SMTP_SERVER_NAME = "smtpServerName";
    private const string FROM_EMAIL = "from";
    private const string TO_EMAIL = "to";
    private const string EMAIL_THRESHOLD_MINUTES = "emailThresholdMinutes";
    private const string EMAIL_THRESHOLD_MAXIMUM = "emailThresholdMaximum";

    private const string INVALID_EMAIL_THRESHOLD_MINUTES = "The.\"" + EMAIL_THRESHOLD_MINUTES + "\" parameter provided is not a valid integer";
    private const string INVALID_EMAIL_THRESHOLD_MAXIMUM = "The.\"" + EMAIL_THRESHOLD_MAXIMUM + "\" parameter provided is not a valid integer";

    #endregion

    #region Fields - Instance

    private string _smtpServerName;
    private string _toEmail;
    private string _fromEmail;
    private EmailRegulator _emailRegulator;

    #endregion

    #region Constructor

    public EmailTraceListener(string initializationData)
      : base(initializationData)
    {
      Asserter.AssertIsNotNull("initializationData", initializationData);

      string emailThresholdMinute = null;
      string emailThresholdMaximum = null;

      foreach (string key in this.config.AllKeys)
      {
        if (String.Compare(EmailTraceListener.SMTP_SERVER_NAME, key, true) == 0)
        {
          _smtpServerName = this.config[key];
        }
        else if (String.Compare(EmailTraceListener.FROM_EMAIL, key, true) == 0)
        {
          _fromEmail = this.config[key];
        }
        else if (String.Compare(EmailTraceListener.TO_EMAIL, key, true) == 0)
        {
          _toEmail = this.config[key];
        }
        else if (String.Compare(EmailTraceListener.EMAIL_THRESHOLD_MINUTES, key, true) == 0)
        {
          emailThresholdMinute = this.config[key];
        }
        else if (String.Compare(EmailTraceListener.EMAIL_THRESHOLD_MAXIMUM, key, true) == 0)
        {
          emailThresholdMaximum = this.config[key];
        }
      }

      // An empty value still counts as present, since only null is checked here.
      if (_smtpServerName != null && _toEmail != null && _fromEmail != null && emailThresholdMinute != null && emailThresholdMaximum != null)
      {
        int maximum;
        if (int.TryParse(emailThresholdMaximum, out maximum) == false)
        {
          throw new ArgumentException(INVALID_EMAIL_THRESHOLD_MAXIMUM);
        }

        int minutes;
        if (int.TryParse(emailThresholdMinute, out minutes) == false)
        {
          throw new ArgumentException(INVALID_EMAIL_THRESHOLD_MINUTES);
        }

        // The minutes value becomes a TimeSpan of whole minutes, so 10 means a ten-minute window
        // for the regulator's maximum count.
        this._emailRegulator = new EmailRegulator(new TimeSpan(0, minutes, 0), maximum);
      }
      else
      {
        throw new ArgumentException(this.getInvalidInitializationDataMessage(REQUIRED_PARAMETERS));
      }
    }

    #endregion

    #region Methods - public override

    public override TraceResult TryLogTraceMessage(TraceMessage traceMessage)
    {
      // The subject carries only the event type, e.g. "Trace Error", and the body is
      // TraceMessage.ToString. A refused send returns LogStores.None instead of the subject.
      string subject = "Trace " + traceMessage.EventType;
      if (_emailRegulator.TrySend(_smtpServerName, _fromEmail, _toEmail, subject, traceMessage.ToString()) == true)
      {
        return new TraceResult(subject);
      }
      else
      {
        return new TraceResult(LogStores.None);
      }
    }

    #endregion
  }
}
