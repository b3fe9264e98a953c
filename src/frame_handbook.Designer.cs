using System.Drawing;
using System.Windows.Forms;

namespace CadresControlSystem
{
    partial class frame_handbook
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridCustom_Content = new CadresControlSystem.DataGridCustom();
            this.dataGridCustom_Categories = new CadresControlSystem.DataGridCustom();
            this.SuspendLayout();
            // 
            // dataGridCustom_Content
            // 
            this.dataGridCustom_Content.BackColor = System.Drawing.Color.Transparent;
            this.dataGridCustom_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridCustom_Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGridCustom_Content.Location = new System.Drawing.Point(297, 0);
            this.dataGridCustom_Content.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.dataGridCustom_Content.Name = "dataGridCustom_Content";
            this.dataGridCustom_Content.Size = new System.Drawing.Size(661, 498);
            this.dataGridCustom_Content.TabIndex = 1;
            // 
            // dataGridCustom_Categories
            // 
            this.dataGridCustom_Categories.BackColor = System.Drawing.Color.Transparent;
            this.dataGridCustom_Categories.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridCustom_Categories.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGridCustom_Categories.Location = new System.Drawing.Point(0, 0);
            this.dataGridCustom_Categories.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.dataGridCustom_Categories.Name = "dataGridCustom_Categories";
            this.dataGridCustom_Categories.Size = new System.Drawing.Size(297, 498);
            this.dataGridCustom_Categories.TabIndex = 0;
            // 
            // frame_handbook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.Controls.Add(this.dataGridCustom_Content);
            this.Controls.Add(this.dataGridCustom_Categories);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frame_handbook";
            this.Size = new System.Drawing.Size(958, 498);
            this.Resize += new System.EventHandler(this.frame_Root_Resize);
            this.ResumeLayout(false);

        }

        private DataGridCustom dataGridCustom_Categories;
        private DataGridCustom dataGridCustom_Content;

        #endregion
    }
}
