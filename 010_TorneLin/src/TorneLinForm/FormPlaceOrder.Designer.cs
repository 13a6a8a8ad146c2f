namespace TorneLinForm
{
    partial class FormPlaceOrder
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

        private void InitializeComponent()
        {
            this.labelShippingAddressID = new System.Windows.Forms.Label();
            this.textBoxShippingAddressID = new System.Windows.Forms.TextBox();
            this.labelContact = new System.Windows.Forms.Label();
            this.textBoxContact = new System.Windows.Forms.TextBox();
            this.labelContactMail = new System.Windows.Forms.Label();
            this.textBoxContactMail = new System.Windows.Forms.TextBox();
            this.labelPaymentMethodId = new System.Windows.Forms.Label();
            this.textBoxPaymentMethodId = new System.Windows.Forms.TextBox();
            this.labelFreightTermId = new System.Windows.Forms.Label();
            this.textBoxFreightTermId = new System.Windows.Forms.TextBox();
            this.labelFreightCarrierId = new System.Windows.Forms.Label();
            this.textBoxFreightCarrierId = new System.Windows.Forms.TextBox();
            this.dataGridViewSalesOrderLines = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSalesOrderLines)).BeginInit();
            this.SuspendLayout();
            // 
            // labelShippingAddressID
            // 
            this.labelShippingAddressID.Location = new System.Drawing.Point(12, 15);
            this.labelShippingAddressID.Name = "labelShippingAddressID";
            this.labelShippingAddressID.Size = new System.Drawing.Size(120, 13);
            this.labelShippingAddressID.Text = "Shipping address";
            // 
            // textBoxShippingAddressID
            // 
            this.textBoxShippingAddressID.Location = new System.Drawing.Point(138, 12);
            this.textBoxShippingAddressID.Name = "textBoxShippingAddressID";
            this.textBoxShippingAddressID.Size = new System.Drawing.Size(300, 20);
            this.textBoxShippingAddressID.TabIndex = 0;
            // 
            // labelContact
            // 
            this.labelContact.Location = new System.Drawing.Point(12, 41);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(120, 13);
            this.labelContact.Text = "Contact";
            // 
            // textBoxContact
            // 
            this.textBoxContact.Location = new System.Drawing.Point(138, 38);
            this.textBoxContact.Name = "textBoxContact";
            this.textBoxContact.Size = new System.Drawing.Size(300, 20);
            this.textBoxContact.TabIndex = 1;
            // 
            // labelContactMail
            // 
            this.labelContactMail.Location = new System.Drawing.Point(12, 67);
            this.labelContactMail.Name = "labelContactMail";
            this.labelContactMail.Size = new System.Drawing.Size(120, 13);
            this.labelContactMail.Text = "Contact mail";
            // 
            // textBoxContactMail
            // 
            this.textBoxContactMail.Location = new System.Drawing.Point(138, 64);
            this.textBoxContactMail.Name = "textBoxContactMail";
            this.textBoxContactMail.Size = new System.Drawing.Size(300, 20);
            this.textBoxContactMail.TabIndex = 2;
            // 
            // labelPaymentMethodId
            // 
            this.labelPaymentMethodId.Location = new System.Drawing.Point(12, 93);
            this.labelPaymentMethodId.Name = "labelPaymentMethodId";
            this.labelPaymentMethodId.Size = new System.Drawing.Size(120, 13);
            this.labelPaymentMethodId.Text = "Payment method";
            // 
            // textBoxPaymentMethodId
            // 
            this.textBoxPaymentMethodId.Location = new System.Drawing.Point(138, 90);
            this.textBoxPaymentMethodId.Name = "textBoxPaymentMethodId";
            this.textBoxPaymentMethodId.Size = new System.Drawing.Size(300, 20);
            this.textBoxPaymentMethodId.TabIndex = 3;
            // 
            // labelFreightTermId
            // 
            this.labelFreightTermId.Location = new System.Drawing.Point(12, 119);
            this.labelFreightTermId.Name = "labelFreightTermId";
            this.labelFreightTermId.Size = new System.Drawing.Size(120, 13);
            this.labelFreightTermId.Text = "Freight term";
            // 
            // textBoxFreightTermId
            // 
            this.textBoxFreightTermId.Location = new System.Drawing.Point(138, 116);
            this.textBoxFreightTermId.Name = "textBoxFreightTermId";
            this.textBoxFreightTermId.Size = new System.Drawing.Size(300, 20);
            this.textBoxFreightTermId.TabIndex = 4;
            // 
            // labelFreightCarrierId
            // 
            this.labelFreightCarrierId.Location = new System.Drawing.Point(12, 145);
            this.labelFreightCarrierId.Name = "labelFreightCarrierId";
            this.labelFreightCarrierId.Size = new System.Drawing.Size(120, 13);
            this.labelFreightCarrierId.Text = "Freight carrier";
            // 
            // textBoxFreightCarrierId
            // 
            this.textBoxFreightCarrierId.Location = new System.Drawing.Point(138, 142);
            this.textBoxFreightCarrierId.Name = "textBoxFreightCarrierId";
            this.textBoxFreightCarrierId.Size = new System.Drawing.Size(300, 20);
            this.textBoxFreightCarrierId.TabIndex = 5;
            // 
            // dataGridViewSalesOrderLines
            // 
            this.dataGridViewSalesOrderLines.AllowUserToAddRows = false;
            this.dataGridViewSalesOrderLines.AllowUserToDeleteRows = false;
            this.dataGridViewSalesOrderLines.Location = new System.Drawing.Point(12, 170);
            this.dataGridViewSalesOrderLines.Name = "dataGridViewSalesOrderLines";
            this.dataGridViewSalesOrderLines.ReadOnly = true;
            this.dataGridViewSalesOrderLines.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewSalesOrderLines.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(456, 380);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(537, 380);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormPlaceOrder
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 415);
            this.Controls.Add(this.labelShippingAddressID);
            this.Controls.Add(this.textBoxShippingAddressID);
            this.Controls.Add(this.labelContact);
            this.Controls.Add(this.textBoxContact);
            this.Controls.Add(this.labelContactMail);
            this.Controls.Add(this.textBoxContactMail);
            this.Controls.Add(this.labelPaymentMethodId);
            this.Controls.Add(this.textBoxPaymentMethodId);
            this.Controls.Add(this.labelFreightTermId);
            this.Controls.Add(this.textBoxFreightTermId);
            this.Controls.Add(this.labelFreightCarrierId);
            this.Controls.Add(this.textBoxFreightCarrierId);
            this.Controls.Add(this.dataGridViewSalesOrderLines);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormPlaceOrder";
            this.Text = "Alnotro Place Order";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPlaceOrder_FormClosing);
            this.Load += new System.EventHandler(this.FormPlaceOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSalesOrderLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelShippingAddressID;
        private System.Windows.Forms.TextBox textBoxShippingAddressID;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.TextBox textBoxContact;
        private System.Windows.Forms.Label labelContactMail;
        private System.Windows.Forms.TextBox textBoxContactMail;
        private System.Windows.Forms.Label labelPaymentMethodId;
        private System.Windows.Forms.TextBox textBoxPaymentMethodId;
        private System.Windows.Forms.Label labelFreightTermId;
        private System.Windows.Forms.TextBox textBoxFreightTermId;
        private System.Windows.Forms.Label labelFreightCarrierId;
        private System.Windows.Forms.TextBox textBoxFreightCarrierId;
        private System.Windows.Forms.DataGridView dataGridViewSalesOrderLines;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
