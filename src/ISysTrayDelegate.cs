/*
 * Callbacks for checking for updates and opening the dashboard.
 */
namespace SyleLia
{
    public interface ISysTrayDelegate
    {
        void OnCheckForUpdates();
        void OnOpenDashboard();
    }
}
