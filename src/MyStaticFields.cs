/// <summary>
/// Run state shared by the scripts. Static, so it lives on when scene 0 is loaded again; all false
/// or 0 at first, so the game opens on the menu.
/// </summary>
public class MyStaticFields
{
	public static bool is_start = false;
	public static bool impact = false;
	public static bool firstanimated = false;
	public static int score = 0;
	public static int highscore = 0;
}
