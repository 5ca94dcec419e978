/*
 * Saves and loads user settings, including the window rectangle.
 */
using System.Drawing;

namespace lanbeLix.Interfaces
{
    public interface IUserSettings
    {
        bool Save();
        void Load();
        Rectangle GetWindowRectangle();
        void SetWindowRectangle(Rectangle rectangle);
    }
}
