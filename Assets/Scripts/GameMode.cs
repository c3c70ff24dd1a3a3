// A level is a Normal one unless it says otherwise.
public enum GameMode
{
	Normal,
	TutorialLevel_1
}
