/*
 * Declares the top-level, list-based level data: an InfoLevel holding lists of Basic, Meteorite
 * and BOSSEX wave entries, plus the helper classes those entries embed. The Basic and Meteorite
 * constructors allocate their nested objects. Each wave class offers BanSao for shallow copies.
 * Each wave class also repeats the ID, health, score, scale, xacSuatRaQua, TypeOfWave and
 * mypresent fields instead of inheriting them from BaseOfWave.
 */
using System.Collections.Generic;
[System.Serializable]
public class WaveBoss
{
	public float timeRun;
	public float ScaleBiendo;
	public float y;
}
/// <summary>
/// BanSao uses MemberwiseClone, so a copy shares its veloboom and mypresent objects with the
/// original. Changing values inside those objects through the copy also changes the original.
/// </summary>
[System.Serializable]
public class Meteorite
{
    //Nguyen lieu cho mot waves
    [UnityEngine.Header("ten cua wave")]
    public int ID;
    public string Name;
    public int Difficulty;
    public int health;
    public int score;
    [UnityEngine.Range(0, 1.5f)]
    public float scale;

    [UnityEngine.Range(0, 100)]
    public float xacSuatRaQua;
    [UnityEngine.Header("kieu wave")]
    [UnityEngine.Range(1, 50)]
    public int TypeOfWave;
    public bool isRock;
    public float timeOnturn;
    public float fireRate;
    public float speedx;
    public float speedy;
    public float kmin;
    public float kmax;
    public VelocytyBoom veloboom;
    [UnityEngine.Header("qua trong game")]
    [UnityEngine.Range(0, 100)]
    public float[] mypresent = new float[9];
    

	public Meteorite () {
		veloboom = new VelocytyBoom ();
	}
	// A shallow copy: the endless shuffle renumbers the copy, not the parsed level's entry.
	public Meteorite BanSao() { return (Meteorite)MemberwiseClone(); }


}
[System.Serializable]
public class Danduoi
{
	public int _BulletNum;
	public float _BulletSpeed;
	public float _AccelerationSpeed;
	public float _AutoReleaseTime;
	public float _BetweenDelay;
}
/// <summary>
/// Top-level version with float min and max. The inspector only lets speed be set between -10 and
/// -0.1.
/// </summary>
[System.Serializable]
public class VelocytyBoom
{
	[UnityEngine.Range(-10, -0.1f)]
	public float speed;
	public bool israndom;
	public bool isall;
	[UnityEngine.Range(1, 80)]
	public float min;
	[UnityEngine.Range(1, 80)]
	public float max;
	[UnityEngine.Range(1, 80)]
	public float delay;
	[UnityEngine.Range(1, 80)]
	public float fireRate;
}
public class MutiBullet
{
	[UnityEngine.Range(1, 15)]
	public int bulletnum;
	[UnityEngine.Range(0.1f, 10)]
	public float bulletSpeed;
	public int wayNum;
	[UnityEngine.Range(0.1f, 20)]
	public float giancach;
}
/// <summary>
/// Boss wave entry. ID_BOSS is held to 0..20 in the inspector. BOSSEX has no constructor, so
/// mypresent is its only pre-allocated member, and BanSao copies share that array.
/// </summary>
[System.Serializable]
public class BOSSEX
{
	[UnityEngine.Header("ten cua wave")]
	public int ID;
	public string Name;
	public int capdo;
	public int Difficulty;
	public int health;
	public int score;
	[UnityEngine.Range(0, 1.5f)]
	public float scale;
	
	[UnityEngine.Range(0, 100)]
	public float xacSuatRaQua;
	[UnityEngine.Header("kieu wave")]
	[UnityEngine.Range(1, 50)]
	public int TypeOfWave;
	    [UnityEngine.Range(0, 20)]
    public int ID_BOSS;

