// Stand-in for the multiplayer lobby: XNA's networking (LIVE sign-in and network sessions) has no
// counterpart in MonoGame, so the Networking menu item opens this screen, which only goes back.
namespace TellaNo
{
    class NetworkScreen : MenuScreen
    {
        public NetworkScreen()
            : base("Networking", 0)
        {
            MenuItem back = new MenuItem("Back", "Return to the previous menu.");

            back.Selected += Cancel;

            MenuItems.Add(back);
        }
    }
}
