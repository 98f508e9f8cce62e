namespace NORREMEX.ExtraBackup.Interface
{
    partial class ucAlerts
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAlerts));
            this.picAlert = new System.Windows.Forms.PictureBox();
            this.lblAlertHeader = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbAbortedSendEmail = new System.Windows.Forms.CheckBox();
            this.cbCompletedSendEmail = new System.Windows.Forms.CheckBox();
            this.cbStartedSendEmail = new System.Windows.Forms.CheckBox();
            this.btnErrorStop = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnErrorPlay = new System.Windows.Forms.Button();
            this.btnErrorFile = new System.Windows.Forms.Button();
            this.txtError = new System.Windows.Forms.TextBox();
            this.cbErrorPlay = new System.Windows.Forms.CheckBox();
            this.cbErrorShow = new System.Windows.Forms.CheckBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnWarningStop = new System.Windows.Forms.Button();
            this.btnWarningPlay = new System.Windows.Forms.Button();
            this.btnWarningFile = new System.Windows.Forms.Button();
            this.txtWarning = new System.Windows.Forms.TextBox();
            this.cbWarningPlay = new System.Windows.Forms.CheckBox();
            this.cbWarningShow = new System.Windows.Forms.CheckBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnAbortedStop = new System.Windows.Forms.Button();
            this.btnAbortedPlay = new System.Windows.Forms.Button();
            this.btnAbortedFile = new System.Windows.Forms.Button();
            this.txtAborted = new System.Windows.Forms.TextBox();
            this.cbAbortedPlay = new System.Windows.Forms.CheckBox();
            this.cbAbortedShow = new System.Windows.Forms.CheckBox();
            this.lblAborted = new System.Windows.Forms.Label();
            this.bntTaskCompletedStop = new System.Windows.Forms.Button();
            this.bntTaskCompletedPlay = new System.Windows.Forms.Button();
            this.btnTaskCompletedFile = new System.Windows.Forms.Button();
            this.txtTaskCompleted = new System.Windows.Forms.TextBox();
            this.cbTaskCompletedPlay = new System.Windows.Forms.CheckBox();
            this.cbTaskCompletedShowBalloon = new System.Windows.Forms.CheckBox();
            this.lblTaskCompleted = new System.Windows.Forms.Label();
            this.btnTaskStartedStop = new System.Windows.Forms.Button();
            this.btnTaskStartedPlay = new System.Windows.Forms.Button();
            this.btnTaskStartedFile = new System.Windows.Forms.Button();
            this.txtTaskStarted = new System.Windows.Forms.TextBox();
            this.cbTaskStartedPlay = new System.Windows.Forms.CheckBox();
            this.cbTaskStartedBalloon = new System.Windows.Forms.CheckBox();
            this.lblTaskStarted = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picAlert)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picAlert
            // 
            this.picAlert.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.bell;
            this.picAlert.Location = new System.Drawing.Point(10, 9);
            this.picAlert.Name = "picAlert";
            this.picAlert.Size = new System.Drawing.Size(32, 32);
            this.picAlert.TabIndex = 0;
            this.picAlert.TabStop = false;
            // 
            // lblAlertHeader
            // 
            this.lblAlertHeader.AutoSize = true;
            this.lblAlertHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAlertHeader.Location = new System.Drawing.Point(42, 19);
            this.lblAlertHeader.Name = "lblAlertHeader";
            this.lblAlertHeader.Size = new System.Drawing.Size(184, 20);
            this.lblAlertHeader.TabIndex = 1;
            this.lblAlertHeader.Text = "Handling of task events";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbAbortedSendEmail);
            this.panel1.Controls.Add(this.cbCompletedSendEmail);
            this.panel1.Controls.Add(this.cbStartedSendEmail);
            this.panel1.Controls.Add(this.btnErrorStop);
            this.panel1.Controls.Add(this.btnErrorPlay);
            this.panel1.Controls.Add(this.btnErrorFile);
            this.panel1.Controls.Add(this.txtError);
            this.panel1.Controls.Add(this.cbErrorPlay);
            this.panel1.Controls.Add(this.cbErrorShow);
            this.panel1.Controls.Add(this.lblError);
            this.panel1.Controls.Add(this.btnWarningStop);
            this.panel1.Controls.Add(this.btnWarningPlay);
            this.panel1.Controls.Add(this.btnWarningFile);
            this.panel1.Controls.Add(this.txtWarning);
            this.panel1.Controls.Add(this.cbWarningPlay);
            this.panel1.Controls.Add(this.cbWarningShow);
            this.panel1.Controls.Add(this.lblWarning);
            this.panel1.Controls.Add(this.btnAbortedStop);
            this.panel1.Controls.Add(this.btnAbortedPlay);
            this.panel1.Controls.Add(this.btnAbortedFile);
            this.panel1.Controls.Add(this.txtAborted);
            this.panel1.Controls.Add(this.cbAbortedPlay);
            this.panel1.Controls.Add(this.cbAbortedShow);
            this.panel1.Controls.Add(this.lblAborted);
            this.panel1.Controls.Add(this.bntTaskCompletedStop);
            this.panel1.Controls.Add(this.bntTaskCompletedPlay);
            this.panel1.Controls.Add(this.btnTaskCompletedFile);
            this.panel1.Controls.Add(this.txtTaskCompleted);
            this.panel1.Controls.Add(this.cbTaskCompletedPlay);
            this.panel1.Controls.Add(this.cbTaskCompletedShowBalloon);
            this.panel1.Controls.Add(this.lblTaskCompleted);
            this.panel1.Controls.Add(this.btnTaskStartedStop);
            this.panel1.Controls.Add(this.btnTaskStartedPlay);
            this.panel1.Controls.Add(this.btnTaskStartedFile);
            this.panel1.Controls.Add(this.txtTaskStarted);
            this.panel1.Controls.Add(this.cbTaskStartedPlay);
            this.panel1.Controls.Add(this.cbTaskStartedBalloon);
            this.panel1.Controls.Add(this.lblTaskStarted);
            this.panel1.Location = new System.Drawing.Point(4, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 220);
            this.panel1.TabIndex = 2;
            // 
            // cbAbortedSendEmail
            // 
            this.cbAbortedSendEmail.AutoSize = true;
            this.cbAbortedSendEmail.Location = new System.Drawing.Point(12, 222);
            this.cbAbortedSendEmail.Name = "cbAbortedSendEmail";
            this.cbAbortedSendEmail.Size = new System.Drawing.Size(79, 17);
            this.cbAbortedSendEmail.TabIndex = 38;
            this.cbAbortedSendEmail.Text = "Send Email";
            this.cbAbortedSendEmail.UseVisualStyleBackColor = true;
            // 
            // cbCompletedSendEmail
            // 
            this.cbCompletedSendEmail.AutoSize = true;
            this.cbCompletedSendEmail.Location = new System.Drawing.Point(12, 140);
            this.cbCompletedSendEmail.Name = "cbCompletedSendEmail";
            this.cbCompletedSendEmail.Size = new System.Drawing.Size(79, 17);
            this.cbCompletedSendEmail.TabIndex = 37;
            this.cbCompletedSendEmail.Text = "Send Email";
            this.cbCompletedSendEmail.UseVisualStyleBackColor = true;
            // 
            // cbStartedSendEmail
            // 
            this.cbStartedSendEmail.AutoSize = true;
            this.cbStartedSendEmail.Location = new System.Drawing.Point(12, 49);
            this.cbStartedSendEmail.Name = "cbStartedSendEmail";
            this.cbStartedSendEmail.Size = new System.Drawing.Size(79, 17);
            this.cbStartedSendEmail.TabIndex = 36;
            this.cbStartedSendEmail.Text = "Send Email";
            this.cbStartedSendEmail.UseVisualStyleBackColor = true;
            // 
            // btnErrorStop
            // 
            this.btnErrorStop.ImageIndex = 1;
            this.btnErrorStop.ImageList = this.imgList;
            this.btnErrorStop.Location = new System.Drawing.Point(417, 374);
            this.btnErrorStop.Name = "btnErrorStop";
            this.btnErrorStop.Size = new System.Drawing.Size(26, 26);
            this.btnErrorStop.TabIndex = 34;
            this.btnErrorStop.UseVisualStyleBackColor = true;
            this.btnErrorStop.Click += new System.EventHandler(this.btnErrorStop_Click);
            // 
            // imgList
            // 
            this.imgList.Images.AddRange(new System.Drawing.Image[] { global::NORREMEX.ExtraBackup.Interface.Properties.Resources.media_play, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.media_stop, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.folder_music });
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "media_play.png");
            this.imgList.Images.SetKeyName(1, "media_stop.png");
            this.imgList.Images.SetKeyName(2, "folder_music.png");
            // 
            // btnErrorPlay
            // 
            this.btnErrorPlay.ImageIndex = 0;
            this.btnErrorPlay.ImageList = this.imgList;
            this.btnErrorPlay.Location = new System.Drawing.Point(388, 374);
            this.btnErrorPlay.Name = "btnErrorPlay";
            this.btnErrorPlay.Size = new System.Drawing.Size(26, 26);
            this.btnErrorPlay.TabIndex = 33;
            this.btnErrorPlay.UseVisualStyleBackColor = true;
            this.btnErrorPlay.Click += new System.EventHandler(this.btnErrorPlay_Click);
            // 
            // btnErrorFile
            // 
            this.btnErrorFile.ImageIndex = 2;
            this.btnErrorFile.ImageList = this.imgList;
            this.btnErrorFile.Location = new System.Drawing.Point(356, 374);
            this.btnErrorFile.Name = "btnErrorFile";
            this.btnErrorFile.Size = new System.Drawing.Size(26, 26);
            this.btnErrorFile.TabIndex = 32;
            this.btnErrorFile.Text = "...";
            this.btnErrorFile.UseVisualStyleBackColor = true;
            this.btnErrorFile.Click += new System.EventHandler(this.btnErrorFile_Click);
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(88, 379);
            this.txtError.Name = "txtError";
            this.txtError.Size = new System.Drawing.Size(264, 20);
            this.txtError.TabIndex = 31;
            // 
            // cbErrorPlay
            // 
            this.cbErrorPlay.AutoSize = true;
            this.cbErrorPlay.Location = new System.Drawing.Point(12, 381);
            this.cbErrorPlay.Name = "cbErrorPlay";
            this.cbErrorPlay.Size = new System.Drawing.Size(78, 17);
            this.cbErrorPlay.TabIndex = 30;
            this.cbErrorPlay.Text = "Play sound";
            this.cbErrorPlay.UseVisualStyleBackColor = true;
            // 
            // cbErrorShow
            // 
            this.cbErrorShow.AutoSize = true;
            this.cbErrorShow.Location = new System.Drawing.Point(12, 363);
            this.cbErrorShow.Name = "cbErrorShow";
            this.cbErrorShow.Size = new System.Drawing.Size(201, 17);
            this.cbErrorShow.TabIndex = 29;
            this.cbErrorShow.Text = "Show balloon message in system tray";
            this.cbErrorShow.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblError.Location = new System.Drawing.Point(3, 343);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(40, 17);
            this.lblError.TabIndex = 28;
            this.lblError.Text = "Error";
            // 
            // btnWarningStop
            // 
            this.btnWarningStop.ImageIndex = 1;
            this.btnWarningStop.ImageList = this.imgList;
            this.btnWarningStop.Location = new System.Drawing.Point(417, 302);
            this.btnWarningStop.Name = "btnWarningStop";
            this.btnWarningStop.Size = new System.Drawing.Size(26, 26);
            this.btnWarningStop.TabIndex = 27;
            this.btnWarningStop.UseVisualStyleBackColor = true;
            this.btnWarningStop.Click += new System.EventHandler(this.btnWarningStop_Click);
            // 
            // btnWarningPlay
            // 
            this.btnWarningPlay.ImageIndex = 0;
            this.btnWarningPlay.ImageList = this.imgList;
            this.btnWarningPlay.Location = new System.Drawing.Point(388, 302);
            this.btnWarningPlay.Name = "btnWarningPlay";
            this.btnWarningPlay.Size = new System.Drawing.Size(26, 26);
            this.btnWarningPlay.TabIndex = 26;
            this.btnWarningPlay.UseVisualStyleBackColor = true;
            this.btnWarningPlay.Click += new System.EventHandler(this.btnWarningPlay_Click);
            // 
            // btnWarningFile
            // 
            this.btnWarningFile.ImageIndex = 2;
            this.btnWarningFile.ImageList = this.imgList;
            this.btnWarningFile.Location = new System.Drawing.Point(356, 302);
            this.btnWarningFile.Name = "btnWarningFile";
            this.btnWarningFile.Size = new System.Drawing.Size(26, 26);
            this.btnWarningFile.TabIndex = 25;
            this.btnWarningFile.Text = "...";
            this.btnWarningFile.UseVisualStyleBackColor = true;
            this.btnWarningFile.Click += new System.EventHandler(this.btnWarningFile_Click);
            // 
            // txtWarning
            // 
            this.txtWarning.Location = new System.Drawing.Point(88, 307);
            this.txtWarning.Name = "txtWarning";
            this.txtWarning.Size = new System.Drawing.Size(264, 20);
            this.txtWarning.TabIndex = 24;
            // 
            // cbWarningPlay
            // 
            this.cbWarningPlay.AutoSize = true;
            this.cbWarningPlay.Location = new System.Drawing.Point(12, 309);
            this.cbWarningPlay.Name = "cbWarningPlay";
            this.cbWarningPlay.Size = new System.Drawing.Size(78, 17);
            this.cbWarningPlay.TabIndex = 23;
            this.cbWarningPlay.Text = "Play sound";
            this.cbWarningPlay.UseVisualStyleBackColor = true;
            // 
            // cbWarningShow
            // 
            this.cbWarningShow.AutoSize = true;
            this.cbWarningShow.Location = new System.Drawing.Point(12, 291);
            this.cbWarningShow.Name = "cbWarningShow";
            this.cbWarningShow.Size = new System.Drawing.Size(201, 17);
            this.cbWarningShow.TabIndex = 22;
            this.cbWarningShow.Text = "Show balloon message in system tray";
            this.cbWarningShow.UseVisualStyleBackColor = true;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblWarning.Location = new System.Drawing.Point(3, 271);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(61, 17);
            this.lblWarning.TabIndex = 21;
            this.lblWarning.Text = "Warning";
            // 
            // btnAbortedStop
            // 
            this.btnAbortedStop.ImageIndex = 1;
            this.btnAbortedStop.ImageList = this.imgList;
            this.btnAbortedStop.Location = new System.Drawing.Point(417, 235);
            this.btnAbortedStop.Name = "btnAbortedStop";
            this.btnAbortedStop.Size = new System.Drawing.Size(26, 26);
            this.btnAbortedStop.TabIndex = 20;
            this.btnAbortedStop.UseVisualStyleBackColor = true;
            this.btnAbortedStop.Click += new System.EventHandler(this.btnAbortedStop_Click);
            // 
            // btnAbortedPlay
            // 
            this.btnAbortedPlay.ImageIndex = 0;
            this.btnAbortedPlay.ImageList = this.imgList;
            this.btnAbortedPlay.Location = new System.Drawing.Point(388, 235);
            this.btnAbortedPlay.Name = "btnAbortedPlay";
            this.btnAbortedPlay.Size = new System.Drawing.Size(26, 26);
            this.btnAbortedPlay.TabIndex = 19;
            this.btnAbortedPlay.UseVisualStyleBackColor = true;
            this.btnAbortedPlay.Click += new System.EventHandler(this.btnAbortedPlay_Click);
            // 
            // btnAbortedFile
            // 
            this.btnAbortedFile.ImageIndex = 2;
            this.btnAbortedFile.ImageList = this.imgList;
            this.btnAbortedFile.Location = new System.Drawing.Point(356, 235);
            this.btnAbortedFile.Name = "btnAbortedFile";
            this.btnAbortedFile.Size = new System.Drawing.Size(26, 26);
            this.btnAbortedFile.TabIndex = 18;
            this.btnAbortedFile.Text = "...";
            this.btnAbortedFile.UseVisualStyleBackColor = true;
            this.btnAbortedFile.Click += new System.EventHandler(this.btnAbortedFile_Click);
            // 
            // txtAborted
            // 
            this.txtAborted.Location = new System.Drawing.Point(88, 240);
            this.txtAborted.Name = "txtAborted";
            this.txtAborted.Size = new System.Drawing.Size(264, 20);
            this.txtAborted.TabIndex = 17;
            // 
            // cbAbortedPlay
            // 
            this.cbAbortedPlay.AutoSize = true;
            this.cbAbortedPlay.Location = new System.Drawing.Point(12, 242);
            this.cbAbortedPlay.Name = "cbAbortedPlay";
            this.cbAbortedPlay.Size = new System.Drawing.Size(78, 17);
            this.cbAbortedPlay.TabIndex = 16;
            this.cbAbortedPlay.Text = "Play sound";
            this.cbAbortedPlay.UseVisualStyleBackColor = true;
            // 
            // cbAbortedShow
            // 
            this.cbAbortedShow.AutoSize = true;
            this.cbAbortedShow.Location = new System.Drawing.Point(12, 204);
            this.cbAbortedShow.Name = "cbAbortedShow";
            this.cbAbortedShow.Size = new System.Drawing.Size(201, 17);
            this.cbAbortedShow.TabIndex = 15;
            this.cbAbortedShow.Text = "Show balloon message in system tray";
            this.cbAbortedShow.UseVisualStyleBackColor = true;
            // 
            // lblAborted
            // 
            this.lblAborted.AutoSize = true;
            this.lblAborted.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblAborted.Location = new System.Drawing.Point(3, 184);
            this.lblAborted.Name = "lblAborted";
            this.lblAborted.Size = new System.Drawing.Size(93, 17);
            this.lblAborted.TabIndex = 14;
            this.lblAborted.Text = "Task Aborted";
            // 
            // bntTaskCompletedStop
            // 
            this.bntTaskCompletedStop.ImageIndex = 1;
            this.bntTaskCompletedStop.ImageList = this.imgList;
            this.bntTaskCompletedStop.Location = new System.Drawing.Point(417, 152);
            this.bntTaskCompletedStop.Name = "bntTaskCompletedStop";
            this.bntTaskCompletedStop.Size = new System.Drawing.Size(26, 26);
            this.bntTaskCompletedStop.TabIndex = 13;
            this.bntTaskCompletedStop.UseVisualStyleBackColor = true;
            this.bntTaskCompletedStop.Click += new System.EventHandler(this.bntTaskCompletedStop_Click);
            // 
            // bntTaskCompletedPlay
            // 
            this.bntTaskCompletedPlay.ImageIndex = 0;
            this.bntTaskCompletedPlay.ImageList = this.imgList;
            this.bntTaskCompletedPlay.Location = new System.Drawing.Point(388, 152);
            this.bntTaskCompletedPlay.Name = "bntTaskCompletedPlay";
            this.bntTaskCompletedPlay.Size = new System.Drawing.Size(26, 26);
            this.bntTaskCompletedPlay.TabIndex = 12;
            this.bntTaskCompletedPlay.UseVisualStyleBackColor = true;
            this.bntTaskCompletedPlay.Click += new System.EventHandler(this.bntTaskCompletedPlay_Click);
            // 
            // btnTaskCompletedFile
            // 
            this.btnTaskCompletedFile.ImageIndex = 2;
            this.btnTaskCompletedFile.ImageList = this.imgList;
            this.btnTaskCompletedFile.Location = new System.Drawing.Point(356, 152);
            this.btnTaskCompletedFile.Name = "btnTaskCompletedFile";
            this.btnTaskCompletedFile.Size = new System.Drawing.Size(26, 26);
            this.btnTaskCompletedFile.TabIndex = 11;
            this.btnTaskCompletedFile.Text = "...";
            this.btnTaskCompletedFile.UseVisualStyleBackColor = true;
            this.btnTaskCompletedFile.Click += new System.EventHandler(this.btnTaskCompletedFile_Click);
            // 
            // txtTaskCompleted
            // 
            this.txtTaskCompleted.Location = new System.Drawing.Point(88, 157);
            this.txtTaskCompleted.Name = "txtTaskCompleted";
            this.txtTaskCompleted.Size = new System.Drawing.Size(264, 20);
            this.txtTaskCompleted.TabIndex = 10;
            // 
            // cbTaskCompletedPlay
            // 
            this.cbTaskCompletedPlay.AutoSize = true;
            this.cbTaskCompletedPlay.Location = new System.Drawing.Point(12, 159);
            this.cbTaskCompletedPlay.Name = "cbTaskCompletedPlay";
            this.cbTaskCompletedPlay.Size = new System.Drawing.Size(78, 17);
            this.cbTaskCompletedPlay.TabIndex = 9;
            this.cbTaskCompletedPlay.Text = "Play sound";
            this.cbTaskCompletedPlay.UseVisualStyleBackColor = true;
            // 
            // cbTaskCompletedShowBalloon
            // 
            this.cbTaskCompletedShowBalloon.AutoSize = true;
            this.cbTaskCompletedShowBalloon.Location = new System.Drawing.Point(12, 121);
            this.cbTaskCompletedShowBalloon.Name = "cbTaskCompletedShowBalloon";
            this.cbTaskCompletedShowBalloon.Size = new System.Drawing.Size(201, 17);
            this.cbTaskCompletedShowBalloon.TabIndex = 8;
            this.cbTaskCompletedShowBalloon.Text = "Show balloon message in system tray";
            this.cbTaskCompletedShowBalloon.UseVisualStyleBackColor = true;
            // 
            // lblTaskCompleted
            // 
            this.lblTaskCompleted.AutoSize = true;
            this.lblTaskCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblTaskCompleted.Location = new System.Drawing.Point(3, 101);
            this.lblTaskCompleted.Name = "lblTaskCompleted";
            this.lblTaskCompleted.Size = new System.Drawing.Size(110, 17);
            this.lblTaskCompleted.TabIndex = 7;
            this.lblTaskCompleted.Text = "Task Completed";
            // 
            // btnTaskStartedStop
            // 
            this.btnTaskStartedStop.ImageIndex = 1;
            this.btnTaskStartedStop.ImageList = this.imgList;
            this.btnTaskStartedStop.Location = new System.Drawing.Point(417, 62);
            this.btnTaskStartedStop.Name = "btnTaskStartedStop";
            this.btnTaskStartedStop.Size = new System.Drawing.Size(26, 26);
            this.btnTaskStartedStop.TabIndex = 6;
            this.btnTaskStartedStop.UseVisualStyleBackColor = true;
            this.btnTaskStartedStop.Click += new System.EventHandler(this.btnTaskStartedStop_Click);
            // 
            // btnTaskStartedPlay
            // 
            this.btnTaskStartedPlay.ImageIndex = 0;
            this.btnTaskStartedPlay.ImageList = this.imgList;
            this.btnTaskStartedPlay.Location = new System.Drawing.Point(388, 62);
            this.btnTaskStartedPlay.Name = "btnTaskStartedPlay";
            this.btnTaskStartedPlay.Size = new System.Drawing.Size(26, 26);
            this.btnTaskStartedPlay.TabIndex = 5;
            this.btnTaskStartedPlay.UseVisualStyleBackColor = true;
            this.btnTaskStartedPlay.Click += new System.EventHandler(this.btnTaskStartedPlay_Click);
            // 
            // btnTaskStartedFile
            // 
            this.btnTaskStartedFile.ImageIndex = 2;
            this.btnTaskStartedFile.ImageList = this.imgList;
            this.btnTaskStartedFile.Location = new System.Drawing.Point(356, 62);
            this.btnTaskStartedFile.Name = "btnTaskStartedFile";
            this.btnTaskStartedFile.Size = new System.Drawing.Size(26, 26);
            this.btnTaskStartedFile.TabIndex = 4;
            this.btnTaskStartedFile.Text = "...";
            this.btnTaskStartedFile.UseVisualStyleBackColor = true;
            this.btnTaskStartedFile.Click += new System.EventHandler(this.btnTaskStartedFile_Click);
            // 
            // txtTaskStarted
            // 
            this.txtTaskStarted.Location = new System.Drawing.Point(88, 67);
            this.txtTaskStarted.Name = "txtTaskStarted";
            this.txtTaskStarted.Size = new System.Drawing.Size(264, 20);
            this.txtTaskStarted.TabIndex = 3;
            // 
            // cbTaskStartedPlay
            // 
            this.cbTaskStartedPlay.AutoSize = true;
            this.cbTaskStartedPlay.Location = new System.Drawing.Point(12, 69);
            this.cbTaskStartedPlay.Name = "cbTaskStartedPlay";
            this.cbTaskStartedPlay.Size = new System.Drawing.Size(78, 17);
            this.cbTaskStartedPlay.TabIndex = 2;
            this.cbTaskStartedPlay.Text = "Play sound";
            this.cbTaskStartedPlay.UseVisualStyleBackColor = true;
            // 
            // cbTaskStartedBalloon
            // 
            this.cbTaskStartedBalloon.AutoSize = true;
            this.cbTaskStartedBalloon.Location = new System.Drawing.Point(12, 29);
            this.cbTaskStartedBalloon.Name = "cbTaskStartedBalloon";
            this.cbTaskStartedBalloon.Size = new System.Drawing.Size(201, 17);
            this.cbTaskStartedBalloon.TabIndex = 1;
            this.cbTaskStartedBalloon.Text = "Show balloon message in system tray";
            this.cbTaskStartedBalloon.UseVisualStyleBackColor = true;
            // 
            // lblTaskStarted
            // 
            this.lblTaskStarted.AutoSize = true;
            this.lblTaskStarted.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblTaskStarted.Location = new System.Drawing.Point(3, 9);
            this.lblTaskStarted.Name = "lblTaskStarted";
            this.lblTaskStarted.Size = new System.Drawing.Size(89, 17);
            this.lblTaskStarted.TabIndex = 0;
            this.lblTaskStarted.Text = "Task Started";
            // 
            // ucAlerts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblAlertHeader);
            this.Controls.Add(this.picAlert);
            this.Name = "ucAlerts";
            this.Size = new System.Drawing.Size(476, 276);
            this.Load += new System.EventHandler(this.ucAlerts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picAlert)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picAlert;
        private System.Windows.Forms.Label lblAlertHeader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnTaskStartedStop;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnTaskStartedPlay;
        private System.Windows.Forms.Button btnTaskStartedFile;
        private System.Windows.Forms.TextBox txtTaskStarted;
        private System.Windows.Forms.CheckBox cbTaskStartedPlay;
        private System.Windows.Forms.CheckBox cbTaskStartedBalloon;
        private System.Windows.Forms.Label lblTaskStarted;
        private System.Windows.Forms.Button bntTaskCompletedStop;
        private System.Windows.Forms.Button bntTaskCompletedPlay;
        private System.Windows.Forms.Button btnTaskCompletedFile;
        private System.Windows.Forms.TextBox txtTaskCompleted;
        private System.Windows.Forms.CheckBox cbTaskCompletedPlay;
        private System.Windows.Forms.CheckBox cbTaskCompletedShowBalloon;
        private System.Windows.Forms.Label lblTaskCompleted;
        private System.Windows.Forms.Button btnErrorStop;
        private System.Windows.Forms.Button btnErrorPlay;
        private System.Windows.Forms.Button btnErrorFile;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.CheckBox cbErrorPlay;
        private System.Windows.Forms.CheckBox cbErrorShow;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnWarningStop;
        private System.Windows.Forms.Button btnWarningPlay;
        private System.Windows.Forms.Button btnWarningFile;
        private System.Windows.Forms.TextBox txtWarning;
        private System.Windows.Forms.CheckBox cbWarningPlay;
        private System.Windows.Forms.CheckBox cbWarningShow;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Button btnAbortedStop;
        private System.Windows.Forms.Button btnAbortedPlay;
        private System.Windows.Forms.Button btnAbortedFile;
        private System.Windows.Forms.TextBox txtAborted;
        private System.Windows.Forms.CheckBox cbAbortedPlay;
        private System.Windows.Forms.CheckBox cbAbortedShow;
        private System.Windows.Forms.Label lblAborted;
        private System.Windows.Forms.CheckBox cbAbortedSendEmail;
        private System.Windows.Forms.CheckBox cbCompletedSendEmail;
        private System.Windows.Forms.CheckBox cbStartedSendEmail;
    }
}
