/*
 * Declares the load, save and restore-defaults operations an options tab must expose.
 */
namespace renritia.Components.Controls.Options
{
    public interface IOptionsTabManager
    {
        void LoadSettings();
        void SaveSettings();
        void SetDefaultSettings();
    }
}
