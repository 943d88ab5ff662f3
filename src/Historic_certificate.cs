/*
 * Dialog for choosing a start and end date-time. It closes with OK from Generate or Cancel from
 * Exit. Every change to either picker runs ValidateDates, which enables Generate only when the
 * start is strictly before the end. The Set button moves the start back from the end by the period
 * chosen in the drop-down. It does this through SetStartTime, which refuses dates before the start
 * picker's MinDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaZo
{
    public class Historic_certificate : Form
    {
        private IContainer components = null;

        private Label label1;

        private Label label2;

        private ProgressBar fileProgressBar;

        private Button bExitCertificate;

        private Button bSetPeriod;

        private Button bGenerateCertificate;

        private TextBox tbMessages;

        /// <summary>
        /// Public, like dateTimeEnd and cbPeriod, so code outside the form can read the chosen
        /// range once the dialog closes.
        /// </summary>
        public DateTimePicker dateTimeStart;

        public DateTimePicker dateTimeEnd;

        public ComboBox cbPeriod;

        private GroupBox groupBox1;

        public Historic_certificate()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void bExitCertificate_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Historic_certificate_Load(object sender, EventArgs e)
        {
        }

        private void dateTimeStart_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DateTime.Compare returns -1, 0 or 1, so any result above -1 means the start equals or
        /// follows the end. For example, start 10:00 and end 10:00 gives 0, which shows the red
        /// error and disables Generate.
        /// </summary>
        private void ValidateDates()
        {
            if (DateTime.Compare(dateTimeStart.Value, dateTimeEnd.Value) > -1)
            {
                tbMessages.Text = "Start Date/Time must be before End date";
                tbMessages.ForeColor = Color.Red;
                bGenerateCertificate.Enabled = false;
            }
            else
            {
                tbMessages.Text = "Start:" + dateTimeStart.Value.ToString() + "  -  End:" + dateTimeEnd.Value.ToString();
                tbMessages.ForeColor = Color.Black;
                bGenerateCertificate.Enabled = true;
            }
        }

        private void dateTimeEnd_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false and leaves the start unchanged when the target precedes MinDate.
        /// Otherwise, assigning Value raises ValueChanged, which runs ValidateDates again.
        /// </summary>
        private bool SetStartTime(DateTime toSet)
        {
            if (toSet.Ticks < dateTimeStart.MinDate.Ticks)
            {
                MessageBox.Show("This log does not contain information that far back", "Certificate Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            dateTimeStart.Value = toSet;
            return true;
        }

        /// <summary>
        /// Moves focus straight to Exit, so the message box never keeps keyboard input.
        /// </summary>
        private void tbMessages_Enter(object sender, EventArgs e)
        {
            bExitCertificate.Focus();
        }

        /// <summary>
        /// Setting DialogResult before Close lets the caller of ShowDialog tell Generate (OK) from
        /// Exit (Cancel).
        /// </summary>
        private void bGenerateCertificate_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Case numbers follow the order of cbPeriod's items. With nothing selected, SelectedIndex
        /// is -1 and nothing happens. For an end of 14:00 and index 2, the start becomes 06:00 the
        /// same day.
        /// </summary>
        private void bSetPeriod_Click(object sender, EventArgs e)
        {
            switch (cbPeriod.SelectedIndex)
            {
                case 0: SetStartTime(dateTimeEnd.Value.AddHours(-2.0)); break;
                case 1: SetStartTime(dateTimeEnd.Value.AddHours(-4.0)); break;
                case 2: SetStartTime(dateTimeEnd.Value.AddHours(-8.0)); break;
                case 3: SetStartTime(dateTimeEnd.Value.AddHours(-12.0)); break;
                case 4: SetStartTime(dateTimeEnd.Value.AddHours(-18.0)); break;
                case 5: SetStartTime(dateTimeEnd.Value.AddHours(-24.0)); break;
                case 6: SetStartTime(dateTimeEnd.Value.AddHours(-48.0)); break;
                case 7: SetStartTime(dateTimeEnd.Value.AddDays(-7.0)); break;
                case 8: SetStartTime(dateTimeEnd.Value.AddDays(-14.0)); break;
                // AddMonths clamps to the last day of the month, so an end of 31 March gives a
                // start of 28 or 29 February.
                case 9: SetStartTime(dateTimeEnd.Value.AddMonths(-1)); break;
            }
        }

        private void dateTimeStart_ValueChanged(object sender, EventArgs e)
        {
            ValidateDates();
        }

        private void dateTimeEnd_ValueChanged(object sender, EventArgs e)
        {
            ValidateDates();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Historic_certificate));
            this.dateTimeStart = new DateTimePicker();
            this.dateTimeEnd = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.fileProgressBar = new ProgressBar();
            this.bExitCertificate = new Button();
            this.bSetPeriod = new Button();
            this.bGenerateCertificate = new Button();
            this.tbMessages = new TextBox();
            this.cbPeriod = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimeStart.Format = DateTimePickerFormat.Custom;
            this.dateTimeStart.Location = new Point(11, 31);
            this.dateTimeStart.Margin = new Padding(3, 4, 3, 4);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new Size(144, 22);
            this.dateTimeStart.TabIndex = 0;
            this.dateTimeStart.ValueChanged += new EventHandler(this.dateTimeStart_ValueChanged);
            this.dateTimeStart.Leave += new EventHandler(this.dateTimeStart_Leave);
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimeEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimeEnd.Location = new Point(161, 31);
            this.dateTimeEnd.Margin = new Padding(3, 4, 3, 4);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new Size(142, 22);
            this.dateTimeEnd.TabIndex = 1;
            this.dateTimeEnd.ValueChanged += new EventHandler(this.dateTimeEnd_ValueChanged);
            this.dateTimeEnd.Leave += new EventHandler(this.dateTimeEnd_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Start";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(158, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(30, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "End";
            // 
            // fileProgressBar
            // 
            this.fileProgressBar.Location = new Point(11, 93);
            this.fileProgressBar.Margin = new Padding(3, 4, 3, 4);
            this.fileProgressBar.Name = "fileProgressBar";
            this.fileProgressBar.Size = new Size(506, 23);
            this.fileProgressBar.TabIndex = 242;
            this.fileProgressBar.Visible = false;
            // 
            // bExitCertificate
            // 
            this.bExitCertificate.Location = new Point(430, 121);
            this.bExitCertificate.Margin = new Padding(3, 4, 3, 4);
            this.bExitCertificate.Name = "bExitCertificate";
            this.bExitCertificate.Size = new Size(87, 28);
            this.bExitCertificate.TabIndex = 243;
            this.bExitCertificate.Text = "E&xit";
            this.bExitCertificate.UseVisualStyleBackColor = true;
            this.bExitCertificate.Click += new EventHandler(this.bExitCertificate_Click);
            // 
            // bSetPeriod
            // 
            this.bSetPeriod.Location = new Point(129, 20);
            this.bSetPeriod.Margin = new Padding(3, 4, 3, 4);
            this.bSetPeriod.Name = "bSetPeriod";
            this.bSetPeriod.Size = new Size(61, 26);
            this.bSetPeriod.TabIndex = 244;
            this.bSetPeriod.Text = "Set";
            this.bSetPeriod.UseVisualStyleBackColor = true;
            this.bSetPeriod.Click += new EventHandler(this.bSetPeriod_Click);
            // 
            // bGenerateCertificate
            // 
            this.bGenerateCertificate.Location = new Point(11, 121);
            this.bGenerateCertificate.Margin = new Padding(3, 4, 3, 4);
            this.bGenerateCertificate.Name = "bGenerateCertificate";
            this.bGenerateCertificate.Size = new Size(189, 28);
            this.bGenerateCertificate.TabIndex = 245;
            this.bGenerateCertificate.Text = "&Generate Certificate";
            this.bGenerateCertificate.UseVisualStyleBackColor = true;
            this.bGenerateCertificate.Click += new EventHandler(this.bGenerateCertificate_Click);
            // 
            // tbMessages
            // 
            this.tbMessages.Cursor = Cursors.Arrow;
            this.tbMessages.Location = new Point(11, 66);
            this.tbMessages.Name = "tbMessages";
            this.tbMessages.Size = new Size(506, 22);
            this.tbMessages.TabIndex = 246;
            this.tbMessages.TextAlign = HorizontalAlignment.Center;
            this.tbMessages.Enter += new EventHandler(this.tbMessages_Enter);
            // 
            // cbPeriod
            // 
            this.cbPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPeriod.FormattingEnabled = true;
            this.cbPeriod.Items.AddRange(new object[] {
            "2 Hours",
            "4 Hours",
            "8 Hours",
            "12 Hours",
            "18 Hours",
            "24 Hours",
            "48 Hours",
            "Last Week",
            "Last 2 Weeks",
            "Last Month"});
            this.cbPeriod.Location = new Point(6, 21);
            this.cbPeriod.Name = "cbPeriod";
            this.cbPeriod.Size = new Size(117, 24);
            this.cbPeriod.TabIndex = 248;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPeriod);
            this.groupBox1.Controls.Add(this.bSetPeriod);
            this.groupBox1.Location = new Point(321, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(196, 51);
            this.groupBox1.TabIndex = 249;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set Period from End";
            // 
            // Historic_certificate
            // 
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(531, 162);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbMessages);
            this.Controls.Add(this.bGenerateCertificate);
            this.Controls.Add(this.bExitCertificate);
            this.Controls.Add(this.fileProgressBar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimeEnd);
            this.Controls.Add(this.dateTimeStart);
            this.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Historic_certificate";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Generate Certificate for period";
            this.Load += new EventHandler(this.Historic_certificate_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
