/// <summary>
/// String constants shared across scripts: keys that GameManager, startScript and the tests pass to
/// PlayerPrefs, so the value saved and the value read use the same name, and paths of sound clips.
/// </summary>
public static class GameDataBase
{
	public const string MusicOff = "MusicOff";
	public const string LevelCleared = "LevelCleared";
	public const string SelectedLevel = "SelectedLevel";
	public const string SelectedMissionNumber = "SelectedMissionNumber";
	public const string MainMenuClipPath = "Sounds/MainMenu";
	public const string InGameClipPath = "Sounds/InGame";
	public const string ButtonClipPath = "Sounds/ButtonClick";
	public const string LevelFailClip = "Sounds/LevelFail";
	public const string LevelWinClip = "Sounds/LevelWin";
	public const string GetCheckPointClip = "Sounds/GetCheckPoint";
}
