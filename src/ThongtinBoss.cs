/// <summary>
/// A boss's stats for one difficulty (LV4_W9_BOSSSHOOT, LV8_W10_BOSS and LV12_W10_BOSS hold one for
/// each dokho): its health mau and, for each of its three attacks, the bullet speed, the time between
/// shots and the range of the pause before the attack.
/// </summary>
[System.Serializable]
public class ThongtinBoss {
	public float mau;
	public float speed1;
	public float speed2;
	public float speed3;
	public float FireRate1;
	public float FireRate2;
	public float FireRate3;
	public float delaymin1;
	public float delaymin2;
	public float delaymin3;
	public float delaymax1;
	public float delaymax2;
	public float delaymax3;
}
