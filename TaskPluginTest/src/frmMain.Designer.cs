namespace TaskPluginTest
{
   partial class frmMain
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.txtFolder = new System.Windows.Forms.TextBox();
         this.btnBrowseFolder = new System.Windows.Forms.Button();
         this.btnLoadPlugins = new System.Windows.Forms.Button();
         this.cboPluginFiles = new System.Windows.Forms.ComboBox();
         this.lbllblPluginFiles = new System.Windows.Forms.Label();
         this.lbllblVersion = new System.Windows.Forms.Label();
         this.lbllblName = new System.Windows.Forms.Label();
         this.lblName = new System.Windows.Forms.Label();
         this.lbllblDescription = new System.Windows.Forms.Label();
         this.lblExtension = new System.Windows.Forms.Label();
         this.lbllblExtension = new System.Windows.Forms.Label();
         this.lblDescription = new System.Windows.Forms.Label();
         this.lbllblAuthor = new System.Windows.Forms.Label();
         this.lblVersion = new System.Windows.Forms.Label();
         this.lblFolder = new System.Windows.Forms.Label();
         this.lblAuthor = new System.Windows.Forms.Label();
         this.btnExecute = new System.Windows.Forms.Button();
         this.fldBrowser = new System.Windows.Forms.FolderBrowserDialog();
         this.ofd = new System.Windows.Forms.OpenFileDialog();
         this.lbllblExtensionDescription = new System.Windows.Forms.Label();
         this.lblExtensionDescription = new System.Windows.Forms.Label();
         this.grdSchedule = new System.Windows.Forms.DataGridView();
         this.lbllblSchedule = new System.Windows.Forms.Label();
         this.lbllblMessage = new System.Windows.Forms.Label();
         this.lbllblProgress = new System.Windows.Forms.Label();
         this.taskProgress = new System.Windows.Forms.ProgressBar();
         this.lblMessage = new System.Windows.Forms.Label();
         this.itemProgress = new System.Windows.Forms.ProgressBar();
         this.label1 = new System.Windows.Forms.Label();
         this.lbllblPlugin = new System.Windows.Forms.Label();
         this.cboPlugin = new System.Windows.Forms.ComboBox();
         this.tt = new System.Windows.Forms.ToolTip(this.components);
         this.btnCancel = new System.Windows.Forms.Button();
         this.lbllblPluginTypes = new System.Windows.Forms.Label();
         this.cboPluginTypes = new System.Windows.Forms.ComboBox();
         ((System.ComponentModel.ISupportInitialize)(this.grdSchedule)).BeginInit();
         this.SuspendLayout();
         // 
         // txtFolder
         // 
         this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.txtFolder.Location = new System.Drawing.Point(100, 15);
         this.txtFolder.Name = "txtFolder";
         this.txtFolder.Size = new System.Drawing.Size(208, 20);
         this.txtFolder.TabIndex = 1;
         this.tt.SetToolTip(this.txtFolder, "The file with the plugins");
         // 
         // btnBrowseFolder
         // 
         this.btnBrowseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnBrowseFolder.Location = new System.Drawing.Point(314, 13);
         this.btnBrowseFolder.Name = "btnBrowseFolder";
         this.btnBrowseFolder.Size = new System.Drawing.Size(27, 23);
         this.btnBrowseFolder.TabIndex = 2;
         this.btnBrowseFolder.Text = "..";
         this.tt.SetToolTip(this.btnBrowseFolder, "Click here to browse for a new plug-in folder.");
         this.btnBrowseFolder.UseVisualStyleBackColor = true;
         this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
         // 
         // btnLoadPlugins
         // 
         this.btnLoadPlugins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnLoadPlugins.Location = new System.Drawing.Point(347, 12);
         this.btnLoadPlugins.Name = "btnLoadPlugins";
         this.btnLoadPlugins.Size = new System.Drawing.Size(75, 23);
         this.btnLoadPlugins.TabIndex = 3;
         this.btnLoadPlugins.Text = "&Load Plugins";
         this.tt.SetToolTip(this.btnLoadPlugins, "Click here to reload the plug-in list.");
         this.btnLoadPlugins.UseVisualStyleBackColor = true;
         this.btnLoadPlugins.Click += new System.EventHandler(this.btnLoadPlugins_Click);
         // 
         // cboPluginFiles
         // 
         this.cboPluginFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.cboPluginFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboPluginFiles.FormattingEnabled = true;
         this.cboPluginFiles.Location = new System.Drawing.Point(100, 68);
         this.cboPluginFiles.Name = "cboPluginFiles";
         this.cboPluginFiles.Size = new System.Drawing.Size(322, 21);
         this.cboPluginFiles.TabIndex = 7;
         this.tt.SetToolTip(this.cboPluginFiles, "Select a file that contains plugins.");
         this.cboPluginFiles.SelectedIndexChanged += new System.EventHandler(this.cboPluginFiles_SelectedIndexChanged);
         // 
         // lbllblPluginFiles
         // 
         this.lbllblPluginFiles.AutoSize = true;
         this.lbllblPluginFiles.Location = new System.Drawing.Point(6, 76);
         this.lbllblPluginFiles.Name = "lbllblPluginFiles";
         this.lbllblPluginFiles.Size = new System.Drawing.Size(60, 13);
         this.lbllblPluginFiles.TabIndex = 6;
         this.lbllblPluginFiles.Text = "Plugin &Files";
         // 
         // lbllblVersion
         // 
         this.lbllblVersion.AutoSize = true;
         this.lbllblVersion.Location = new System.Drawing.Point(6, 235);
         this.lbllblVersion.Name = "lbllblVersion";
         this.lbllblVersion.Size = new System.Drawing.Size(42, 13);
         this.lbllblVersion.TabIndex = 18;
         this.lbllblVersion.Text = "Version";
         // 
         // lbllblName
         // 
         this.lbllblName.AutoSize = true;
         this.lbllblName.Location = new System.Drawing.Point(6, 129);
         this.lbllblName.Name = "lbllblName";
         this.lbllblName.Size = new System.Drawing.Size(35, 13);
         this.lbllblName.TabIndex = 10;
         this.lbllblName.Text = "&Name";
         // 
         // lblName
         // 
         this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblName.Location = new System.Drawing.Point(100, 123);
         this.lblName.Name = "lblName";
         this.lblName.Size = new System.Drawing.Size(322, 19);
         this.lblName.TabIndex = 11;
         // 
         // lbllblDescription
         // 
         this.lbllblDescription.AutoSize = true;
         this.lbllblDescription.Location = new System.Drawing.Point(6, 154);
         this.lbllblDescription.Name = "lbllblDescription";
         this.lbllblDescription.Size = new System.Drawing.Size(60, 13);
         this.lbllblDescription.TabIndex = 12;
         this.lbllblDescription.Text = "&Description";
         // 
         // lblExtension
         // 
         this.lblExtension.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblExtension.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblExtension.Location = new System.Drawing.Point(100, 175);
         this.lblExtension.Name = "lblExtension";
         this.lblExtension.Size = new System.Drawing.Size(322, 19);
         this.lblExtension.TabIndex = 15;
         // 
         // lbllblExtension
         // 
         this.lbllblExtension.AutoSize = true;
         this.lbllblExtension.Location = new System.Drawing.Point(5, 181);
         this.lbllblExtension.Name = "lbllblExtension";
         this.lbllblExtension.Size = new System.Drawing.Size(53, 13);
         this.lbllblExtension.TabIndex = 14;
         this.lbllblExtension.Text = "E&xtension";
         // 
         // lblDescription
         // 
         this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblDescription.Location = new System.Drawing.Point(100, 148);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(322, 19);
         this.lblDescription.TabIndex = 13;
         // 
         // lbllblAuthor
         // 
         this.lbllblAuthor.AutoSize = true;
         this.lbllblAuthor.Location = new System.Drawing.Point(6, 262);
         this.lbllblAuthor.Name = "lbllblAuthor";
         this.lbllblAuthor.Size = new System.Drawing.Size(38, 13);
         this.lbllblAuthor.TabIndex = 20;
         this.lbllblAuthor.Text = "&Author";
         // 
         // lblVersion
         // 
         this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblVersion.Location = new System.Drawing.Point(100, 229);
         this.lblVersion.Name = "lblVersion";
         this.lblVersion.Size = new System.Drawing.Size(322, 19);
         this.lblVersion.TabIndex = 19;
         // 
         // lblFolder
         // 
         this.lblFolder.AutoSize = true;
         this.lblFolder.Location = new System.Drawing.Point(5, 22);
         this.lblFolder.Name = "lblFolder";
         this.lblFolder.Size = new System.Drawing.Size(36, 13);
         this.lblFolder.TabIndex = 0;
         this.lblFolder.Text = "Fo&lder";
         // 
         // lblAuthor
         // 
         this.lblAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblAuthor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblAuthor.Location = new System.Drawing.Point(100, 256);
         this.lblAuthor.Name = "lblAuthor";
         this.lblAuthor.Size = new System.Drawing.Size(322, 19);
         this.lblAuthor.TabIndex = 21;
         // 
         // btnExecute
         // 
         this.btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnExecute.Location = new System.Drawing.Point(347, 464);
         this.btnExecute.Name = "btnExecute";
         this.btnExecute.Size = new System.Drawing.Size(75, 23);
         this.btnExecute.TabIndex = 31;
         this.btnExecute.Text = "Execute";
         this.tt.SetToolTip(this.btnExecute, "Click here to execute the plugin.");
         this.btnExecute.UseVisualStyleBackColor = true;
         this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
         // 
         // ofd
         // 
         this.ofd.RestoreDirectory = true;
         this.ofd.Title = "Select the title to load or process";
         // 
         // lbllblExtensionDescription
         // 
         this.lbllblExtensionDescription.AutoSize = true;
         this.lbllblExtensionDescription.Location = new System.Drawing.Point(6, 208);
         this.lbllblExtensionDescription.Name = "lbllblExtensionDescription";
         this.lbllblExtensionDescription.Size = new System.Drawing.Size(81, 13);
         this.lbllblExtensionDescription.TabIndex = 16;
         this.lbllblExtensionDescription.Text = "Extension Desc";
         // 
         // lblExtensionDescription
         // 
         this.lblExtensionDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblExtensionDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblExtensionDescription.Location = new System.Drawing.Point(100, 202);
         this.lblExtensionDescription.Name = "lblExtensionDescription";
         this.lblExtensionDescription.Size = new System.Drawing.Size(322, 19);
         this.lblExtensionDescription.TabIndex = 17;
         // 
         // grdSchedule
         // 
         this.grdSchedule.AllowUserToAddRows = false;
         this.grdSchedule.AllowUserToDeleteRows = false;
         this.grdSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.grdSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.grdSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.grdSchedule.Location = new System.Drawing.Point(100, 364);
         this.grdSchedule.Name = "grdSchedule";
         this.grdSchedule.ReadOnly = true;
         this.grdSchedule.ShowEditingIcon = false;
         this.grdSchedule.Size = new System.Drawing.Size(322, 94);
         this.grdSchedule.TabIndex = 29;
         this.tt.SetToolTip(this.grdSchedule, "The schedule for the plugin.");
         // 
         // lbllblSchedule
         // 
         this.lbllblSchedule.AutoSize = true;
         this.lbllblSchedule.Location = new System.Drawing.Point(6, 364);
         this.lbllblSchedule.Name = "lbllblSchedule";
         this.lbllblSchedule.Size = new System.Drawing.Size(52, 13);
         this.lbllblSchedule.TabIndex = 28;
         this.lbllblSchedule.Text = "&Schedule";
         // 
         // lbllblMessage
         // 
         this.lbllblMessage.AutoSize = true;
         this.lbllblMessage.Location = new System.Drawing.Point(6, 290);
         this.lbllblMessage.Name = "lbllblMessage";
         this.lbllblMessage.Size = new System.Drawing.Size(50, 13);
         this.lbllblMessage.TabIndex = 22;
         this.lbllblMessage.Text = "Message";
         // 
         // lbllblProgress
         // 
         this.lbllblProgress.AutoSize = true;
         this.lbllblProgress.Location = new System.Drawing.Point(6, 316);
         this.lbllblProgress.Name = "lbllblProgress";
         this.lbllblProgress.Size = new System.Drawing.Size(75, 13);
         this.lbllblProgress.TabIndex = 24;
         this.lbllblProgress.Text = "Task Progress";
         // 
         // taskProgress
         // 
         this.taskProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.taskProgress.Location = new System.Drawing.Point(100, 306);
         this.taskProgress.Name = "taskProgress";
         this.taskProgress.Size = new System.Drawing.Size(322, 23);
         this.taskProgress.TabIndex = 25;
         // 
         // lblMessage
         // 
         this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblMessage.Location = new System.Drawing.Point(100, 284);
         this.lblMessage.Name = "lblMessage";
         this.lblMessage.Size = new System.Drawing.Size(322, 19);
         this.lblMessage.TabIndex = 23;
         // 
         // itemProgress
         // 
         this.itemProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.itemProgress.Location = new System.Drawing.Point(100, 335);
         this.itemProgress.Name = "itemProgress";
         this.itemProgress.Size = new System.Drawing.Size(322, 23);
         this.itemProgress.TabIndex = 27;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(5, 345);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(71, 13);
         this.label1.TabIndex = 26;
         this.label1.Text = "Item Progress";
         // 
         // lbllblPlugin
         // 
         this.lbllblPlugin.AutoSize = true;
         this.lbllblPlugin.Location = new System.Drawing.Point(6, 103);
         this.lbllblPlugin.Name = "lbllblPlugin";
         this.lbllblPlugin.Size = new System.Drawing.Size(36, 13);
         this.lbllblPlugin.TabIndex = 8;
         this.lbllblPlugin.Text = "&Plugin";
         // 
         // cboPlugin
         // 
         this.cboPlugin.FormattingEnabled = true;
         this.cboPlugin.Location = new System.Drawing.Point(100, 95);
         this.cboPlugin.Name = "cboPlugin";
         this.cboPlugin.Size = new System.Drawing.Size(322, 21);
         this.cboPlugin.TabIndex = 9;
         this.tt.SetToolTip(this.cboPlugin, "Select the plugins to load.");
         this.cboPlugin.SelectedIndexChanged += new System.EventHandler(this.cboPlugin_SelectedIndexChanged);
         // 
         // tt
         // 
         this.tt.IsBalloon = true;
         // 
         // btnCancel
         // 
         this.btnCancel.Enabled = false;
         this.btnCancel.Location = new System.Drawing.Point(266, 464);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 30;
         this.btnCancel.Text = "&Cancel";
         this.tt.SetToolTip(this.btnCancel, "Cancels the current operation.");
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // 
         // lbllblPluginTypes
         // 
         this.lbllblPluginTypes.AutoSize = true;
         this.lbllblPluginTypes.Location = new System.Drawing.Point(5, 49);
         this.lbllblPluginTypes.Name = "lbllblPluginTypes";
         this.lbllblPluginTypes.Size = new System.Drawing.Size(68, 13);
         this.lbllblPluginTypes.TabIndex = 4;
         this.lbllblPluginTypes.Text = "Plugin &Types";
         // 
         // cboPluginTypes
         // 
         this.cboPluginTypes.FormattingEnabled = true;
         this.cboPluginTypes.Location = new System.Drawing.Point(100, 41);
         this.cboPluginTypes.Name = "cboPluginTypes";
         this.cboPluginTypes.Size = new System.Drawing.Size(322, 21);
         this.cboPluginTypes.TabIndex = 5;
         this.tt.SetToolTip(this.cboPluginTypes, "Select the types of plugins to load.");
         this.cboPluginTypes.SelectedIndexChanged += new System.EventHandler(this.cboPluginTypes_SelectedIndexChanged);
         // 
         // frmMain
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(430, 499);
         this.Controls.Add(this.cboPluginTypes);
         this.Controls.Add(this.lbllblPluginTypes);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.cboPlugin);
         this.Controls.Add(this.lbllblPlugin);
         this.Controls.Add(this.itemProgress);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.lblMessage);
         this.Controls.Add(this.taskProgress);
         this.Controls.Add(this.lbllblProgress);
         this.Controls.Add(this.lbllblMessage);
         this.Controls.Add(this.lbllblSchedule);
         this.Controls.Add(this.grdSchedule);
         this.Controls.Add(this.lblExtensionDescription);
         this.Controls.Add(this.lbllblExtensionDescription);
         this.Controls.Add(this.btnExecute);
         this.Controls.Add(this.lblAuthor);
         this.Controls.Add(this.lblFolder);
         this.Controls.Add(this.lblVersion);
         this.Controls.Add(this.lbllblAuthor);
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.lbllblExtension);
         this.Controls.Add(this.lblExtension);
         this.Controls.Add(this.lbllblDescription);
         this.Controls.Add(this.lblName);
         this.Controls.Add(this.lbllblName);
         this.Controls.Add(this.lbllblVersion);
         this.Controls.Add(this.lbllblPluginFiles);
         this.Controls.Add(this.cboPluginFiles);
         this.Controls.Add(this.btnLoadPlugins);
         this.Controls.Add(this.btnBrowseFolder);
         this.Controls.Add(this.txtFolder);
         this.MinimumSize = new System.Drawing.Size(438, 321);
         this.Name = "frmMain";
         this.Text = "Plugin Test";
         this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
         this.Load += new System.EventHandler(this.frmMain_Load);
         ((System.ComponentModel.ISupportInitialize)(this.grdSchedule)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.TextBox txtFolder;
      private System.Windows.Forms.Button btnBrowseFolder;
      private System.Windows.Forms.Button btnLoadPlugins;
      private System.Windows.Forms.ComboBox cboPluginFiles;
      private System.Windows.Forms.Label lbllblPluginFiles;
      private System.Windows.Forms.Label lbllblVersion;
      private System.Windows.Forms.Label lbllblName;
      private System.Windows.Forms.Label lblName;
      private System.Windows.Forms.Label lbllblDescription;
      private System.Windows.Forms.Label lblExtension;
      private System.Windows.Forms.Label lbllblExtension;
      private System.Windows.Forms.Label lblDescription;
      private System.Windows.Forms.Label lbllblAuthor;
      private System.Windows.Forms.Label lblVersion;
      private System.Windows.Forms.Label lblFolder;
      private System.Windows.Forms.Label lblAuthor;
      private System.Windows.Forms.Button btnExecute;
      private System.Windows.Forms.FolderBrowserDialog fldBrowser;
      private System.Windows.Forms.OpenFileDialog ofd;
      private System.Windows.Forms.Label lbllblExtensionDescription;
      private System.Windows.Forms.Label lblExtensionDescription;
      private System.Windows.Forms.DataGridView grdSchedule;
      private System.Windows.Forms.Label lbllblSchedule;
      private System.Windows.Forms.Label lbllblMessage;
      private System.Windows.Forms.Label lbllblProgress;
      private System.Windows.Forms.ProgressBar taskProgress;
      private System.Windows.Forms.Label lblMessage;
      private System.Windows.Forms.ProgressBar itemProgress;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label lbllblPlugin;
      private System.Windows.Forms.ComboBox cboPlugin;
      private System.Windows.Forms.ToolTip tt;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.Label lbllblPluginTypes;
      private System.Windows.Forms.ComboBox cboPluginTypes;
   }
}
