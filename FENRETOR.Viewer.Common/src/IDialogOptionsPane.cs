/*
 * A settings pane applies an ApplicationSettingsProfile to its form, and copies the form back into
 * a profile.
 */
namespace FENRETOR.Viewer.Common
{
    public interface IDialogOptionsPane
    {
        void ApplyProfileToForm(ApplicationSettingsProfile applicationSettingsProfile);
        void ApplyProfileFromForm(ApplicationSettingsProfile applicationSettingsProfile);
    }
}
