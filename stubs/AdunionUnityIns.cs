// Stand-in for the Adunion ads (AdunionUnityIns): the full-screen ad prints the place it would show at.
using System;

public class AdunionUnityIns
{
	public static readonly AdunionUnityIns Instance = new AdunionUnityIns();

	public void ShowFullScreenAdCs(string place)
	{
		Console.WriteLine("Adunion: full-screen ad at " + place);
	}
}
