/*
 * A chat window for messages with one player. Pressing Enter in the bottom box sends the typed
 * text through the lobby bridge and echoes it into the read-only history box above it.
 * addNetLobbyText formats each line as a 12-hour timestamp in brackets, an optional <name> tag and
 * the message. It then rebuilds the whole history string and passes it to ScrollTextBoxEnd, which
 * replaces the text and scrolls. Closing the form only hides it, so the instance and its history
 * stay available to be shown again.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace updater
{
    public class PrivateMessage : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Time of the last appended line; it starts at DateTime.MinValue and is set to the current
        /// time each time a line is added.
        /// </summary>
        public DateTime netStr = new DateTime();
        public int getPlayerId;
        public string getMemberName;
        public ClientBridge getNetLobby;
        public string[] netLobbyText;
        public bool flood = false;
        /// <summary>
        /// Last message text appended; each new message is compared with it to choose the
        /// repeated-message branch.
        /// </summary>
        public string log;
        
        /// <summary>
        /// Sends the specified message to a window or windows. The SendMessage function calls
        /// the window procedure for the specified window and does not return until the window
        /// procedure has processed the message.
        /// </summary>
        /// <param name="hWnd">
        /// Handle to the window whose window procedure will receive the message. If this parameter
        /// is HWND_BROADCAST ((HWND)0xffff), the message is sent to all top-level windows
        /// in the system, including disabled or invisible unowned windows, overlapped windows,
        /// and pop-up windows; but the message is not sent to child windows.
        /// </param>
        /// <param name="Msg">Specifies the message to be sent.</param>
        /// <param name="wParam">
        /// Specifies additional message-specific information.
        /// </param>
        /// <param name="lParam">
        /// Specifies additional message-specific information.
        /// </param>
        /// <returns>
        /// The return value specifies the result of the message processing; it depends on the
        /// message sent.
        /// </returns>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        extern static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateMessage));
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(590, 315);
            this.panel2.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(590, 295);
            this.textBox2.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox1.Location = new System.Drawing.Point(0, 295);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(590, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkLobbyKeys);
            // 
            // PrivateMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 315);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrivateMessage";
            this.Text = "Send Private Message";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrivateMessage_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox textBox2;
        public int getLobbyId;
        public string getLobbyName;
        public string netStatus;

        /// <summary>
        /// getNetLobby, getPlayerId and getMemberName are not set here; the creator must set them
        /// before the user presses Enter, or sending throws.
        /// </summary>
        public PrivateMessage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empty messages are ignored. localChat takes precedence over remoteChat: a local line is
        /// tagged with getMemberName, a remote line with user, and a line with neither flag gets no
        /// name tag.
        /// </summary>
        public void addNetLobbyText(string message, Boolean localChat, Boolean remoteChat, string user)
        {
            
            String newString = "";
            
            
                DateTime dt2 = netStr.AddSeconds(2);

                if (message != "")
                {
                    // A message equal to the previous one goes through this branch, which formats
                    // the line the same way as the branch below.
                    if (message == log)
                    {
                        if (netStr < dt2)
                        {
                            netStr = System.DateTime.Now;
                            // hh:mm:ss:tt is 12-hour time with AM or PM after a colon, so 3:07:09
                            // PM gives "03:07:09:PM".
                            String str2 = netStr.ToString("hh:mm:ss:tt");
                            if (textBox2.Text == "")
                            {
                                log = message;
                                if (localChat)
                                {
                                    // No space separates the tag from the text: name N and text hi
                                    // give "[03:07:09:PM] <N>hi" followed by a newline.
                                    newString = "[" + str2 + "] <" + this.getMemberName + ">" + message + Environment.NewLine;
                                }
                                else if (remoteChat)
                                {
                                    newString = "[" + str2 + "] <" + user + ">" + message + Environment.NewLine;
                                
                                }
                                else
                                {
                                    newString = "[" + str2 + "] " + message + Environment.NewLine;
                                
                                }
                            }
                            else
                            {
                                if (localChat)
                                {
                                    // The full history is rebuilt into a new string on every line,
                                    // so the cost of each append grows with the length of the log.
                                    newString = textBox2.Text + "[" + str2 + "] <" + this.getMemberName + ">" + message + Environment.NewLine;
                                }
                                else if (remoteChat)
                                {
                                    newString = textBox2.Text + "[" + str2 + "] <" + user + ">" + message + Environment.NewLine;

                                }
                                else
                                {
                                    newString = textBox2.Text + "[" + str2 + "] " + message + Environment.NewLine;

                                }

                                log = message;
                            }
                            ScrollTextBoxEnd(textBox2, newString);
                        }
                    }
                    else
                    {
                        netStr = System.DateTime.Now;
                        String str2 = netStr.ToString("hh:mm:ss:tt");
                        if (textBox2.Text == "")
                        {
                            log = message;
                            if (localChat)
                            {
                                newString = "[" + str2 + "] <" + this.getMemberName + ">" + message + Environment.NewLine;
                            }
                            else if (remoteChat)
                            {
                                newString = "[" + str2 + "] <" + user + ">" + message + Environment.NewLine;

                            }
                            else
                            {
                                newString = "[" + str2 + "] " + message + Environment.NewLine;

                            }
                        }
                        else
                        {
                            if (localChat)
                            {
                                newString = textBox2.Text + "[" + str2 + "] <" + this.getMemberName + ">" + message + Environment.NewLine;
                            }
                            else if (remoteChat)
                            {
                                newString = textBox2.Text + "[" + str2 + "] <" + user + ">" + message + Environment.NewLine;

                            }
                            else
                            {
                                newString = textBox2.Text + "[" + str2 + "] " + message + Environment.NewLine;

                            }

                            log = message;
                        }
                        ScrollTextBoxEnd(textBox2, newString);
                    }
                }
                localChat = false;
                remoteChat = false;
                user = "";
            


            
        }

        private void checkLobbyKeys(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {

                // The text is sent even when it is empty; only the local echo skips empty text.
                getNetLobby.MMK_SentPMessage(textBox1.Text, getPlayerId.ToString());
                addNetLobbyText(textBox1.Text, true, false, getMemberName);
                textBox1.Text = null;
                // Marking the key as handled stops the text box from processing the Enter
                // character any further.
                e.Handled = true;
                
            }
        }
        /// <summary>
        /// Assigning Text replaces the whole history at once. The WM_VSCROLL message sent
        /// afterwards moves the view, and Refresh repaints the box immediately.
        /// </summary>
        private void ScrollTextBoxEnd(TextBox tb, string text)
        {
            const uint WM_VSCROLL = 277;
            tb.Text = text;
            SendMessage(tb.Handle, WM_VSCROLL, new IntPtr(7), IntPtr.Zero);
            tb.Refresh();
        }

        /// <summary>
        /// Cancelling the close and hiding the form keeps it and its history alive, so the same
        /// instance can be shown again.
        /// </summary>
        private void PrivateMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }
        /// <summary>
        /// Both empty overrides stop the form from drawing its own content or background; the
        /// docked panel fills the whole client area, and its text boxes paint themselves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
