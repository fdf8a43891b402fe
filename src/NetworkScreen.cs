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
