/*
 * Notify-icon handle that exposes only visibility and disposal.
 */
namespace CommonUtils.OsSystem.Wpf
{
    public interface INotifyIconWrapper
    {
        void Dispose();

        bool Visible { get; set; }
    }
}
