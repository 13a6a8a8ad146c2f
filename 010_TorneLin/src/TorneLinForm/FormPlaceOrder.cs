using System;
using System.Windows.Forms;

namespace TorneLinForm
{
    /// <summary>
    /// Shows the order lines read-only and lets the user choose the delivery, contact and payment
    /// values before the order is sent.
    /// </summary>
    public partial class FormPlaceOrder : Form
    {
        public AlnotroPlaceOrderType AlnotroPlaceOrder { get; set; }

        public FormPlaceOrder()
        {
            InitializeComponent();
        }

        private void FormPlaceOrder_Load(object sender, EventArgs e)
        {
            textBoxShippingAddressID.Text = AlnotroPlaceOrder.ShippingAddressID;
            textBoxContact.Text = AlnotroPlaceOrder.Contact;
            textBoxContactMail.Text = AlnotroPlaceOrder.ContactMail;
            textBoxPaymentMethodId.Text = AlnotroPlaceOrder.PaymentMethodId;
            textBoxFreightTermId.Text = AlnotroPlaceOrder.FreightTermId;
            textBoxFreightCarrierId.Text = AlnotroPlaceOrder.FreightCarrierId;
            dataGridViewSalesOrderLines.DataSource = AlnotroPlaceOrder.SalesOrderLines;
        }

        /// <summary>
        /// The choices are taken over whichever button closes the dialog, so they are remembered
        /// for the next order even when this one is cancelled.
        /// </summary>
        private void FormPlaceOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            AlnotroPlaceOrder.ShippingAddressID = textBoxShippingAddressID.Text;
            AlnotroPlaceOrder.Contact = textBoxContact.Text;
            AlnotroPlaceOrder.ContactMail = textBoxContactMail.Text;
            AlnotroPlaceOrder.PaymentMethodId = textBoxPaymentMethodId.Text;
            AlnotroPlaceOrder.FreightTermId = textBoxFreightTermId.Text;
            AlnotroPlaceOrder.FreightCarrierId = textBoxFreightCarrierId.Text;
        }
    }
}
