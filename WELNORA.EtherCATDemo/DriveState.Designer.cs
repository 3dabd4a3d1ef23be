namespace WELNORA.EtherCATDemo
{
    partial class DriveState
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            IsExit = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.stateGroup1 = new WELNORA.Controls.StateGroup();
            this.SuspendLayout();
            // 
            // stateGroup1
            // 
            this.stateGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateGroup1.Location = new System.Drawing.Point(0, 0);
            this.stateGroup1.Name = "stateGroup1";
            this.stateGroup1.Size = new System.Drawing.Size(415, 60);
            this.stateGroup1.TabIndex = 10;
            // 
            // DriveState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stateGroup1);
            this.Name = "DriveState";
            this.Size = new System.Drawing.Size(415, 297);
            this.ResumeLayout(false);
        }

        private WELNORA.Controls.StateGroup stateGroup1;
    }
}
