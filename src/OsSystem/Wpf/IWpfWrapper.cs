/*
 * Factory for a notify-icon wrapper built from visibility, an optional icon and text, and for a
 * UAC BitmapSource.
 */
using System.Drawing;
using System.Windows.Media.Imaging;

namespace CommonUtils.OsSystem.Wpf
{
    public interface IWpfWrapper
    {
        INotifyIconWrapper CreateNotifyIconWrapper(bool visible, Icon? icon, string text);

        BitmapSource CreateUACIcon();
    }
}
