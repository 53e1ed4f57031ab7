/*
 * A WinForms launcher window where the player types a name, may open a listen-port spinner, and
 * closes the window through a bottom button to launch. Typing, clicking and focus handlers keep
 * the OK, play (Cancel), fake and open-port buttons in step with whether the name box is empty,
 * shows a placeholder, or holds a typed name. Name rules only raise warning boxes, through
 * textnotallowed after keys and clicks. Load fills saved settings before Shown sets the first
 * button look. Closing through a button saves and sets ReadyToLaunch; any other close calls
 * Module1.exit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace LilithPort
{
    public partial class StartupForm : System.Windows.Forms.Form
    {
        private RadioButton radioButtonServer;
        private RadioButton radioButtonHost;
        private RadioButton radioButtonClient;
        private Label labelServerName;
        private TextBox textBoxIP;
        private Label labelOpenPort;
        private NumericUpDown numericUpDownOpenPort;
        private Button buttonOK;
        private Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private NumericUpDown numericUpDownPort;
        private Label labelMaxConnection;
        private NumericUpDown numericUpDownMaxConnection;
        private Label labelComment;
        private TextBox textBoxComment;
        private GroupBox groupBoxStartMode;
        private TextBox textBoxServerName;
        private GroupBox groupBoxConnection;
        private Label labelIP;
        private Label labelAccessPort;
        private GroupBox groupBoxProfile;
        private GroupBox groupBoxWelcome;
        private RichTextBox textBoxWelcome;
        private Button buttonCancel;
        private Panel panelBoxProfile;
        private Button buttonHelp;
        private Button buttonOpenPort;
        private Button buttonFake;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Static, so it is shared by every instance of the form. Shown resets it to false and only
        /// saveAndLaunch sets it true; FormClosing reads it to decide whether this close ends the
        /// program.
        /// </summary>
        private static bool ReadyToLaunch;
        /// <summary>
        /// The name as textnotallowed last checked it.
        /// </summary>
        private string checkedName;

        /// <summary>
        /// If InitializeComponent throws partway, the half-built form is disposed before the
        /// exception is rethrown, so its window handles are not left open.
        /// </summary>
        public StartupForm()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The null check lets Dispose(true) run when no container was ever created for this form.
        /// </summary>
        private void disposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        #region component setup
        /// <summary>
        /// Builds all controls and wires every handler. It sets the start state: Client checked, OK
        /// and fake buttons disabled, the name box showing a grey placeholder, and both ports at
        /// 7500 within 1024–65535. Layout is suspended during setup and resumed at the end, so
        /// positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupForm));
            this.radioButtonServer = new System.Windows.Forms.RadioButton();
            this.radioButtonHost = new System.Windows.Forms.RadioButton();
            this.radioButtonClient = new System.Windows.Forms.RadioButton();
            this.labelServerName = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.labelOpenPort = new System.Windows.Forms.Label();
            this.numericUpDownOpenPort = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxConnection = new System.Windows.Forms.NumericUpDown();
            this.labelMaxConnection = new System.Windows.Forms.Label();
            this.groupBoxStartMode = new System.Windows.Forms.GroupBox();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.labelAccessPort = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.groupBoxProfile = new System.Windows.Forms.GroupBox();
            this.groupBoxWelcome = new System.Windows.Forms.GroupBox();
            this.textBoxWelcome = new System.Windows.Forms.RichTextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelBoxProfile = new System.Windows.Forms.Panel();
            this.buttonOpenPort = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonFake = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOpenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxConnection)).BeginInit();
            this.groupBoxStartMode.SuspendLayout();
            this.groupBoxConnection.SuspendLayout();
            this.groupBoxProfile.SuspendLayout();
            this.groupBoxWelcome.SuspendLayout();
            this.panelBoxProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonServer
            // 
            this.radioButtonServer.AutoSize = true;
            this.radioButtonServer.Location = new System.Drawing.Point(15, 19);
            this.radioButtonServer.Name = "radioButtonServer";
            this.radioButtonServer.Size = new System.Drawing.Size(56, 17);
            this.radioButtonServer.TabIndex = 0;
            this.radioButtonServer.Text = "Server";
            this.radioButtonServer.UseVisualStyleBackColor = true;
            this.radioButtonServer.CheckedChanged += new System.EventHandler(this.radioButtonServer_CheckedChanged);
            // 
            // radioButtonHost
            // 
            this.radioButtonHost.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioButtonHost.AutoSize = true;
            this.radioButtonHost.Location = new System.Drawing.Point(101, 19);
            this.radioButtonHost.Name = "radioButtonHost";
            this.radioButtonHost.Size = new System.Drawing.Size(47, 17);
            this.radioButtonHost.TabIndex = 1;
            this.radioButtonHost.Text = "Host";
            this.radioButtonHost.UseVisualStyleBackColor = true;
            this.radioButtonHost.CheckedChanged += new System.EventHandler(this.radioButtonHost_CheckedChanged);
            // 
            // radioButtonClient
            // 
            this.radioButtonClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonClient.AutoSize = true;
            this.radioButtonClient.Checked = true;
            this.radioButtonClient.Location = new System.Drawing.Point(178, 19);
            this.radioButtonClient.Name = "radioButtonClient";
            this.radioButtonClient.Size = new System.Drawing.Size(51, 17);
            this.radioButtonClient.TabIndex = 2;
            this.radioButtonClient.TabStop = true;
            this.radioButtonClient.Text = "Client";
            this.radioButtonClient.UseVisualStyleBackColor = true;
            this.radioButtonClient.CheckedChanged += new System.EventHandler(this.radioButtonClient_CheckedChanged);
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(6, 44);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(70, 13);
            this.labelServerName.TabIndex = 0;
            this.labelServerName.Text = "Server name:";
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new System.Drawing.Point(113, 19);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(116, 20);
            this.textBoxIP.TabIndex = 0;
            this.textBoxIP.Text = "game-server.example";
            this.textBoxIP.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
            // 
            // labelOpenPort
            // 
            this.labelOpenPort.AutoSize = true;
            this.labelOpenPort.Location = new System.Drawing.Point(223, 25);
            this.labelOpenPort.Name = "labelOpenPort";
            this.labelOpenPort.Size = new System.Drawing.Size(59, 13);
            this.labelOpenPort.TabIndex = 0;
            this.labelOpenPort.Text = "Listen port:";
            this.labelOpenPort.Visible = false;
            // 
            // numericUpDownOpenPort
            // 
            this.numericUpDownOpenPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownOpenPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.numericUpDownOpenPort.Location = new System.Drawing.Point(293, 23);
            this.numericUpDownOpenPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownOpenPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownOpenPort.Name = "numericUpDownOpenPort";
            this.numericUpDownOpenPort.Size = new System.Drawing.Size(61, 26);
            this.numericUpDownOpenPort.TabIndex = 4;
            this.numericUpDownOpenPort.Value = new decimal(new int[] {
            7500,
            0,
            0,
            0});
            this.numericUpDownOpenPort.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
            this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
            this.buttonOK.Location = new System.Drawing.Point(132, 235);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(150, 51);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxComment
            // 
            this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComment.Location = new System.Drawing.Point(80, 47);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(19, 26);
            this.textBoxComment.TabIndex = 1;
            this.textBoxComment.Visible = false;
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(7, 50);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(93, 20);
            this.labelComment.TabIndex = 4;
            this.labelComment.Text = "Description:";
            this.labelComment.Visible = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxName.ForeColor = System.Drawing.Color.DarkGray;
            this.textBoxName.Location = new System.Drawing.Point(132, 1);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(204, 26);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.Text = "Enter Player Name";
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.GotFocus += new System.EventHandler(this.textBoxName_GotFocus);
            this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
            this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxName_KeyPress);
            this.textBoxName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyUp);
            this.textBoxName.LostFocus += new System.EventHandler(this.textBoxName_LostFocus);
            this.textBoxName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBoxName_MouseUp);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelName.Location = new System.Drawing.Point(6, 28);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(0, 20);
            this.labelName.TabIndex = 0;
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(176, 44);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPort.TabIndex = 1;
            this.numericUpDownPort.Value = new decimal(new int[] {
            7500,
            0,
            0,
            0});
            // 
            // numericUpDownMaxConnection
            // 
            this.numericUpDownMaxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMaxConnection.Location = new System.Drawing.Point(189, 95);
            this.numericUpDownMaxConnection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxConnection.Name = "numericUpDownMaxConnection";
            this.numericUpDownMaxConnection.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMaxConnection.TabIndex = 5;
            this.numericUpDownMaxConnection.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelMaxConnection
            // 
            this.labelMaxConnection.AutoSize = true;
            this.labelMaxConnection.Location = new System.Drawing.Point(7, 98);
            this.labelMaxConnection.Name = "labelMaxConnection";
            this.labelMaxConnection.Size = new System.Drawing.Size(140, 13);
            this.labelMaxConnection.TabIndex = 0;
            this.labelMaxConnection.Text = "Maximum number of players:";
            // 
            // groupBoxStartMode
            // 
            this.groupBoxStartMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStartMode.Controls.Add(this.textBoxServerName);
            this.groupBoxStartMode.Controls.Add(this.radioButtonServer);
            this.groupBoxStartMode.Controls.Add(this.labelServerName);
            this.groupBoxStartMode.Controls.Add(this.labelMaxConnection);
            this.groupBoxStartMode.Controls.Add(this.numericUpDownMaxConnection);
            this.groupBoxStartMode.Controls.Add(this.radioButtonHost);
            this.groupBoxStartMode.Controls.Add(this.radioButtonClient);
            this.groupBoxStartMode.Location = new System.Drawing.Point(207, 12);
            this.groupBoxStartMode.Name = "groupBoxStartMode";
            this.groupBoxStartMode.Size = new System.Drawing.Size(235, 127);
            this.groupBoxStartMode.TabIndex = 0;
            this.groupBoxStartMode.TabStop = false;
            this.groupBoxStartMode.Text = "Mode";
            this.groupBoxStartMode.Visible = false;
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServerName.Location = new System.Drawing.Point(85, 41);
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Size = new System.Drawing.Size(144, 20);
            this.textBoxServerName.TabIndex = 3;
            this.textBoxServerName.Text = "game-server.example";
            // 
            // groupBoxConnection
            // 
            this.groupBoxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConnection.Controls.Add(this.labelAccessPort);
            this.groupBoxConnection.Controls.Add(this.labelIP);
            this.groupBoxConnection.Controls.Add(this.textBoxIP);
            this.groupBoxConnection.Controls.Add(this.numericUpDownPort);
            this.groupBoxConnection.Location = new System.Drawing.Point(1, 1);
            this.groupBoxConnection.Name = "groupBoxConnection";
            this.groupBoxConnection.Size = new System.Drawing.Size(235, 69);
            this.groupBoxConnection.TabIndex = 2;
            this.groupBoxConnection.TabStop = false;
            this.groupBoxConnection.Text = "Destination";
            this.groupBoxConnection.Visible = false;
            // 
            // labelAccessPort
            // 
            this.labelAccessPort.AutoSize = true;
            this.labelAccessPort.Location = new System.Drawing.Point(7, 46);
            this.labelAccessPort.Name = "labelAccessPort";
            this.labelAccessPort.Size = new System.Drawing.Size(29, 13);
            this.labelAccessPort.TabIndex = 5;
            this.labelAccessPort.Text = "Port:";
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(7, 23);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(48, 13);
            this.labelIP.TabIndex = 3;
            this.labelIP.Text = "Address:";
            // 
            // groupBoxProfile
            // 
            this.groupBoxProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxProfile.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBoxProfile.Controls.Add(this.labelComment);
            this.groupBoxProfile.Controls.Add(this.textBoxComment);
            this.groupBoxProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxProfile.ForeColor = System.Drawing.Color.White;
            this.groupBoxProfile.Location = new System.Drawing.Point(18, 279);
            this.groupBoxProfile.Name = "groupBoxProfile";
            this.groupBoxProfile.Size = new System.Drawing.Size(108, 41);
            this.groupBoxProfile.TabIndex = 1;
            this.groupBoxProfile.TabStop = false;
            this.groupBoxProfile.Tag = "";
            this.groupBoxProfile.Text = "          ";
            this.groupBoxProfile.Visible = false;
            // 
            // groupBoxWelcome
            // 
            this.groupBoxWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxWelcome.Controls.Add(this.textBoxWelcome);
            this.groupBoxWelcome.Location = new System.Drawing.Point(1, 71);
            this.groupBoxWelcome.Name = "groupBoxWelcome";
            this.groupBoxWelcome.Size = new System.Drawing.Size(189, 56);
            this.groupBoxWelcome.TabIndex = 3;
            this.groupBoxWelcome.TabStop = false;
            this.groupBoxWelcome.Text = "Server message";
            this.groupBoxWelcome.Visible = false;
            // 
            // textBoxWelcome
            // 
            this.textBoxWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWelcome.Location = new System.Drawing.Point(8, 21);
            this.textBoxWelcome.MaxLength = 10;
            this.textBoxWelcome.Name = "textBoxWelcome";
            this.textBoxWelcome.Size = new System.Drawing.Size(173, 17);
            this.textBoxWelcome.TabIndex = 0;
            this.textBoxWelcome.Text = "";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.Location = new System.Drawing.Point(292, 235);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 51);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelBoxProfile
            // 
            this.panelBoxProfile.BackColor = System.Drawing.Color.Transparent;
            this.panelBoxProfile.Controls.Add(this.buttonOpenPort);
            this.panelBoxProfile.Controls.Add(this.textBoxName);
            this.panelBoxProfile.Controls.Add(this.labelName);
            this.panelBoxProfile.Controls.Add(this.labelOpenPort);
            this.panelBoxProfile.Controls.Add(this.numericUpDownOpenPort);
            this.panelBoxProfile.Location = new System.Drawing.Point(12, 175);
            this.panelBoxProfile.Name = "panelBoxProfile";
            this.panelBoxProfile.Size = new System.Drawing.Size(428, 41);
            this.panelBoxProfile.TabIndex = 6;
            this.panelBoxProfile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelBoxProfile_MouseClick);
            // 
            // buttonOpenPort
            // 
            this.buttonOpenPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenPort.BackColor = System.Drawing.Color.Transparent;
            this.buttonOpenPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenPort.BackgroundImage")));
            this.buttonOpenPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonOpenPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOpenPort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOpenPort.FlatAppearance.BorderSize = 0;
            this.buttonOpenPort.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOpenPort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonOpenPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOpenPort.ForeColor = System.Drawing.Color.Transparent;
            this.buttonOpenPort.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenPort.Image")));
            this.buttonOpenPort.Location = new System.Drawing.Point(339, -5);
            this.buttonOpenPort.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOpenPort.Name = "buttonOpenPort";
            this.buttonOpenPort.Size = new System.Drawing.Size(89, 37);
            this.buttonOpenPort.TabIndex = 8;
            this.buttonOpenPort.UseCompatibleTextRendering = true;
            this.buttonOpenPort.UseVisualStyleBackColor = true;
            this.buttonOpenPort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOpenPort_MouseDown);
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHelp.Enabled = false;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.buttonHelp.Location = new System.Drawing.Point(379, 202);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(42, 21);
            this.buttonHelp.TabIndex = 9;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Visible = false;
            this.buttonHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonHelp_MouseDown);
            // 
            // buttonFake
            // 
            this.buttonFake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFake.BackColor = System.Drawing.Color.Transparent;
            this.buttonFake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonFake.BackgroundImage")));
            this.buttonFake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonFake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFake.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonFake.Enabled = false;
            this.buttonFake.FlatAppearance.BorderSize = 0;
            this.buttonFake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFake.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonFake.ForeColor = System.Drawing.Color.White;
            this.buttonFake.Image = ((System.Drawing.Image)(resources.GetObject("buttonFake.Image")));
            this.buttonFake.Location = new System.Drawing.Point(1, 236);
            this.buttonFake.Name = "buttonFake";
            this.buttonFake.Size = new System.Drawing.Size(150, 51);
            this.buttonFake.TabIndex = 10;
            this.buttonFake.UseVisualStyleBackColor = false;
            this.buttonFake.Click += new System.EventHandler(this.buttonFake_Click);
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 299);
            this.Controls.Add(this.buttonFake);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.panelBoxProfile);
            this.Controls.Add(this.groupBoxWelcome);
            this.Controls.Add(this.groupBoxProfile);
            this.Controls.Add(this.groupBoxConnection);
            this.Controls.Add(this.groupBoxStartMode);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(464, 299);
            this.Name = "StartupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartupForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartupForm_FormClosed);
            this.Load += new System.EventHandler(this.StartupForm_Load);
            this.Shown += new System.EventHandler(this.StartupForm_Shown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StartupForm_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOpenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxConnection)).EndInit();
            this.groupBoxStartMode.ResumeLayout(false);
            this.groupBoxStartMode.PerformLayout();
            this.groupBoxConnection.ResumeLayout(false);
            this.groupBoxConnection.PerformLayout();
            this.groupBoxProfile.ResumeLayout(false);
            this.groupBoxProfile.PerformLayout();
            this.groupBoxWelcome.ResumeLayout(false);
            this.panelBoxProfile.ResumeLayout(false);
            this.panelBoxProfile.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region editor gui startup
        /// <summary>
        /// The play (Cancel) and fake buttons take turns at one spot, (292,235). The one not in use
        /// is parked at (9999,9999), outside the 464×299 client area, instead of being hidden
        /// through Visible.
        /// </summary>
        private void restorePlaybutton()
        {
            buttonCancel.Location = new System.Drawing.Point(292, 235); //play button restored to its place
            buttonFake.Location = new System.Drawing.Point(9999, 9999);
        }
        /// <summary>
        /// This is the reverse of restorePlaybutton. The key and mouse-up handlers call it on every
        /// event, and they call restorePlaybutton only when the name box is empty.
        /// </summary>
        private void bringFakebutton()
        {
            buttonFake.Location = new System.Drawing.Point(292, 235); // replace play button
            buttonCancel.Location = new System.Drawing.Point(9999, 9999);// hide play button from view
        }
        /// <summary>
        /// Shows a warning for the first rule the name breaks, checked in the order spaces,
        /// symbols, digits, listed words, length. It does not change the text or block the OK
        /// button. A name unchanged since the last check is not checked again, so a key or click
        /// that leaves it as it is, such as the key that closes a warning, brings no warning back.
        /// </summary>
        private void textnotallowed()
        {
            // Letters typed from now on arrive in lowercase. That matches the lowercase entries in
            // the word list, because Contains compares case-sensitively.
            textBoxName.CharacterCasing = CharacterCasing.Lower;
            // KeyPress and KeyUp both call this for the same key. KeyPress fires before the
            // character is inserted, so it sees the text as it was at the previous KeyUp and
            // returns here. Example: with "bo" in the box, pressing "a" makes KeyPress see "bo"
            // (unchanged, so it returns) and KeyUp check "boa".
            if (textBoxName.Text == checkedName)
            {
                return;
            }
            checkedName = textBoxName.Text;

            // The rules form an else-if chain, so only the first broken rule is reported. Example:
            // "a 1!" shows only the spaces warning. The placeholder text is exempt because it
            // contains spaces itself.
            if (textBoxName.Text.Contains(" ") && (textBoxName.Text != "Enter player name"))
            {
                MessageBox.Show("No blank spaces are allowed within name.\n",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else if ((textBoxName.Text.Contains("~") 
                || textBoxName.Text.Contains("?") 
                || textBoxName.Text.Contains("!") 
                || textBoxName.Text.Contains("@")
                || textBoxName.Text.Contains("#")
                || textBoxName.Text.Contains("$")
                || textBoxName.Text.Contains("%")
                || textBoxName.Text.Contains("^")
                || textBoxName.Text.Contains("&")
                || textBoxName.Text.Contains("*")
                || textBoxName.Text.Contains("(")
                || textBoxName.Text.Contains(")")
                || textBoxName.Text.Contains("_")
                || textBoxName.Text.Contains("+")
                || textBoxName.Text.Contains("-")
                || textBoxName.Text.Contains("=")
                || textBoxName.Text.Contains("*")
                || textBoxName.Text.Contains("/")
                || textBoxName.Text.Contains(";")
                || textBoxName.Text.Contains("'")
                || textBoxName.Text.Contains(",")
                || textBoxName.Text.Contains(".")
                || textBoxName.Text.Contains("?")
                || textBoxName.Text.Contains("<")
                || textBoxName.Text.Contains(">")
                || textBoxName.Text.Contains(":")
                || textBoxName.Text.Contains("{")
                || textBoxName.Text.Contains("}")
                || textBoxName.Text.Contains("[")
                || textBoxName.Text.Contains("{")
                || textBoxName.Text.Contains("]")
                || textBoxName.Text.Contains("|")
                || textBoxName.Text.Contains("\\")) && (textBoxName.Text != "Enter player name"))
            {
                // Any single listed character anywhere in the name triggers this warning, wherever
                // it sits.
                MessageBox.Show("No special characters are allowed.\n",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                

                
            } 
            else if ((textBoxName.Text.Contains("0")
                || textBoxName.Text.Contains("1")
                || textBoxName.Text.Contains("2")
                || textBoxName.Text.Contains("3")
                || textBoxName.Text.Contains("4")
                || textBoxName.Text.Contains("5")
                || textBoxName.Text.Contains("6")
                || textBoxName.Text.Contains("7")
                || textBoxName.Text.Contains("8")
                || textBoxName.Text.Contains("9")) && (textBoxName.Text != "Enter player name"))
            {
                // Digits are checked before the word list, so a name holding both a digit and a
                // listed word gets only this warning.
                MessageBox.Show("No numbers or digits are allowed.\n",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);      
            }
            else if ((textBoxName.Text.Contains("nigg")
                || textBoxName.Text.Contains("coon")
                || textBoxName.Text.Contains("swastika")
                || textBoxName.Text.Contains("nazi")
                || textBoxName.Text.Contains("cunt")
                || textBoxName.Text.Contains("fag")
                || textBoxName.Text.Contains("gook")
                || textBoxName.Text.Contains("fuck")
                || textBoxName.Text.Contains("ass")
                || textBoxName.Text.Contains("shit")
                || textBoxName.Text.Contains("cock")
                || textBoxName.Text.Contains("kkk")
                || textBoxName.Text.Contains("igger")
                || textBoxName.Text.Contains("negger")
                || textBoxName.Text.Contains("1gger")
                || textBoxName.Text.Contains("nggir")
                || textBoxName.Text.Contains("niggir")
                || textBoxName.Text.Contains("ngger")
                || textBoxName.Text.Contains("nggr")
                || textBoxName.Text.Contains("niger")
                || textBoxName.Text.Contains("bitch")
                || textBoxName.Text.Contains("whore")
                || textBoxName.Text.Contains("thot")
                || textBoxName.Text.Contains("slut")
                || textBoxName.Text.Contains("tit")
                || textBoxName.Text.Contains("nlgg")
                || textBoxName.Text.Contains("nlgr")
                || textBoxName.Text.Contains("n1ge")
                || textBoxName.Text.Contains("n1g6")
                || textBoxName.Text.Contains("n16g")
                || textBoxName.Text.Contains("spic")
                || textBoxName.Text.Contains("cum")
                || textBoxName.Text.Contains("rape")) && (textBoxName.Text != "Enter player name"))
            {
                // Matching is by substring, so a longer word that contains a listed fragment is
                // warned about too. Example: "class" contains "ass" and reaches this branch.
                MessageBox.Show("Invalid entry for a name.\n",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else if (textBoxName.Text.Length > 20)
            {
                // Length is checked last, so a 21-letter name with no other problem gets this
                // warning, while 21 characters including a digit get the digit warning instead.
                // The placeholder is 17 characters long and never reaches this branch.
                MessageBox.Show("Maximum character limit is 20.\n",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

        } 
        #endregion

        /// <summary>
        /// Runs after Load, so the box already holds a saved name or the placeholder. The three ifs
        /// are independent and run in order. Example: a saved "Offline Mode" first takes the else
        /// branch (fake button), then is rewritten to the placeholder, then matches the third if,
        /// which disables OK and puts the play button back.
        /// </summary>
        private void StartupForm_Shown(System.Object sender, System.EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartupForm));
            // This reset is needed because the flag is static and an earlier instance may have
            // left it true.
            ReadyToLaunch = false;
            buttonOK.Focus();

            // An empty saved name gets the no-name look: OK is disabled without its image, play
            // shows its background image, and the open-port button is inert.
            if (textBoxName.Text == "")
            {
               
                buttonCancel.Enabled = true;
                buttonOK.Enabled = false;
                buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
                buttonOK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
                
                //set button colors
                resources = new ComponentResourceManager(typeof(StartupForm));
                buttonCancel.BackgroundImage = null;
                buttonOK.Image = null;
                buttonOK.BackgroundImage = ((Image)(resources.GetObject("buttonOK.BackgroundImage")));
                buttonCancel.BackgroundImage = ((Image)(resources.GetObject("buttonCancel.BackgroundImage")));
                buttonOpenPort.Enabled = false;
                buttonOpenPort.Image = null;
                buttonOpenPort.Cursor = Cursors.Arrow;


            }
            else
            {
              //startup view shows correct button makeup
              bringFakebutton();
            }
            if (textBoxName.Text == "Offline Mode")
            {
                buttonCancel.Enabled = true;
                buttonOK.Enabled = false;
                buttonCancel.BackgroundImage = null;
                buttonOK.Image = null;
                buttonOK.BackgroundImage = ((Image)(resources.GetObject("buttonOK.BackgroundImage")));
                buttonCancel.BackgroundImage = ((Image)(resources.GetObject("buttonCancel.BackgroundImage")));
                // Assigning Text fires TextChanged, which re-enables OK. The third if below runs
                // next and disables it again.
                textBoxName.Text = "Enter player name";
                buttonOpenPort.Enabled = false;
                buttonOpenPort.Image = null;
                buttonOpenPort.Cursor = Cursors.Arrow;

            }
            // This undoes the bringFakebutton call from the else branch above, so the placeholder
            // state always shows the play button.
            if (textBoxName.Text == "Enter player name")
            {
                buttonCancel.Enabled = true;
                buttonOK.Enabled = false;
                buttonOK.Image = null;
                buttonOK.BackgroundImage = ((Image)(resources.GetObject("buttonOK.BackgroundImage")));
                buttonOpenPort.Enabled = false;
                buttonOpenPort.Image = null;
                buttonOpenPort.Cursor = Cursors.Arrow;
                buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
                buttonCancel.BackgroundImage = null;
                restorePlaybutton();
            }
        }

        #region mode options
        /// <summary>
        /// The mode group box is hidden from the start. This handler does not look at the sender's
        /// Checked state, so it also runs when Server is being unchecked. It is the only mode
        /// handler that enables OK, whatever the name box holds.
        /// </summary>
        private void radioButtonServer_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            
            numericUpDownOpenPort.Enabled = true;
            numericUpDownPort.Enabled = false;
            labelOpenPort.Enabled = true;
            labelServerName.Enabled = true;
            
            textBoxServerName.Enabled = true;
            textBoxIP.Enabled = false;
            groupBoxConnection.Enabled = false;
            groupBoxWelcome.Enabled = true;
            buttonOK.Enabled = true;
        }
        /// <summary>
        /// Host enables both port spinners and the destination box, and turns off the server-name
        /// field and welcome box.
        /// </summary>
        private void radioButtonHost_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            

            numericUpDownOpenPort.Enabled = true;
            numericUpDownPort.Enabled = true;
            labelOpenPort.Enabled = true;
            labelServerName.Enabled = false;
            textBoxServerName.Enabled = false;
            textBoxIP.Enabled = true;
            groupBoxConnection.Enabled = true;
            groupBoxWelcome.Enabled = false;
        }
        /// <summary>
        /// Client turns off the listen-port spinner and the server-only fields. It keeps the
        /// destination address and port editable.
        /// </summary>
        private void radioButtonClient_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            


            numericUpDownOpenPort.Enabled = false;
            numericUpDownPort.Enabled = true;
            labelOpenPort.Enabled = false;
            labelServerName.Enabled = false;
            textBoxServerName.Enabled = false;
            textBoxIP.Enabled = true;
            groupBoxConnection.Enabled = true;
            groupBoxWelcome.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Ends the program with code 0 through Module1.exit.
        /// </summary>
        private void buttonEnd_Click(System.Object sender, System.EventArgs e)
        {
            Module1.exit(0);
        }

        /// <summary>
        /// Fills the name box and the listen port from the saved launch settings, when there are
        /// any; the Shown handler then sets the buttons for that name.
        /// </summary>
        private void StartupForm_Load(System.Object sender, System.EventArgs e)
        {
            // Setting Text here fires TextChanged, so a saved name has OK enabled before Shown
            // runs. A saved port outside 1024–65535 makes the NumericUpDown Value setter throw.
            if (Module1.LoadSettings())
            {
                textBoxName.Text = Module1.PlayerName;
                numericUpDownOpenPort.Value = Module1.ListenPort;
            }
        }

        /// <summary>
        /// OK and play both end in saveAndLaunch. Only their DialogResult values differ.
        /// </summary>
        private void buttonOK_Click(System.Object sender, System.EventArgs e)
        {
            saveAndLaunch();
        }

        /// <summary>
        /// buttonCancel is the form's CancelButton, so pressing Escape also clicks it and therefore
        /// saves and launches.
        /// </summary>
        private void buttonCancel_Click(System.Object sender, System.EventArgs e)
        {
            saveAndLaunch();
        }

        /// <summary>
        /// Saves the name as it stands and the listen port, then closes the form ready to launch.
        /// The pressed button's DialogResult tells Main whether to launch online or offline.
        /// </summary>
        private void saveAndLaunch()
        {
            // The flag must be set before Close, because Close raises FormClosing, which would end
            // the program if the flag were still false.
            Module1.SaveSettings(textBoxName.Text, numericUpDownOpenPort.Value);
            ReadyToLaunch = true;
            Close();
        }

        private void StartupForm_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any close that does not come from saveAndLaunch, such as the title-bar close box,
            // ends the program with code 0.
            if (!ReadyToLaunch)
            {
                Module1.exit(0);
            }
        }

        private void StartupForm_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// The placeholder or "Offline Mode" is cleared on focus; a name already typed stays. The
        /// placeholder has to be restored elsewhere when the box is left empty.
        /// </summary>
        private void textBoxName_GotFocus(System.Object sender, System.EventArgs e)
        {
            // Both capitalisations are compared because InitializeComponent writes "Enter Player
            // Name" while Shown and FocusLost write "Enter player name".
            if (this.textBoxName.Text == "Enter Player Name" || this.textBoxName.Text == "Enter player name"
                || this.textBoxName.Text == "Offline Mode")
            {
                this.textBoxName.ForeColor = System.Drawing.Color.Black;

                // Clearing the text fires TextChanged, which sees an empty box and brings the fake
                // button. The next line puts the play button back.
                this.textBoxName.Text = "";
                restorePlaybutton();
            }

        }
        private void textBoxName_LostFocus(System.Object sender, System.EventArgs e)
        {
            this.textBoxName.Text.Replace(" ", "");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartupForm));

            // Only an empty box is replaced. "Offline Mode" is drawn in a transparent colour, so
            // the box looks blank. Assigning it fires TextChanged, which enables OK, and the lines
            // after disable it again.
            if (this.textBoxName.Text == "")
            {
                this.textBoxName.ForeColor = System.Drawing.Color.Transparent;

                this.textBoxName.Text = "Offline Mode";
                buttonCancel.Enabled = true;
                buttonOK.Enabled = false;
                buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
                buttonCancel.BackgroundImage = null;
            }
        }

        /// <summary>
        /// First sets the look for a typed name: both buttons enabled, OK with its image, play with
        /// its background image, and open-port active. The empty branch below then overrides that.
        /// Because of this, code that assigns Text elsewhere adjusts the buttons afterwards.
        /// </summary>
        private void textBoxName_TextChanged(System.Object sender, System.EventArgs e)
        {
            textBoxName.Text.Replace(" ", "");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartupForm));

            buttonCancel.Enabled = true;
            buttonOK.Enabled = true;

            buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
            buttonOK.Image = ((Image)(resources.GetObject("buttonOK.Image")));
            buttonOK.BackgroundImage = null;
            buttonCancel.BackgroundImage = null;
            buttonCancel.Image = null;
            buttonCancel.BackgroundImage = ((Image)(resources.GetObject("buttonCancel.BackgroundImage")));
            buttonOpenPort.Enabled = true;
            buttonOpenPort.Image = ((Image)(resources.GetObject("buttonOpenPort.Image")));
            buttonOpenPort.Cursor = Cursors.Hand;

            // For an empty box, OK is disabled without its image, the open-port button becomes
            // inert, and the fake button takes the play button's spot.
            if (textBoxName.Text == "")
            {
                buttonCancel.Enabled = true;
                buttonOK.Enabled = false;
                buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
                buttonOK.Image = null;
                buttonOK.BackgroundImage = ((Image)(resources.GetObject("buttonOK.BackgroundImage")));
                buttonCancel.BackgroundImage = null;
                
                buttonOpenPort.Enabled = false;
                buttonOpenPort.Image = null;
                
                buttonOpenPort.Cursor = Cursors.Arrow;
                bringFakebutton();
            }
        }

        /// <summary>
        /// The empty check sees the text before this key's character is added. Example: the first
        /// letter typed into an empty box restores the play button here, and KeyUp then brings the
        /// fake button.
        /// </summary>
        private void textBoxName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check the name box for characters out of bounds
            bringFakebutton();
            textnotallowed();
            if (textBoxName.Text == ""){
                restorePlaybutton();
            }
        }

        private void textBoxName_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The checks run again after the key is applied, so the warning reflects the current text.
        /// A key that empties the box restores the play button.
        /// </summary>
        private void textBoxName_KeyUp(object sender, KeyEventArgs e)
        {
            bringFakebutton();
            textnotallowed();    

            if (textBoxName.Text == ""){
                restorePlaybutton();
            }

        }

        /// <summary>
        /// There is no empty check here. When a click focuses the box, GotFocus runs first and
        /// clears a placeholder, then this brings the fake button.
        /// </summary>
        private void textBoxName_MouseUp(object sender, MouseEventArgs e)
        {
            bringFakebutton();
            //check the name box for characters out of bounds
            textnotallowed();
        }

        /// <summary>
        /// OK being disabled is taken to mean there is no usable name. In that case the button just
        /// goes inert. Otherwise the port spinner is moved to (356,1) in the button's place, and
        /// Help appears next to it.
        /// </summary>
        private void buttonOpenPort_MouseDown(object sender, MouseEventArgs e)
        {
            if (buttonOK.Enabled == false)
            {
                numericUpDownOpenPort.Visible = false;
                buttonOpenPort.Enabled = false;
                buttonHelp.Visible = false;
                buttonHelp.Enabled = false;
                buttonOpenPort.Image = null;
                buttonOpenPort.Visible = true;
                buttonOpenPort.Cursor = Cursors.Arrow;

            } else
            {

                numericUpDownOpenPort.Visible = true;
                buttonOpenPort.Enabled = false;
                buttonOpenPort.Visible = false;
                Show();
                numericUpDownOpenPort.Location = new System.Drawing.Point(356, 1);
                buttonHelp.Visible = true;
                buttonHelp.Enabled = true;
            }

        }

        /// <summary>
        /// A click on the form background with an empty box restores the placeholder first. That
        /// leaves OK disabled, so PortButton takes its inert branch.
        /// </summary>
        private void StartupForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.textBoxName.Text == "")
            {
                this.FocusLost(); //restore the placeholder if the name field is empty
                this.Focus(); //return focus to a neutral point
                restorePlaybutton();
            }
            PortButton();
            

        }
        /// <summary>
        /// Both branches hide the spinner and Help, so any click on the form or panel closes the
        /// spinner that buttonOpenPort_MouseDown opened. They differ only in whether the open-port
        /// button stays clickable.
        /// </summary>
        private void PortButton()
        {
            //handle the visible attributes and defaults to the port configuration
            if (buttonOK.Enabled == false)
            {
                numericUpDownOpenPort.Visible = false;
                buttonOpenPort.Enabled = false;
                buttonHelp.Visible = false;
                buttonHelp.Enabled = false;
                buttonOpenPort.Image = null;
                buttonOpenPort.Visible = true;
                buttonOpenPort.Cursor = Cursors.Arrow;

            }
            else
            {

                numericUpDownOpenPort.Visible = false;
                buttonOpenPort.Enabled = true;
                buttonOpenPort.Visible = true;
                buttonOpenPort.Cursor = Cursors.Hand;
                buttonHelp.Visible = false;
                buttonHelp.Enabled = false;
            }

        }
        /// <summary>
        /// Unlike textBoxName_LostFocus, this writes the grey placeholder and leaves the open-port
        /// button clickable. Assigning Text fires TextChanged, which enables OK, and the lines
        /// after disable it again.
        /// </summary>
        private void FocusLost()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartupForm));

            if (this.textBoxName.Text == "")
            {
                this.textBoxName.Text = "Enter player name";
                this.textBoxName.ForeColor = System.Drawing.Color.DarkGray;

                buttonCancel.Enabled = true;
                buttonOK.Enabled = false;
                buttonCancel.Image = ((Image)(resources.GetObject("buttonCancel.Image")));
                buttonOK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;

                //set button colors
                resources = new ComponentResourceManager(typeof(StartupForm));
                buttonCancel.BackgroundImage = null;
                buttonOK.Image = null;
                buttonOK.BackgroundImage = ((Image)(resources.GetObject("buttonOK.BackgroundImage")));
                buttonCancel.BackgroundImage = ((Image)(resources.GetObject("buttonCancel.BackgroundImage")));

                numericUpDownOpenPort.Visible = false;
                buttonOpenPort.Enabled = true;
                buttonOpenPort.Visible = true;
                buttonOpenPort.Cursor = Cursors.Hand;
            }

        }

        /// <summary>
        /// Same flow as the form-background click, but focus goes to the panel so the name box does
        /// not take it back.
        /// </summary>
        private void panelBoxProfile_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.textBoxName.Text == "")
            {
                this.FocusLost(); //restore the placeholder if the name field is empty
                panelBoxProfile.Focus(); //return focus to a neutral point
                restorePlaybutton();
            }
            PortButton();
        }

        private void buttonHelp_MouseDown(object sender, MouseEventArgs e)
        {
            // Shown only while the port spinner is open, because that is the only state in which
            // Help is visible and enabled.
            MessageBox.Show("To allow for network gaming you may need to set up an open port for listening and forwarding.\n\n7500 is the default setting.\n",
                 "Port Help",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Information);
        }

        private void textBoxIP_TextChanged(object sender, EventArgs e)
        {

        }

        private void buttonFake_Click(object sender, EventArgs e)
        {

        }

        
        /// <summary>
        /// When disposing is true, the components container is released first. The finally block
        /// makes base disposal run even if that throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // With disposing false, only the base is told; the components container is not
            // touched.
            if (disposing)
            {
                try
                {
                    this.disposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }

        }
    }
}
