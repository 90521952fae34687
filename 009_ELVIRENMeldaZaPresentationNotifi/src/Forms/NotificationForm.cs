/*
 * Alert window that shows a header image and a read-only message in the bottom-right corner of the
 * primary screen. A caller picks a layout with SetCustomerIsMemberAlert, SetNewAppointmentAlert or
 * SetNotification, and each of these fills the text and repositions the form. Once shown, the form
 * plays a sound and starts the auto-close timer; the timer or the OK button closes it with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELVIREN.MeldaZa.Application.Membership.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Services;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Forms;

public partial class NotificationForm : Form
{
    public NotificationForm()
    {
        InitializeComponent();
        try
        {
            // An icon failure is swallowed so the alert still opens with the form's default icon.
            Icon = AppIconHelper.GetAppIcon();
        }
        catch { }
    }

    public void UpdatePosition()
    {
        // Position in bottom right corner
        StartPosition = FormStartPosition.Manual;
        if (Screen.PrimaryScreen != null)
        {
            // Uses the current Width and Height, so the Set methods change Height before calling
            // this; e.g. a working-area right edge of 1920 and a width of 294 put the left edge at
            // 1626.
            Location = new Point(
                Screen.PrimaryScreen.WorkingArea.Right - Width,
                Screen.PrimaryScreen.WorkingArea.Bottom - Height);
        }

        TopMost = true;
        TopLevel = true;
    }

    public void SetCustomerIsMemberAlert(string message)
    {
        this.Height = 334;
        pictureBoxHeader.Image = Properties.Resources.aaa_alert_header;
        textBoxMessage.Text = message;
        // Places the caret at the start with nothing selected, so the message is not shown
        // highlighted.
        textBoxMessage.Select(0, 0);
        UpdatePosition();
    }

    public void SetNewAppointmentAlert(string message)
    {
        this.Height = 340;
        pictureBoxHeader.Image = Properties.Resources.new_appt;
        textBoxMessage.Text = message;
        textBoxMessage.Select(0, 0);
        UpdatePosition();
    }

    public void SetNotification(string title, string message, Color headerColor = default)
    {
        // Only the title decides the layout: any title containing "Appointment", in any case, gets
        // the appointment layout, and a null or other title gets the member layout.
        if (title != null && title.IndexOf("Appointment", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            SetNewAppointmentAlert(message);
        }
        else
        {
            SetCustomerIsMemberAlert(message);
        }
    }

    private void NotificationForm_Shown(object? sender, EventArgs e)
    {
        try
        {
            System.Media.SystemSounds.Asterisk.Play();
        }
        catch { }

        // Auto close after 5 minutes (300000 ms)
        timerAutoClose.Start();
    }

    /// <summary>
    /// Stopping the timer first prevents another tick while the form is closing.
    /// </summary>
    private void TimerAutoClose_Tick(object? sender, EventArgs e)
    {
        timerAutoClose.Stop();
        DialogResult = DialogResult.OK;
        Close();
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        timerAutoClose.Stop();
        DialogResult = DialogResult.OK;
        Close();
    }
}
