/*
 * Shows proposal orders in a read-only grid where one row at a time can be selected, and lets the
 * user add or remove them. UpdateTable rebuilds the rows from OrderItems, putting each item's name
 * in the first cell and its localized duration in the fourth. The selection properties read those
 * two cells back to find the proposal through DataController.SubscriptionObject and recover its
 * Duration. Deleting never edits the list here: it raises mProposalOrderDeleteEvent with a copy of
 * the selected proposal, so a listener has to update OrderItems and call UpdateTable. Adding opens
 * a dialog kept by ViewController.
 */
namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Proposal
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using renritia.Components;
    using renritia.Components.Controls.Store;
    using renritia.Components.Order;
    using renritia.Controllers;
    using renritia.Modules.StoreModule.Controllers;
    using renritia.Modules.StoreModule.Model.Utilities;

    /// <summary>
    /// Pestaña de Ofertas en el Tienda.
    /// </summary>
    public class proposalStoreTab : UserControl, IStoreTabManager
    {
        /// <summary>
        /// Evento que dispara la eliminación de una oferta.
        /// </summary>
        public event mProposalOrderDeleteEventHandler mProposalOrderDeleteEvent;

        /// <summary>
        /// Lista de ofertas disponibles.
        /// </summary>
        private List<aOrderItemFactory> mOrderItems = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public proposalStoreTab()
        {
            // Inicializar componentes.
            this.InitializeComponent();

            // Rellenar campos.
            this.init();
        }

        /// <summary>
        /// Inicializa lo campos del formulario.
        /// </summary>
        private void init()
        {
            // Has to run after InitializeComponent, because that is where the table is created.
            this.proposalOrderItemTable.DefaultCellStyle.SelectionBackColor = ViewController.Theme.CheckedColor;
        }

        /// <summary>
        /// Obtiene la lista de ofertas.
        /// </summary>
        /// <returns></returns>
        public List<aOrderItemFactory> getOrderItems()
        {
            // Goes through the OrderItems getter, so callers get the tab's own list, created empty
            // if needed, and never null.
            return this.OrderItems;
        }

        /// <summary>
        /// Limpia la lista de items de orden.
        /// </summary>
        public void ClearItems()
        {
            // Each pass deletes through the same path as the Delete button, so listeners get one
            // event per offer. The loop ends once no row is selected, no listener is attached or
            // the duration is unrecognised, so it relies on listeners removing the selected row.
            while (this.SelectedProposal != null && this.mProposalOrderDeleteEvent != null && this.SelectedDuration != Duration.None)
            {
                this.OnDelete();
            }
        }

        /// <summary>
        /// Obtiene o establece la lista de ofertas.
        /// </summary>
        /// <value>
        /// The order items.
        /// </value>
        public List<aOrderItemFactory> OrderItems
        {
            get
            {
                // Created lazily, so even after the setter stores null the next read yields a new
                // empty list rather than null.
                if (this.mOrderItems == null)
                {
                    this.mOrderItems = new List<aOrderItemFactory>();
                }

                return this.mOrderItems;
            }

            set
            {
                // Null is accepted here; the getter replaces it on the next read.
                this.mOrderItems = value;
            }
        }

        /// <summary>
        /// Obtiene la oferta, seleccionado en la tabla.
        /// </summary>
        /// <value>
        /// La oferta, seleccionado en la tabla.
        /// </value>
        private proposalOrderItem SelectedProposal
        {
            get
            {
                // MultiSelect is off and rows are fully selected, so the first selected row is the
                // only one. Its first cell holds the name written by UpdateTable, which serves as
                // the lookup key. Each read performs a fresh lookup.
                if (this.proposalOrderItemTable.SelectedRows.Count > 0)
                    return DataController.SubscriptionObject.getProposal(this.proposalOrderItemTable.SelectedRows[0].Cells[0].Value.ToString());

                return null;
            }
        }

        /// <summary>
        /// Obtiene la duración en tiempo de la oferta, seleccionada en la tabla.
        /// </summary>
        /// <value>
        /// The selected duration.
        /// </value>
        private Duration SelectedDuration
        {
            get
            {
                // The fourth cell holds text from getLocalizableDuration and is mapped back to a
                // Duration here. NotifyProposalOrderDeleteEvent skips the deletion whenever this
                // yields Duration.None.
                if (this.proposalOrderItemTable.SelectedRows.Count > 0)
                    return ViewController.getDurationByLocalizableString(this.proposalOrderItemTable.SelectedRows[0].Cells[3].Value.ToString());

                return Duration.None;
            }
        }   
         
        /// <summary>
        /// Actualiza las ofertas mostradas en la tabla.
        /// </summary>
        public void UpdateTable()
        {
            try
            {
                // Clearing first makes the grid mirror OrderItems exactly, and it also drops any
                // current selection.
                this.proposalOrderItemTable.Rows.Clear();

                int row = 0;
                // The typed foreach casts each aOrderItemFactory to proposalOrderItem, so an item
                // of another type throws and ends the loop in the catch below, leaving the rows
                // added so far.
                foreach (proposalOrderItem item in this.OrderItems)
                {
                    // The rows were cleared above, so the new row's index always equals the
                    // counter row.
                    this.proposalOrderItemTable.Rows.Add();
                    this.proposalOrderItemTable.Rows[row].Cells[0].Value = item.Name;
                    this.proposalOrderItemTable.Rows[row].Cells[1].Value = item.GetDescription();
                    this.proposalOrderItemTable.Rows[row].Cells[2].Value = item.MarketType;
                    this.proposalOrderItemTable.Rows[row].Cells[3].Value = ViewController.getLocalizableDuration(item.Duration);
                    // Shows localized yes/no resource text instead of the raw boolean.
                    this.proposalOrderItemTable.Rows[row].Cells[4].Value = item.SmsInforming ? ViewController.GetResourceString("sms_PositiveText") : ViewController.GetResourceString("sms_NegativeText");
                    // The price comes from the subscription object and is rounded to two decimals,
                    // for example 12.3456 becomes "$12.35". ToString uses the current culture, so
                    // the decimal separator can differ.
                    this.proposalOrderItemTable.Rows[row].Cells[5].Value = string.Format("${0}", Math.Round(DataController.SubscriptionObject.ComputeProposal(item), 2).ToString());
                    row++;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported instead of rethrown, so the grid may be left partly filled.
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Notifica la eliminación de una oferta.
        /// </summary>
        private void NotifyProposalOrderDeleteEvent()
        {
            // With no listener attached, a delete request does nothing.
            if (this.mProposalOrderDeleteEvent != null)
            {
                // Both the proposal lookup and the duration must resolve, otherwise the request is
                // dropped silently.
                if (this.SelectedProposal == null || this.SelectedDuration == Duration.None)
                {
                    return;
                }

                mProposalOrderEventArgs arg = new mProposalOrderEventArgs();
                // The copy lets Duration be set to the row's value without changing the stored
                // proposal. The arguments then get a second copy, so the listener's object is
                // separate from this local one.
                proposalOrderItem order = this.SelectedProposal.Clone();
                order.Duration = this.SelectedDuration;

                arg.ProposalOrderItem = order.Clone();

                this.mProposalOrderDeleteEvent(this, arg);
            }
        }

        /// <summary>
        /// Ejecuta la inserción de una oferta.
        /// </summary>
        private void OnAdd()
        {
            // Blocks until the dialog closes; the table is not refreshed here.
            ViewController.ProposalOrderItemForm.ShowDialog();
        }

        /// <summary>
        /// Ejecuta la eliminación de una oferta.
        /// </summary>
        private void OnDelete()
        {
            this.NotifyProposalOrderDeleteEvent();
        }

        /// <summary>
        /// Evento que dispara el click en el botón Agregar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.OnAdd();
        }

        /// <summary>
        /// Evento que dispara el click en el botón Eliminar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.OnDelete();
        }

        /// <summary>
        /// Detecta cuando de pasa por encima de una celda de la table de ofertas.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellMouseEventArgs"/> instance containing the event data.</param>
        private void proposalOrderItemTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hover highlighting is handled by the shared helper using the current theme.
            ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, ViewController.Theme);
        }

        /// <summary>
        /// Detecta cuando deja de pasar por encima de una celda de la tabla de ofertas.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void proposalOrderItemTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Undoes the hover highlighting with the same theme.
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, ViewController.Theme);
        }

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // Runs in both cases; the base control disposes the child controls added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa los controles de la pestaña.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(proposalStoreTab));
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.proposalOrderItemTable = new DataGridView();
            this.btnDelete = new Button();
            this.btnAdd = new Button();
            this.proposalOrderItemTable_Name = new DataGridViewTextBoxColumn();
            this.proposalOrderItemTable_Description = new DataGridViewTextBoxColumn();
            this.proposalOrderItemTable_MarketType = new DataGridViewTextBoxColumn();
            this.proposalOrderItemTable_Duration = new DataGridViewTextBoxColumn();
            this.proposalOrderItemTable_SmsInforming = new DataGridViewTextBoxColumn();
            this.ProposalOrderItemTable_Price = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.proposalOrderItemTable).BeginInit();
            this.SuspendLayout();

            // label1
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";

            // proposalOrderItemTable
            this.proposalOrderItemTable.AccessibleDescription = null;
            this.proposalOrderItemTable.AccessibleName = null;
            this.proposalOrderItemTable.AllowUserToAddRows = false;
            this.proposalOrderItemTable.AllowUserToDeleteRows = false;
            this.proposalOrderItemTable.AllowUserToOrderColumns = true;
            this.proposalOrderItemTable.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.WrapMode = DataGridViewTriState.False;
            this.proposalOrderItemTable.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            resources.ApplyResources(this.proposalOrderItemTable, "proposalOrderItemTable");
            this.proposalOrderItemTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.proposalOrderItemTable.BackgroundColor = Color.White;
            this.proposalOrderItemTable.BackgroundImage = null;
            this.proposalOrderItemTable.BorderStyle = BorderStyle.Fixed3D;
            this.proposalOrderItemTable.CellBorderStyle = DataGridViewCellBorderStyle.None;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Candara", 9.75f);
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.False;
            this.proposalOrderItemTable.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.proposalOrderItemTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.proposalOrderItemTable.Columns.AddRange(new DataGridViewColumn[]
            {
                this.proposalOrderItemTable_Name,
                this.proposalOrderItemTable_Description,
                this.proposalOrderItemTable_MarketType,
                this.proposalOrderItemTable_Duration,
                this.proposalOrderItemTable_SmsInforming,
                this.ProposalOrderItemTable_Price
            });
            this.proposalOrderItemTable.Font = null;
            this.proposalOrderItemTable.MultiSelect = false;
            this.proposalOrderItemTable.Name = "proposalOrderItemTable";
            this.proposalOrderItemTable.ReadOnly = true;
            this.proposalOrderItemTable.RowHeadersVisible = false;
            this.proposalOrderItemTable.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.proposalOrderItemTable.RowTemplate.DividerHeight = 1;
            this.proposalOrderItemTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.proposalOrderItemTable.CellMouseLeave += new DataGridViewCellEventHandler(this.proposalOrderItemTable_CellMouseLeave);
            this.proposalOrderItemTable.CellMouseMove += new DataGridViewCellMouseEventHandler(this.proposalOrderItemTable_CellMouseMove);

            // btnDelete
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Font = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);

            // btnAdd
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.Font = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);

            // proposalOrderItemTable_Name
            this.proposalOrderItemTable_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.proposalOrderItemTable_Name, "proposalOrderItemTable_Name");
            this.proposalOrderItemTable_Name.Name = "proposalOrderItemTable_Name";
            this.proposalOrderItemTable_Name.ReadOnly = true;

            // proposalOrderItemTable_Description
            this.proposalOrderItemTable_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.proposalOrderItemTable_Description, "proposalOrderItemTable_Description");
            this.proposalOrderItemTable_Description.Name = "proposalOrderItemTable_Description";
            this.proposalOrderItemTable_Description.ReadOnly = true;

            // proposalOrderItemTable_MarketType
            this.proposalOrderItemTable_MarketType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.proposalOrderItemTable_MarketType, "proposalOrderItemTable_MarketType");
            this.proposalOrderItemTable_MarketType.Name = "proposalOrderItemTable_MarketType";
            this.proposalOrderItemTable_MarketType.ReadOnly = true;

            // proposalOrderItemTable_Duration
            this.proposalOrderItemTable_Duration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.proposalOrderItemTable_Duration, "proposalOrderItemTable_Duration");
            this.proposalOrderItemTable_Duration.Name = "proposalOrderItemTable_Duration";
            this.proposalOrderItemTable_Duration.ReadOnly = true;

            // proposalOrderItemTable_SmsInforming
            this.proposalOrderItemTable_SmsInforming.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.proposalOrderItemTable_SmsInforming, "proposalOrderItemTable_SmsInforming");
            this.proposalOrderItemTable_SmsInforming.Name = "proposalOrderItemTable_SmsInforming";
            this.proposalOrderItemTable_SmsInforming.ReadOnly = true;

            // ProposalOrderItemTable_Price
            this.ProposalOrderItemTable_Price.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ProposalOrderItemTable_Price, "ProposalOrderItemTable_Price");
            this.ProposalOrderItemTable_Price.Name = "ProposalOrderItemTable_Price";
            this.ProposalOrderItemTable_Price.ReadOnly = true;

            // proposalStoreTab
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.proposalOrderItemTable);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Name = "proposalStoreTab";
            ((ISupportInitialize)this.proposalOrderItemTable).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private Label label1;
        /// <summary>
        /// Columns are added as name, description, market type, duration, SMS and price. The
        /// selection properties read cells 0 and 3 by index, which depends on this order. User
        /// column reordering only changes display order, not cell indices.
        /// </summary>
        private DataGridView proposalOrderItemTable;
        private Button btnDelete;
        private Button btnAdd;
        private DataGridViewTextBoxColumn proposalOrderItemTable_Name;
        private DataGridViewTextBoxColumn proposalOrderItemTable_Description;
        private DataGridViewTextBoxColumn proposalOrderItemTable_MarketType;
        private DataGridViewTextBoxColumn proposalOrderItemTable_Duration;
        private DataGridViewTextBoxColumn proposalOrderItemTable_SmsInforming;
        private DataGridViewTextBoxColumn ProposalOrderItemTable_Price;
    }
}
