/*
 * Lets worker threads change the state of WinForms controls. Each setter returns early on a null
 * control. When InvokeRequired is true, it runs the assignment on the control's UI thread through
 * Invoke, which blocks the caller until the UI thread has run it. The bool image overloads map to
 * the tick or cross resource and pass it on to the Image overloads, which do the null check and
 * the marshaling.
 */
using AlriVan.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVan.Extensions;
public static class ControlExtensions
{
    public static void UpdateText(this Control control, string value)
    {
        if (control == null)
        {
            return;
        }

        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() =>
            {
                control.Text = value;
            }));
            // Returning after the marshaled call keeps the property from also being set from the
            // worker thread.
            return;
        }

        control.Text = value;
    }

    public static void UpdateVisible(this Control control, bool value)
    {
        if (control == null)
        {
            return;
        }

        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() =>
            {
                control.Visible = value;
            }));
            return;
        }

        control.Visible = value;
    }

    public static void UpdateEnable(this Control control, bool value)
    {
        if (control == null)
        {
            return;
        }

        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() =>
            {
                control.Enabled = value;
            }));
            return;
        }

        control.Enabled = value;
    }

    public static void UpdateImage(this PictureBox control, bool isTick)
    {

        // A null control is handled by the Image overload this forwards to.
        var value = isTick ? Resources.image_tick : Resources.image_cross;
        UpdateImage(control, value);
    }
    /// <summary>
    /// Makes the same tick or cross choice as the PictureBox overload, for labels that show an
    /// image.
    /// </summary>
    public static void UpdateImage(this Label control, bool isTick)
    {

        var value = isTick ? Resources.image_tick : Resources.image_cross;
        UpdateImage(control, value);
    }

    public static void UpdateImage(this Label control, Image value)
    {
        if (control == null)
        {
            return;
        }

        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() =>
            {
                control.Image = value;
            }));
            return;
        }

        control.Image = value;
    }

    public static void UpdateImage(this PictureBox control, Image value)
    {
        if (control == null)
        {
            return;
        }

        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() =>
            {
                control.Image = value;
            }));
            return;
        }

        control.Image = value;
    }

    public static void UpdateProgressValue(this ProgressBar control, int value)
    {
        if (control == null)
        {
            return;
        }

        // Clamps the value into the bar's range before assigning it, because ProgressBar throws
        // when Value falls outside Minimum..Maximum. With a range of 0..100, 130 becomes 100 and
        // -5 becomes 0.
        if (value < control.Minimum)
        {
            value = control.Minimum;
        }
        if (value > control.Maximum)
        {
            value = control.Maximum;
        }

        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() =>
            {
                control.Value = value;
            }));
            return;
        }

        control.Value = value;
    }
}
