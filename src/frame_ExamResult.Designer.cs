namespace CadresControlSystem
{
    partial class frame_ExamResult
    {
        /// <summary>
        /// Обязательная переменная конструктора
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение всех используемых ресурсов
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация компонентов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridCustom = new DataGridCustom();
            this.SuspendLayout();
            // 
            // dataGridCustom
            // 
            this.dataGridCustom.BackColor = System.Drawing.Color.Transparent;
            this.dataGridCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGridCustom.Location = new System.Drawing.Point(0, 0);
            this.dataGridCustom.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dataGridCustom.Name = "dataGridCustom";
            this.dataGridCustom.Size = new System.Drawing.Size(1109, 635);
            this.dataGridCustom.TabIndex = 0;
            // 
            // frame_ExamResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Controls.Add(this.dataGridCustom);
            this.Name = "frame_ExamResult";
            this.Size = new System.Drawing.Size(1109, 635);
            this.ResumeLayout(false);
        }

        private DataGridCustom dataGridCustom;
    }
}