	[UnityEngine.Header("qua trong game")]
	[UnityEngine.Range(0, 100)]
	public float[] mypresent = new float[9];
	// A shallow copy: the endless shuffle renumbers the copy, not the parsed level's entry.
	public BOSSEX BanSao() { return (BOSSEX)MemberwiseClone(); }
}
public class FindAndKill
{
	public bool isfindPlayer;
	[UnityEngine.Range(0, 3)]
	public int typeOfFindPlayer;
	public float timespace;
	public float waitForFly;
	public float timeBegin;
	[UnityEngine.Range(0, 2)]
	public int isdanduoi;     
}
/// <summary>
/// Normal wave entry. Its constructor allocates all four nested objects and a nine-slot mypresent,
/// because that field has no initializer of its own.
/// </summary>
[System.Serializable]
public class Basic
{
	[UnityEngine.Header("ten cua wave")]
	public int ID;
	public string Name;
	public int Difficulty;
	public int health;
	public int score;
	[UnityEngine.Range(0, 1.5f)]
	public float scale;
	[UnityEngine.Header("qua trong game")]
	[UnityEngine.Range(0, 100)]
	public float[] mypresent;
	public float TIME;
	[UnityEngine.Range(0, 100)]
	public float xacSuatRaQua;
	[UnityEngine.Header("kieu wave")]
	[UnityEngine.Range(1, 50)]
	public int TypeOfWave;


	public FindAndKill findAndKill;
	public VelocytyBoom veloboom;
	public MutiBullet mutibullet;
	public Danduoi Setdanduoi;
	public bool istrung;
	public int healthOfEgg;
	public bool isnhim;
	public int soluonggai,soluongType30;
	public Basic()
	{
		findAndKill = new FindAndKill();
		veloboom = new VelocytyBoom();
		mutibullet = new MutiBullet();
		Setdanduoi = new Danduoi();
		ID = (0);
		Name = System.String.Empty;
		Difficulty = (0);
		health = (0);
		score = (0);
		scale = (0f);
		mypresent = new float[9];
	}
	// A shallow copy: the endless shuffle renumbers the copy, not the parsed level's entry.
	public Basic BanSao() { return (Basic)MemberwiseClone(); }
}
/// <summary>
/// Lists the fields the three wave classes have in common. Basic, Meteorite and BOSSEX declare
/// their own copies of these fields rather than deriving from this class.
/// </summary>
public class BaseOfWave
{
    //Nguyen lieu cho mot waves
    [UnityEngine.Header("ten cua wave")]
    public int ID;
    public string Name;
    public int Difficulty;
    public int health;
    public int score;
    [UnityEngine.Range(0, 1.5f)]
    public float scale;

    [UnityEngine.Header("qua trong game")]
    [UnityEngine.Range(0, 100)]
    public float[] mypresent;

    [UnityEngine.Range(0, 100)]
    public float xacSuatRaQua;
    [UnityEngine.Header("kieu wave")]
    [UnityEngine.Range(1, 50)]
    public int TypeOfWave;
}
/// <summary>
/// These are Lists, so their size comes from Count, unlike the arrays of the InfoLevel nested in
/// ImportXML.
/// </summary>
[System.Serializable]
public class InfoLevel
{
    //Cac co che cua level
    [UnityEngine.Header("kieu thien thach roi")]
    public List<Meteorite> meteorite;

    [UnityEngine.Header("kieu boss")]
    public List<BOSSEX> Boss;
    [UnityEngine.Header("kieu ga thong thuong")]
    public List<Basic> basic = new List<Basic>();

	/// <summary>
	/// Replaces the list made by basic's field initializer, so all three lists start empty and
	/// non-null.
	/// </summary>
	public InfoLevel()
	{
		basic = new List<Basic>();
		meteorite = new List<Meteorite>();
		Boss = new List<BOSSEX>();
	}
}
/// <summary>
/// Wrapper for one int array. ImportXML's countenemy resolves to the nested Count, not this one.
/// </summary>
[System.Serializable]
public class Count
{
	public int[] moinhom;
}
