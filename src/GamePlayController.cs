using UnityEngine;

/// <summary>
/// The prototype shooter's shared counters (SpanwerEnemy, PlayerBulletController): hits on the red
/// (Enemy1) and blue (Enemy2) kinds and on the boss, kills of each kind, and the score.
/// </summary>
public class GamePlayController : MonoBehaviour {
	public static GamePlayController instance;
	public int red;
	public int red1;
	public int blue;
	public int blue1;
	public int boss;
	public int playerScore;

	void Awake ()
	{
		instance = this;
	}
}
