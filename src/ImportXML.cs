/*
 * Stores inspector-set level and wave data and, in Awake, counts each level's waves. SetLevelMap
 * walks the first tongsolv entries of infomationlevel and writes, for each level index, its number
 * of basic, meteorite and boss waves and their sum into parallel arrays. Inside this class the
 * nested InfoLevel, WaveBoss and Count types shadow the top-level types of the same names, so
 * these fields use the nested, array-based versions.
 */
using UnityEngine;

public class ImportXML : MonoBehaviour {
	/// <summary>
	/// Number of levels SetLevelMap processes; it must not exceed the length of infomationlevel or
	/// of countWaveEachLV.
	/// </summary>
	public int tongsolv;

	public GameObject[] Boss;
	public Font font;
    GameObject title;
	public AudioSource Ready;
    public AudioSource Go;

    public float xacsuatmaybay, xacsuatP, xacsuatB;
	[Header("Nguyen lieu cho mot wave hoac Level")]
	public GameObject parentLV, parentWave, Title, Taoga, TaoThienthach;
	public WaveBoss[] waveBoss = new WaveBoss[15];
	public GameObject[] chicken = new GameObject[2];
	public GameObject[] meteorite = new GameObject[4];
	public InfoLevel[] infomationlevel = new InfoLevel[20];
	/// <summary>
	/// Hidden because SetLevelMap fills them at runtime; the attribute covers all three arrays
	/// declared on the next line.
	/// </summary>
	[HideInInspector]
	public int[] soluongbasic = new int[200], soluongmeterite = new int[200], soluongBoss = new int[200];
	public int[] countWaveEachLV = new int[60];
	public  Count[] countenemy = new Count[38];
	public GameObject[] typeMoveEnemy;

	/// <summary>
	/// Counting in Awake means the arrays are filled before Start methods in the same scene run.
	/// </summary>
	void Awake() {
		DamagePlayer();
		SetLevelMap();
	}

	/// <summary>
	/// Each entry below tongsolv, and each of its three arrays, must be non-null, or the loop
	/// throws. Example: a level with 3 basic, 1 meteorite and 1 boss wave gets soluongbasic 3,
	/// soluongmeterite 1, soluongBoss 1 and countWaveEachLV 5.
	/// </summary>
	void SetLevelMap() {
		for (int i = 0; i < tongsolv; i++) {
			soluongbasic [i] = infomationlevel [i].basic.Length;
			soluongmeterite [i] = infomationlevel [i].meteorite.Length;
			soluongBoss [i] = infomationlevel [i].Boss.Length;
			countWaveEachLV [i] = infomationlevel [i].basic.Length + infomationlevel [i].meteorite.Length + infomationlevel [i].Boss.Length;
		}
	}

	void DamagePlayer() {
	}
	[System.Serializable]
	public class InfoLevel {
		[Header("kieu ga thong thuong")]
		public Basic[] basic;
       
        [Header("kieu thien thach roi")]
		public Meteorite[] meteorite;

        [Header("kieu boss")]
        public BOSS[] Boss;

		/// <summary>
		/// Abstract base for the Basic, Meteorite and BOSS waves. mypresent defaults to nine slots,
		/// and the inspector holds each slot to 0..100.
		/// </summary>
		[System.Serializable]
		public abstract class BaseOfWave{
            [Header("ten cua wave")]
            public int ID;        
            public int health;
            public int score;
            [Range(0,1.5f)]
            public float scale;
            [Range(0,100)]
            public float xacSuatRaQua;
            [Header("kieu wave")]
            [Range(0,50)]
            public int TypeOfWave;
            [Header("qua trong game")]
            [Range (0, 100)]    
            public float[] mypresent = new float[9];
		}
		[System.Serializable]
		public class Basic : BaseOfWave {
			public float TIME;
			public FindAndKill findAndKill;
			public VelocytyBoom veloboom;
			public MutiBullet mutibullet;
			public Danduoi Setdanduoi;
			public bool istrung;
			public int healthOfEgg;
			public bool isnhim;
			public int soluonggai,soluongType30;
		}
		[System.Serializable]
		public class BOSS : BaseOfWave {
			[Range (0, 20)]
			public int ID_BOSS;
		}
		[System.Serializable]
		public class FindAndKill {
			public bool isfindPlayer;
			[Range (0, 3)]
			public int typeOfFindPlayer;
			public float timespace;
			public float waitForFly;
			public float timeBegin;
			[Range (0, 2)]
			public int isdanduoi;
		}
		[System.Serializable]
		public class MutiBullet {
			[Range (1, 15)]
			public int bulletnum;
			[Range (0.1f, 10)]
			public float bulletSpeed;
			public int wayNum;
			[Range (0.1f, 20)]
			public float giancach;
		}
	    [System.Serializable]
		public class Danduoi {
		    public int _BulletNum;
		    public float _BulletSpeed;
		    public float _AccelerationSpeed;
		    public float _AutoReleaseTime;
		    public float _BetweenDelay;
			}
		[System.Serializable]
		public class Meteorite : BaseOfWave {
			public bool isRock;
			public float timeOnturn;
			public float fireRate;
			public float speedx;
			public float speedy;
			public float kmin;
			public float kmax;
			public VelocytyBoom veloboom;
		}
		/// <summary>
		/// Here min and max are ints, unlike the float fields of the top-level VelocytyBoom.
		/// </summary>
		[System.Serializable]
		public class VelocytyBoom{
			[Range (-10, -0.1f)]
			public float speed;
			public bool israndom;
			public bool isall;
			[Range (1, 80)]
			public int min;
			[Range (1, 80)]
			public int max;
			[Range (1, 80)]
			public float delay;
			[Range (1, 80)]
			public float fireRate;
		}
	}

	[System.Serializable]
	public class WaveBoss {
		public float timeRun;
		public float ScaleBiendo;
		public float y;
	}
	[System.Serializable]
	public class Count {
		public int[] moinhom;
	}
}
