using System.Windows.Forms;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Forms;

public partial class NotificationForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public TableLayoutPanel tableLayoutPanel1;
    public PictureBox pictureBoxHeader;
    public TextBox textBoxMessage;
    public Button buttonOK;
    public Timer timerAutoClose;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        pictureBoxHeader = new System.Windows.Forms.PictureBox();
        textBoxMessage = new System.Windows.Forms.TextBox();
        buttonOK = new System.Windows.Forms.Button();
        timerAutoClose = new System.Windows.Forms.Timer(components);
        tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxHeader).BeginInit();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(pictureBoxHeader, 0, 0);
        tableLayoutPanel1.Controls.Add(textBoxMessage, 0, 1);
        tableLayoutPanel1.Controls.Add(buttonOK, 0, 2);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(294, 334);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // pictureBoxHeader
        // 
        pictureBoxHeader.Image = global::ELVIREN.MeldaZa.Presentation.NotificationApp.Properties.Resources.aaa_alert_header;
        pictureBoxHeader.Location = new System.Drawing.Point(3, 3);
        pictureBoxHeader.Name = "pictureBoxHeader";
        pictureBoxHeader.Size = new System.Drawing.Size(288, 50);
        pictureBoxHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        pictureBoxHeader.TabIndex = 0;
        pictureBoxHeader.TabStop = false;
        // 
        // textBoxMessage
        // 
        textBoxMessage.BackColor = System.Drawing.SystemColors.ControlText;
        textBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxMessage.ForeColor = System.Drawing.SystemColors.Control;
        textBoxMessage.Location = new System.Drawing.Point(3, 59);
        textBoxMessage.Multiline = true;
        textBoxMessage.Name = "textBoxMessage";
        textBoxMessage.ReadOnly = true;
        textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        textBoxMessage.Size = new System.Drawing.Size(288, 243);
        textBoxMessage.TabIndex = 1;
        // 
        // buttonOK
        // 
        buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
        buttonOK.Location = new System.Drawing.Point(109, 308);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(75, 23);
        buttonOK.TabIndex = 2;
        buttonOK.Text = "OK";
        buttonOK.UseVisualStyleBackColor = true;
        buttonOK.Click += ButtonOK_Click;
        // 
        // timerAutoClose
        // 
        timerAutoClose.Interval = 300000;
        timerAutoClose.Tick += TimerAutoClose_Tick;
        // 
        // NotificationForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(294, 334);
        ControlBox = false;
        Controls.Add(tableLayoutPanel1);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        MaximizeBox = false;
        Name = "NotificationForm";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        Shown += NotificationForm_Shown;
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxHeader).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
