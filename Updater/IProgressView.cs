/*
 * Contract for a progress display: a start callback, a title, a total item count, a one-step
 * advance and a close.
 */
using System.Windows.Forms;

namespace Updater
{
    public interface IProgressView
    {
        MethodInvoker StartAction { get; set; }
        void SetTitle(string title);
        void SetTotalItems(int totalItems);
        void AddProgress();
        void Close();
    }
}
