namespace LDS3000RC {
	partial class FormFileManager {

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code wom Windows Form-Designer erstellt

		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileManager));
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelList = new System.Windows.Forms.Label();
            this.buttonSelectAll = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.buttonDeselectAll = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRight_Paint);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMiddle.Image")));
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(3, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(234, 25);
            this.labelCaption.Text = "Copy files";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelList
            // 
            this.labelList.ForeColor = System.Drawing.Color.White;
            this.labelList.Location = new System.Drawing.Point(5, 24);
            this.labelList.Name = "labelList";
            this.labelList.Size = new System.Drawing.Size(213, 20);
            this.labelList.Text = "Internal memory:";
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.buttonSelectAll.Location = new System.Drawing.Point(5, 209);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(90, 45);
            this.buttonSelectAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSelectAll.Tag = "";
            this.buttonSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSelectAll_MouseDown);
            this.buttonSelectAll.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSelectAll_Paint);
            this.buttonSelectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSelectAll_MouseUp);
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.CheckBoxes = true;
            this.listView1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(5, 47);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(231, 156);
            this.listView1.TabIndex = 17;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // buttonDeselectAll
            // 
            this.buttonDeselectAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonDeselectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.buttonDeselectAll.Location = new System.Drawing.Point(146, 209);
            this.buttonDeselectAll.Name = "buttonDeselectAll";
            this.buttonDeselectAll.Size = new System.Drawing.Size(90, 45);
            this.buttonDeselectAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonDeselectAll.Tag = "";
            this.buttonDeselectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonAction_MouseDown);
            this.buttonDeselectAll.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonAction_Paint);
            this.buttonDeselectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonAction_MouseUp);
            // 
            // FormFileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.buttonDeselectAll);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.labelList);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxMiddle);
            this.Controls.Add(this.pictureBoxLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormFileManager";
            this.Text = "FormFileManager";
            this.Closed += new System.EventHandler(this.FormFileManager_Closed);
            this.Load += new System.EventHandler(this.FormFileManager_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormFileManager_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormFileManager_KeyUp);
            this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBoxRight;
		private System.Windows.Forms.PictureBox pictureBoxMiddle;
		private System.Windows.Forms.PictureBox pictureBoxLeft;
		private System.Windows.Forms.Label labelCaption;
		private System.Windows.Forms.Label labelList;
		private System.Windows.Forms.PictureBox buttonSelectAll;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.PictureBox buttonDeselectAll;
	}
}
