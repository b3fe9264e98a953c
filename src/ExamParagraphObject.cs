/*
 * A test section: a title bar with the section name and a panel of category controls that grows as
 * categories are added. GetAsJson writes the lowercase keys id, name, ratebypoints and categories.
 * InitFromJson reads Id, Name, RateByPoints and Categories and rebuilds one category per key. Each
 * category receives the QuestionCategories object that is set on the section at the moment the
 * category is added.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Раздел теста со списком категорий вопросов
    /// </summary>
    public class ExamParagraphObject : MasterControl
    {
        private int ParagraphID;
        private bool RateByPoints;

        public MainForm mainForm;
        public JObject QuestionCategories;

        private System.ComponentModel.IContainer components = null;
        private Panel panel_Title;
        private Label label_Name;
        private Button button_AddCategory;
        private Panel panel_Categories;

        public ExamParagraphObject(int id, string name, bool ratebypoints)
        {
            InitializeComponent();
            ParagraphID = id;
            RateByPoints = ratebypoints;
            label_Name.Text = name;
        }

        public JObject GetAsJson()
        {
            dynamic obj = new JObject();
            obj.id = ParagraphID;
            obj.name = label_Name.Text;
            obj.ratebypoints = RateByPoints;
            JObject categories = new JObject();
            foreach (ExamCategoryObject category in panel_Categories.Controls.OfType<ExamCategoryObject>())
            {
                // Using the running Count as the key gives consecutive keys starting at "0", in
                // the panel's control order.
                categories.Add(categories.Count.ToString(), category.GetAsJson());
            }
            obj.categories = categories;
            return obj;
        }

        public void InitFromJson(JObject jinput)
        {
            ParagraphID = int.Parse(jinput["Id"].ToString());
            label_Name.Text = jinput["Name"].ToString();
            RateByPoints = bool.Parse(jinput["RateByPoints"].ToString());
            JObject categories = JObject.Parse(jinput["Categories"].ToString());
            // Keys must run from "0" to Count-1 without gaps. A missing key yields null, and
            // ToObject then throws.
            for (int i = 0; i < categories.Count; i++)
            {
                AddCategory().InitFromJson(categories[i.ToString()].ToObject<JObject>());
            }
        }

        private ExamCategoryObject AddCategory()
        {
            ExamCategoryObject category = new ExamCategoryObject();
            // Only the reference held at creation is passed on, so QuestionCategories must be set
            // before categories are added.
            category.QuestionCategories = QuestionCategories;
            category.Dock = DockStyle.Bottom;
            panel_Categories.Controls.Add(category);
            return category;
        }

        private void button_AddCategory_Click(object sender, EventArgs e)
        {
            AddCategory();
        }

        /// <summary>
        /// Runs on both ControlAdded and ControlRemoved. The extra 4 matches the empty panel's
        /// height: with no categories the section is 30 + 0 + 4 = 34, its designer size, and two
        /// categories 100 high give 234.
        /// </summary>
        private void panel_Categories_ControlsChanged(object sender, ControlEventArgs e)
        {
            // Высота раздела растет вместе со списком категорий
            this.Height = panel_Title.Height + panel_Categories.Controls.Cast<Control>().Sum(c => c.Height) + 4;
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
            this.panel_Title = new System.Windows.Forms.Panel();
            this.label_Name = new System.Windows.Forms.Label();
            this.button_AddCategory = new System.Windows.Forms.Button();
            this.panel_Categories = new System.Windows.Forms.Panel();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel_Title.Controls.Add(this.label_Name);
            this.panel_Title.Controls.Add(this.button_AddCategory);
            this.panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Title.ForeColor = System.Drawing.Color.White;
            this.panel_Title.Location = new System.Drawing.Point(0, 0);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(810, 30);
            this.panel_Title.TabIndex = 0;
            // 
            // label_Name
            // 
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Name.Location = new System.Drawing.Point(0, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label_Name.Size = new System.Drawing.Size(610, 30);
            this.label_Name.TabIndex = 0;
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_AddCategory
            // 
            this.button_AddCategory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddCategory.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_AddCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AddCategory.Location = new System.Drawing.Point(610, 0);
            this.button_AddCategory.Name = "button_AddCategory";
            this.button_AddCategory.Size = new System.Drawing.Size(200, 30);
            this.button_AddCategory.TabIndex = 1;
            this.button_AddCategory.Text = "Добавить категорию";
            this.button_AddCategory.UseVisualStyleBackColor = true;
            this.button_AddCategory.Click += new System.EventHandler(this.button_AddCategory_Click);
            // 
            // panel_Categories
            // 
            this.panel_Categories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Categories.Location = new System.Drawing.Point(0, 30);
            this.panel_Categories.Name = "panel_Categories";
            this.panel_Categories.Size = new System.Drawing.Size(810, 4);
            this.panel_Categories.TabIndex = 1;
            this.panel_Categories.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panel_Categories_ControlsChanged);
            this.panel_Categories.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.panel_Categories_ControlsChanged);
            // 
            // ExamParagraphObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Controls.Add(this.panel_Categories);
            this.Controls.Add(this.panel_Title);
            this.Name = "ExamParagraphObject";
            this.Size = new System.Drawing.Size(810, 34);
            this.panel_Title.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
