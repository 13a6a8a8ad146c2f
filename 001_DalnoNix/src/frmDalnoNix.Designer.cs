namespace DalnoNix
{
	partial class frmDalnoNix
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.BgWorker = new System.ComponentModel.BackgroundWorker();
			this.lblSkizeWarten = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(806, 497);
			this.webBrowser.TabIndex = 1;
			// 
			// BgWorker
			// 
			this.BgWorker.WorkerReportsProgress = true;
			this.BgWorker.WorkerSupportsCancellation = true;
			this.BgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorker_DoWork);
			this.BgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BgWorker_ProgressChanged);
			this.BgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorker_RunWorkerCompleted);
			// 
			// lblSkizeWarten
			// 
			this.lblSkizeWarten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSkizeWarten.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSkizeWarten.Location = new System.Drawing.Point(0, 0);
			this.lblSkizeWarten.Name = "lblSkizeWarten";
			this.lblSkizeWarten.Size = new System.Drawing.Size(806, 497);
			this.lblSkizeWarten.TabIndex = 3;
			this.lblSkizeWarten.Text = "Modellskizzengenerierung von Torvavik läuft noch. Bitte warten ...";
			this.lblSkizeWarten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSkizeWarten.Visible = false;
			// 
			// frmDalnoNix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(806, 497);
			this.Controls.Add(this.lblSkizeWarten);
			this.Controls.Add(this.webBrowser);
			this.Name = "frmDalnoNix";
			this.Text = "Quavitec Torvavik Konfigurator";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDalnoNix_FormClosing);
			this.Load += new System.EventHandler(this.frmDalnoNix_Load);
			this.Shown += new System.EventHandler(this.frmDalnoNix_Shown);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.WebBrowser webBrowser;
		private System.ComponentModel.BackgroundWorker BgWorker;
		private System.Windows.Forms.Label lblSkizeWarten;
	}
}
