/// <summary>
/// Holds the key string "Sound", which the tests also set as an environment variable.
/// </summary>
public static class GameConstants
{
	public const string Sound = "Sound";
}
