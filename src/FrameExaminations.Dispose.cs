/*
 * Holds the designer-built layout of the examinations control, which is one custom grid docked to
 * fill it. It also disposes the component container before the base disposal runs.
 */
using System.ComponentModel;
using System.Drawing;

namespace CadresControlSystem
{
	partial class frame_Examinations
	{
		private System.ComponentModel.IContainer components = null;

		private CadresControlSystem.DataGridCustom dataGridCustom;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true and a container exists.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridCustom = new CadresControlSystem.DataGridCustom();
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
			this.dataGridCustom.Size = new System.Drawing.Size(730, 418);
			this.dataGridCustom.TabIndex = 0;
			// 
			// frame_Examinations
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.Controls.Add(this.dataGridCustom);
			this.Name = "frame_Examinations";
			this.Size = new System.Drawing.Size(730, 418);
			this.ResumeLayout(false);
		}
		#endregion
}
}
