/*
 * A position-size calculator window that takes balance, price, two percentage inputs and an
 * instrument, and shows a whole number of lots in a read-only field. Any change to a numeric input
 * or the instrument selection runs updateLots, which recomputes the result from the current
 * inputs. The instrument list is filled once, at construction, from the subscription's distinct
 * instruments. Closing only hides the window, so the same instance can be shown again through
 * OnVisibleChange.
 */
using System;
using System.Windows.Forms;
using renritia.Controllers;

namespace renritia.Modules.ChartModule.ViewModel.Addons
{
    public partial class frmCalculator : Form
    {
        #region Values
        private double Balance {
            get
            {
                return (double)balanceValue.Value;            
            }
        } 
        private double Price {
            get
            {
                return (double)priceValue.Value;            
            }
        }
        /// <summary>
        /// Volume and WP are entered as percentages, so dividing by 100 turns 5 into 0.05.
        /// </summary>
        private double Volume {
            get
            {
                return (double)volumeValue.Value / 100;
            }
        }
        private double WP
        {
            get
            {
                return (double)wpValue.Value / 100;
            }
        }

        /// <summary>
        /// Rounds down to whole lots, so 13.9 becomes 13.
        /// </summary>
        private double Lots
        {
            set {
                lotsValue.Value = (decimal)Math.Floor(value);            
            }
        }
        #endregion
        #region Initialization
        public frmCalculator()
        {
            InitializeComponent();
            this.init();
        }

        /// <summary>
        /// The list is filled before the selection handler is attached, so setting the first item
        /// does not trigger a recalculation.
        /// </summary>
        private void init()
        {
            //
            // Заполняем список финансовых инструментов
            //
            FillFinanceInstruments();

            //
            // Инициализируем уведомления
            //
            InitializeNotifications();
        }

        private void InitializeNotifications()
        {
            // Значения
            instrumentValue.SelectedIndexChanged +=new EventHandler(Value_ValueChanged);
        }        
        #endregion

        /// <summary>
        /// Переключение видимости
        /// </summary>
        public void OnVisibleChange()
        {
            this.Visible = !this.Visible;
        }
        private void FillFinanceInstruments()
        {
            //
            // Получаем список за всю сессию = Выбранные Финансовые инструменты
            //
            
            foreach (Components.Trade.FinanceInstrument FI in DataController.SubscriptionObject.getDistinctFI())
                instrumentValue.Items.Add(FI.ShortName);

            if (instrumentValue.Items.Count > 0)
                instrumentValue.SelectedIndex = 0;
        }
        private Components.Trade.FinanceInstrument getFinanceInstrument()
        {
            // With no instruments nothing can be selected, so SelectedItem would be null.
            if (instrumentValue.Items.Count == 0)
                return null;

            return DataController.SubscriptionObject.getFI(instrumentValue.SelectedItem.ToString());

            
        }
        private void updateLots()
        {
            try
            {
                Components.Trade.FinanceInstrument FI = getFinanceInstrument();

                // A zero input or missing instrument gives 0 and avoids dividing by zero. For
                // example, balance 10000, volume 2%, price 1.5, WP 1% and lot 1000 give 200 / 15 =
                // 13.33, which is floored to 13.
                Lots = ((Price == 0) || (Volume == 0) || (Balance == 0) || (WP == 0) || (FI == null)) ? 0 : ((Balance * Volume) / (Price * WP * FI.Lot));            
            }
            catch (Exception err)
            {
                // Errors are reported rather than rethrown, so one bad input does not break the
                // form.
                dmGlobalEventController.NotifyBugs(err);
            }
        }

        private void Value_ValueChanged(object sender, EventArgs e)
        {
            updateLots();
        }

        private void frmCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form alive so it can be shown again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
