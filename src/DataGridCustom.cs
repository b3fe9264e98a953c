/*
 * Wraps a read-only DataGridView that lets the user pick one whole row at a time, and fills it
 * from code. Callers add typed columns with AddColumn and then string rows with AddRow, which sets
 * each row's number itself. The caller sets the Tag of the returned row, and that Tag ties the
 * grid to the rest of the program. GetRowByTag finds a row by the Tag's text, and on each
 * selection change the Tag is parsed as an int and passed to SelectedRowHandle. BeginPlay adds the
 * "#" column that AddRow fills with row numbers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Динамический список строк
    /// </summary>
    public class DataGridCustom : MasterControl
    {
        /// <summary>
        /// Делегат для передачи id строки
        /// </summary>
        public delegate void SelectRowEvent(int id);

        /// <summary>
        /// Обработчик для выбора строки, передает id.
        /// </summary>
        public SelectRowEvent SelectedRowHandle;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent: read-only, users cannot add or delete rows, MultiSelect
        /// is off and a click selects the whole row.
        /// </summary>
        public DataGridView dataGrid;

        /// <summary>
        /// Конструктор
        /// </summary>
        public DataGridCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Добавить колонку в таблицу
        /// </summary>
        public void AddColumn(DataGridColumn info)
        {
            DataGridViewColumn column;

            // Any column type other than Text or ComboBox returns here, so no column is added.
            switch (info.Type)
            {
                case EColumnType.Text:
                    {
                        column = new DataGridViewTextBoxColumn();
                        break;
                    }
                case EColumnType.ComboBox:
                    {
                        column = new DataGridViewComboBoxColumn();
                        ((DataGridViewComboBoxColumn)column).DataSource = info.DataSource;
                        break;
                    }
                default:
                    return;
            }

            // Общие параметры колонок
            column.HeaderText = info.Text;
            column.AutoSizeMode = info.sizeMode;
            // The width never drops below the column's MinimumWidth, so a width of 0 becomes
            // MinimumWidth.
            column.Width = Math.Max(info.width, column.MinimumWidth);
            column.DefaultCellStyle.Alignment = info.TextAlignment;
            column.ReadOnly = info.readOnly;

            // Добавляем колонку 
            dataGrid.Columns.Add(column);
        }

        /// <summary>
        /// Добавить строку в таблицу
        /// </summary>
        public DataGridViewRow AddRow(params string[] values)
        {
            dataGrid.ClearSelection();

            // Rows.Add() appends an empty row and returns its index, which the loop below uses to
            // fill the cells.
            int rowIndex = dataGrid.Rows.Add();

            // Cell 0 gets the 1-based row number, and cell i gets values[i-1]. With three columns,
            // AddRow("a") on an empty grid gives 1, "a" and an empty cell. Values beyond the
            // column count are ignored.
            for (int i = 0; i < dataGrid.Rows[rowIndex].Cells.Count; i++)
            {
                if (i > 0)
                {
                    if (values.Length >= i && dataGrid.Rows[rowIndex].Cells.Count > 1)
                        dataGrid.Rows[rowIndex].Cells[i].Value = values[i - 1];
                }

                else
                    dataGrid.Rows[rowIndex].Cells[i].Value = rowIndex + 1;
            }
            // The grid selects a new first row by itself, before its Tag is set; a row counts as
            // picked only when the user picks it.
            dataGrid.ClearSelection();

            // Callers set Tag on this row, and GetRowByTag and the selection handler read it.
            return dataGrid.Rows[rowIndex];
        }


        /// <summary>
        /// Получить строку по тегу
        /// </summary>
        /// <param name="_tag">string - значение тега</param>
        /// <returns>DataGridViewRow</returns>
        public DataGridViewRow GetRowByTag(string _tag)
        {
            // The scan is linear and compares the text of each Tag. Rows with no Tag are skipped,
            // the first match is returned, and the method returns null when nothing matches.
            for (int i = 0; i < dataGrid.Rows.Count; i++)
            {
                if (dataGrid.Rows[i].Tag != null && dataGrid.Rows[i].Tag.ToString() == _tag)
                {
                    return dataGrid.Rows[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Получить выделенную строку
        /// </summary>
        public DataGridViewRow GetSelectedSingleRow()
        {
            // Because MultiSelect is off, the first selected row is the only one. The method
            // returns null when the grid is empty or nothing is selected.
            if (dataGrid.RowCount > 0 && dataGrid.SelectedRows.Count > 0 && dataGrid.SelectedRows[0] != null)
            {
                try
                {
                    return dataGrid.SelectedRows[0];
                }
                catch (Exception) { }
            }

            return null;
        }

        /// <summary>
        /// Удалить все строки
        /// </summary>
        public void ClearRows()
        {
            // Only rows are removed, so the columns, including "#", stay in place.
            dataGrid.Rows.Clear();
        }

        /// <summary>
        /// Adds a fixed 30-pixel, centred "#" text column, which AddRow treats as cell 0.
        /// </summary>
        protected override void BeginPlay()
        {
            // Нумерация строчек. Стандартная колонка
            DataGridColumn column = new DataGridColumn();
            column.Type = EColumnType.Text;
            column.width = 30;
            column.Text = "#";
            column.sizeMode = DataGridViewAutoSizeColumnMode.None;
            column.TextAlignment = DataGridViewContentAlignment.MiddleCenter;

            AddColumn(column);
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Mono also raises SelectionChanged while a page is taken off the form; no row is picked then.
            if (SelectedRowHandle == null || ParentForm == null)
                return;

            // A null Tag leaves the handler uncalled, and an empty Tag sends 0. A Tag that is not
            // a number makes int.Parse throw, and TraceErrLog logs the error.
            if (dataGrid.RowCount > 0 && dataGrid.SelectedRows.Count > 0 && dataGrid.SelectedRows[0] != null)
            {
                try
                {
                    string tag = "";
                    if (dataGrid.SelectedRows[0].Tag != null)
                    {
                        tag = dataGrid.SelectedRows[0].Tag.ToString();
                        if (tag.Length > 0)
                            SelectedRowHandle(int.Parse(tag));

                        else
                            SelectedRowHandle(0);
                    }
                }
                catch (Exception err)
                {
                    TraceErrLog(err);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new System.Drawing.Size(443, 288);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // DataGridCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dataGrid);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "DataGridCustom";
            this.Size = new System.Drawing.Size(443, 288);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
