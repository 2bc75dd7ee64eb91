namespace Schedulle2010
{
    using System;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Sends one typed command to the unit and shows its reply. The port is opened for each
    /// command and closed again, as the run window does.
    /// </summary>
    public class frmCommands : Form
    {
        private System.ComponentModel.IContainer components = null;
        private string PortName = "COM1";
        private Rs232 rs = new Rs232();
        /// <summary>
        /// Milliseconds to wait for the reply before reading it, as the run window waits.
        /// </summary>
        private int DELAY = 800;
        private Label label1;
        private TextBox txtCommand;
        private Button btnSend;
        private TextBox txtResponse;

        public frmCommands(string portName)
        {
            this.PortName = portName;
            this.InitializeComponent();
            this.Text = "RAU Commands (" + this.PortName + ")";
        }

        /// <summary>
        /// Writes the command and "\r", then shows the reply up to its first zero byte, each "\r"
        /// on a new line.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int portNumber = Convert.ToInt32(this.PortName.Substring(3, this.PortName.Length - 3));
                this.rs.WorkingMode = Rs232.Mode.NonOverlapped;
                this.rs.Open(portNumber, 9600, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 1024);
                if (this.rs.IsOpen)
                {
                    this.rs.ClearInputBuffer();
                    this.rs.Write(Encoding.ASCII.GetBytes(this.txtCommand.Text + "\r"));
                    Thread.Sleep(this.DELAY);
                    this.rs.Read(512);
                    string response = Encoding.ASCII.GetString(this.rs.InputStream).Split('\0')[0];
                    this.txtResponse.Text = response.Replace("\r", Environment.NewLine);
                    this.rs.Close();
                }
                else
                {
                    MessageBox.Show("Can't open comunication port.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
                MessageBox.Show("Error in serial comunication. Check Port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (this.rs.IsOpen)
                {
                    this.rs.Close();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Command";
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(72, 12);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(300, 20);
            this.txtCommand.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(382, 9);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 26);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtResponse
            // 
            this.txtResponse.Location = new System.Drawing.Point(15, 45);
            this.txtResponse.Multiline = true;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.ReadOnly = true;
            this.txtResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResponse.Size = new System.Drawing.Size(442, 200);
            this.txtResponse.TabIndex = 3;
            // 
            // frmCommands
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(469, 257);
            this.Controls.Add(this.txtResponse);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "frmCommands";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
