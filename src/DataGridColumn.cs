/*
 * Plain settings record for one DataGridCustom column: cell type, header text, width, auto-size
 * mode, alignment, read-only flag and a data source.
 */
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Параметры колонки DataGridCustom
    /// </summary>
    public struct DataGridColumn
    {
        public EColumnType Type;
        public string Text;
        public int width;
        public DataGridViewAutoSizeColumnMode sizeMode;
        public DataGridViewContentAlignment TextAlignment;
        public bool readOnly;
        public object DataSource;
    }
}
