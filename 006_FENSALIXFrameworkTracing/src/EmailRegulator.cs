/*
 * Rate-limits outgoing email by recording the time of each successful send in a queue and refusing
 * a send while the queue holds the maximum count. Before each attempt, old timestamps are
 * released, but only while the queue is at the maximum and only those older than the threshold
 * period.
 */
using System;
using System.Collections.Generic;
using System.Web.Mail;

namespace FENSALIX.Framework.Tracing
{
  internal sealed class EmailRegulator
  {
    //Allows each call to trySend to attempt to release expired sentMessages (>emailThresholdPeriod) until the count peaks
    // below the maximum it'll release them again.

    #region Fields - Instance

    private TimeSpan _emailThresholdPeriod;
    private int _emailThreholdMaximum;

    private object _syncLock = new object();
    private Queue<DateTime> _sentNotificationQueue = new Queue<DateTime>(); 

    #endregion

    #region Constructor

    public EmailRegulator(TimeSpan emailThresholdPeriod, int emailThreholdMaximum)
    {
      _emailThresholdPeriod = emailThresholdPeriod;
      _emailThreholdMaximum = emailThreholdMaximum;
    }

    #endregion

    internal bool TrySend(string smtpServerName, string from, string to, string subject, string message)
    {
      bool isMessageSendable;
      lock (_syncLock)
      {
        this.expireNotifications();

        if (_sentNotificationQueue.Count < _emailThreholdMaximum)
        {
          SmtpMail.SmtpServer = smtpServerName;
          // If Send throws, the exception leaves the method and no timestamp is recorded.
          SmtpMail.Send(from, to, subject, message);
          _sentNotificationQueue.Enqueue(DateTime.Now);
          isMessageSendable = true;
        }
        else
        {
          isMessageSendable = false;
        }
      }

      return isMessageSendable;
    }

    private void expireNotifications()
    {
      DateTime expireDate = DateTime.Now.Subtract(_emailThresholdPeriod);

      //Release due to age
      DateTime messageDate;
      // Example with a maximum of 3 and a 10-minute period: sends at minutes 0, 1 and 2 fill the
      // queue. At minute 11 the cutoff is minute 1, so the minute-0 entry is dropped and the count
      // falls to 2. That ends the loop even though minute 1 is also old, and the send goes ahead;
      // a maximum of zero or less never allows a send.
      while (_sentNotificationQueue.Count > 0 && _sentNotificationQueue.Count >= _emailThreholdMaximum)
      {
        messageDate = _sentNotificationQueue.Peek();
        if (messageDate <= expireDate)
        {
          _sentNotificationQueue.Dequeue();
        }
        else
        {
          break;
        }
      }
    }
  }
}
