using System;
using System.Windows.Forms;

using renritia.Components;
using renritia.Controllers;
using renritia.Modules.StoreModule.Controllers;

namespace renritia.Modules.StoreModule.ViewModel.Checkout.Tabs
{
    /// <summary>
    /// A currency's checkout page: the payment systems (PaymentController names) that take that
    /// currency. Choosing one opens the purchase form for the selected order.
    /// </summary>
    public class CheckoutTab : UserControl
    {
        #region Variables
        private readonly Currency mCurrency;
        #endregion

        #region Controls
        private ListBox PaymentSystemList;
        private Button btnSelect;
        #endregion

        #region Constructors
        protected CheckoutTab(Currency inCurrency, params string[] inPaymentSystems)
        {
            mCurrency = inCurrency;
            InitializeComponent();

            foreach (string l_Name in inPaymentSystems)
                if (PaymentController.getPaymentMethod(l_Name) != null)
                    PaymentSystemList.Items.Add(l_Name);
        }
        #endregion

        #region Event Handlers
        private void OnSelect()
        {
            if (PaymentSystemList.SelectedItem != null)
                ViewController.OpenPurchase(PaymentSystemList.SelectedItem.ToString(), mCurrency);
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            PaymentSystemList = new ListBox();
            PaymentSystemList.Name = "PaymentSystemList";
            PaymentSystemList.Dock = DockStyle.Fill;
            PaymentSystemList.IntegralHeight = false;
            PaymentSystemList.DoubleClick += delegate { OnSelect(); };

            btnSelect = new Button();
            btnSelect.Name = "btnSelect";
            btnSelect.Text = ViewController.GetResourceString("CheckoutTab_SelectButton");
            btnSelect.AutoSize = true;
            btnSelect.Click += delegate { OnSelect(); };

            FlowLayoutPanel l_Buttons = new FlowLayoutPanel();
            l_Buttons.Dock = DockStyle.Bottom;
            l_Buttons.AutoSize = true;
            l_Buttons.FlowDirection = FlowDirection.RightToLeft;
            l_Buttons.Controls.Add(btnSelect);

            Controls.Add(PaymentSystemList);
            Controls.Add(l_Buttons);
        }
        #endregion
    }
}
