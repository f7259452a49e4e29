using System.Windows.Forms;

namespace WinFormsHelper.Classes
{
    /// <summary>
    /// Siatka tabel załącznika 2, których nagłówki opisują etykiety nad nią.
    /// </summary>
    public class MultipleHeadersDataGridView : DataGridView
    {
    }
}
