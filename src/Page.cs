/// <summary>The main menu's pages; MainMenuScript.OnGUI draws the one that currentPage names.</summary>
public enum Page
{
	Main,
	Options,
	Credits,
	HelpPage,
	MoreGames
}
