namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    partial class IxdalinIntrusionDoorActionEditor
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
            this.tabCtrlIxdalinDoorAction = new System.Windows.Forms.TabControl();
            this.tabPageIxdalinDoor = new System.Windows.Forms.TabPage();
            this.txtBoxPoint = new System.Windows.Forms.TextBox();
            this.lbl_Point = new System.Windows.Forms.Label();
            this.cmbBoxDoors = new System.Windows.Forms.ComboBox();
            this.lbl_Door = new System.Windows.Forms.Label();
            this.cmbBoxPanels = new System.Windows.Forms.ComboBox();
            this.lbl_Panel = new System.Windows.Forms.Label();
            this.tabPageIxdalinDoorAction = new System.Windows.Forms.TabPage();
            this.cmbBoxDoorActionType = new System.Windows.Forms.ComboBox();
            this.lbl_DoorActionType = new System.Windows.Forms.Label();
            this.tabCtrlIxdalinDoorAction.SuspendLayout();
            this.tabPageIxdalinDoor.SuspendLayout();
            this.tabPageIxdalinDoorAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlIxdalinDoorAction
            // 
            this.tabCtrlIxdalinDoorAction.Controls.Add(this.tabPageIxdalinDoor);
            this.tabCtrlIxdalinDoorAction.Controls.Add(this.tabPageIxdalinDoorAction);
            this.tabCtrlIxdalinDoorAction.Location = new System.Drawing.Point(3, 3);
            this.tabCtrlIxdalinDoorAction.Name = "tabCtrlIxdalinDoorAction";
            this.tabCtrlIxdalinDoorAction.SelectedIndex = 0;
            this.tabCtrlIxdalinDoorAction.Size = new System.Drawing.Size(653, 222);
            this.tabCtrlIxdalinDoorAction.TabIndex = 0;
            // 
            // tabPageIxdalinDoor
            // 
            this.tabPageIxdalinDoor.Controls.Add(this.txtBoxPoint);
            this.tabPageIxdalinDoor.Controls.Add(this.lbl_Point);
            this.tabPageIxdalinDoor.Controls.Add(this.cmbBoxDoors);
            this.tabPageIxdalinDoor.Controls.Add(this.lbl_Door);
            this.tabPageIxdalinDoor.Controls.Add(this.cmbBoxPanels);
            this.tabPageIxdalinDoor.Controls.Add(this.lbl_Panel);
            this.tabPageIxdalinDoor.Location = new System.Drawing.Point(4, 22);
            this.tabPageIxdalinDoor.Name = "tabPageIxdalinDoor";
            this.tabPageIxdalinDoor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIxdalinDoor.Size = new System.Drawing.Size(645, 196);
            this.tabPageIxdalinDoor.TabIndex = 0;
            this.tabPageIxdalinDoor.Text = "Door";
            this.tabPageIxdalinDoor.UseVisualStyleBackColor = true;
            // 
            // txtBoxPoint
            // 
            this.txtBoxPoint.Location = new System.Drawing.Point(75, 100);
            this.txtBoxPoint.Name = "txtBoxPoint";
            this.txtBoxPoint.ReadOnly = true;
            this.txtBoxPoint.Size = new System.Drawing.Size(195, 20);
            this.txtBoxPoint.TabIndex = 5;
            this.txtBoxPoint.Visible = false;
            // 
            // lbl_Point
            // 
            this.lbl_Point.AutoSize = true;
            this.lbl_Point.Location = new System.Drawing.Point(32, 100);
            this.lbl_Point.Name = "lbl_Point";
            this.lbl_Point.Size = new System.Drawing.Size(34, 13);
            this.lbl_Point.TabIndex = 4;
            this.lbl_Point.Text = "Point:";
            this.lbl_Point.Visible = false;
            // 
            // cmbBoxDoors
            // 
            this.cmbBoxDoors.Enabled = false;
            this.cmbBoxDoors.FormattingEnabled = true;
            this.cmbBoxDoors.Location = new System.Drawing.Point(75, 64);
            this.cmbBoxDoors.Name = "cmbBoxDoors";
            this.cmbBoxDoors.Size = new System.Drawing.Size(195, 21);
            this.cmbBoxDoors.TabIndex = 3;
            this.cmbBoxDoors.SelectedIndexChanged += new System.EventHandler(this.cmbBoxDoors_SelectedIndexChanged);
            // 
            // lbl_Door
            // 
            this.lbl_Door.AutoSize = true;
            this.lbl_Door.Location = new System.Drawing.Point(34, 67);
            this.lbl_Door.Name = "lbl_Door";
            this.lbl_Door.Size = new System.Drawing.Size(33, 13);
            this.lbl_Door.TabIndex = 2;
            this.lbl_Door.Text = "Door:";
            // 
            // cmbBoxPanels
            // 
            this.cmbBoxPanels.FormattingEnabled = true;
            this.cmbBoxPanels.Location = new System.Drawing.Point(75, 28);
            this.cmbBoxPanels.Name = "cmbBoxPanels";
            this.cmbBoxPanels.Size = new System.Drawing.Size(195, 21);
            this.cmbBoxPanels.TabIndex = 1;
            this.cmbBoxPanels.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPanels_SelectedIndexChanged);
            // 
            // lbl_Panel
            // 
            this.lbl_Panel.AutoSize = true;
            this.lbl_Panel.Location = new System.Drawing.Point(32, 31);
            this.lbl_Panel.Name = "lbl_Panel";
            this.lbl_Panel.Size = new System.Drawing.Size(37, 13);
            this.lbl_Panel.TabIndex = 0;
            this.lbl_Panel.Text = "Panel:";
            // 
            // tabPageIxdalinDoorAction
            // 
            this.tabPageIxdalinDoorAction.Controls.Add(this.cmbBoxDoorActionType);
            this.tabPageIxdalinDoorAction.Controls.Add(this.lbl_DoorActionType);
            this.tabPageIxdalinDoorAction.Location = new System.Drawing.Point(4, 22);
            this.tabPageIxdalinDoorAction.Name = "tabPageIxdalinDoorAction";
            this.tabPageIxdalinDoorAction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIxdalinDoorAction.Size = new System.Drawing.Size(645, 196);
            this.tabPageIxdalinDoorAction.TabIndex = 1;
            this.tabPageIxdalinDoorAction.Text = "Action";
            this.tabPageIxdalinDoorAction.UseVisualStyleBackColor = true;
            // 
            // cmbBoxDoorActionType
            // 
            this.cmbBoxDoorActionType.AutoCompleteCustomSource.AddRange(new string[] {
            "Cycle",
            "Unlock",
            "Secure"});
            this.cmbBoxDoorActionType.FormattingEnabled = true;
            this.cmbBoxDoorActionType.Items.AddRange(new object[] {
            "Cycle",
            "Unlock",
            "Secure",
            "Terminate Unlock Mode",
            "Terminate Secure Mode"});
            this.cmbBoxDoorActionType.Location = new System.Drawing.Point(105, 29);
            this.cmbBoxDoorActionType.Name = "cmbBoxDoorActionType";
            this.cmbBoxDoorActionType.Size = new System.Drawing.Size(195, 21);
            this.cmbBoxDoorActionType.TabIndex = 1;
            this.cmbBoxDoorActionType.SelectedIndexChanged += new System.EventHandler(this.cmbBoxDoorActionType_SelectedIndexChanged);
            // 
            // lbl_DoorActionType
            // 
            this.lbl_DoorActionType.AutoSize = true;
            this.lbl_DoorActionType.Location = new System.Drawing.Point(32, 32);
            this.lbl_DoorActionType.Name = "lbl_DoorActionType";
            this.lbl_DoorActionType.Size = new System.Drawing.Size(67, 13);
            this.lbl_DoorActionType.TabIndex = 0;
            this.lbl_DoorActionType.Text = "Action Type:";
            // 
            // IxdalinIntrusionDoorActionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrlIxdalinDoorAction);
            this.Name = "IxdalinIntrusionDoorActionEditor";
            this.Size = new System.Drawing.Size(666, 237);
            this.tabCtrlIxdalinDoorAction.ResumeLayout(false);
            this.tabPageIxdalinDoor.ResumeLayout(false);
            this.tabPageIxdalinDoor.PerformLayout();
            this.tabPageIxdalinDoorAction.ResumeLayout(false);
            this.tabPageIxdalinDoorAction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrlIxdalinDoorAction;
        private System.Windows.Forms.TabPage tabPageIxdalinDoor;
        private System.Windows.Forms.TabPage tabPageIxdalinDoorAction;
        private System.Windows.Forms.Label lbl_Panel;
        private System.Windows.Forms.ComboBox cmbBoxPanels;
        private System.Windows.Forms.Label lbl_Door;
        private System.Windows.Forms.Label lbl_Point;
        private System.Windows.Forms.ComboBox cmbBoxDoors;
        private System.Windows.Forms.TextBox txtBoxPoint;
        private System.Windows.Forms.Label lbl_DoorActionType;
        private System.Windows.Forms.ComboBox cmbBoxDoorActionType;
    }
}
