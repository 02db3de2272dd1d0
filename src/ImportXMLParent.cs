#if UNITY_EDITOR
using UnityEditor;
#endif
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.IO;
using Random = System.Random;

public class ImportXMLParent : MonoBehaviour {
	public GameObject[] Bosss;
	public InfoLevel[] infomationlevel;
	public InfoLevel ENDLESSGHEP;
	public Font font;
	GameObject title;
	
	
	public WaveBoss[] waveBoss = new WaveBoss[15];
	public GameObject[] chicken = new GameObject[1];
	public GameObject[] meteorites = new GameObject[4];
	
	public int []capdoga = new int[11];
	public int []capdothienthach = new int[11];
	public int []capdoBoss = new int[11];
	public int []capdo = new int[11];
	public AudioSource Ready;
	public AudioSource Go;
	public InfoLevel[] ENDLESS = new InfoLevel[10];
	public int[] soluongbasic = new int[200];
	public int[] soluongmeterite = new int[200];
	public int[] soluongBoss = new int[200];
	public int[] countWaveEachLV = new int[60];
	public Count[] countenemy = new Count[40];
	[Header("Nguyen lieu cho mot wave hoac Level")]
	public GameObject parentLV;
	public GameObject parentWave;
	public GameObject Title;
	public GameObject Taoga;
	public GameObject TaoThienthach;
	XmlNodeList listInfo;
	public GameObject[]  typeMoveEnemy;
	public int LimitOfDifficulty = 11;
	private XmlDocument xmlDoc;
	int[] sau;
	Random rd = new Random();
	private void Awake()
	{
		
		ReadXML();
	}

    // hàm đọc xmlDoc từ Resources
    public void ReadXML()
    {
		{
            TextAsset theTextFile = Resources.Load("InfomationLevel") as TextAsset;
            xmlDoc = new XmlDocument();
            xmlDoc.Load(new StringReader(theTextFile.text));
            StartCoroutine(trunggian());

		}
    }
	IEnumerator trunggian()
	{
		
		
		listInfo = xmlDoc.ChildNodes[1].SelectSingleNode("InfomationLevels").ChildNodes;
		// tạo mang de nhan du lieu tu xml
		infomationlevel = new InfoLevel[listInfo.Count];
		for (int j = 0; j < listInfo.Count; j++)
		{
			infomationlevel[j] = new InfoLevel();
			// tạo mang cha của level
		}
		for (int IDMap = 0; IDMap < listInfo.Count; IDMap++)
		{
			// chỉ những monster nào thuộc basic mới được add  thêm cho mỗi level
			XmlNode thuoctinhbasics = listInfo[IDMap].SelectSingleNode("Basics");

			if (thuoctinhbasics != null)
			{
				infomationlevel[IDMap].basic = new List<Basic>();
				for (int soluongpk = 0; soluongpk < thuoctinhbasics.ChildNodes.Count; soluongpk++)
				{
					Basic addbasic = new Basic();
					// tạo cha của  basic
					infomationlevel[IDMap].basic.Add(addbasic);
					// add theemkieu basic
				}
			}
			XmlNode thuoctinhMeterites = listInfo[IDMap].SelectSingleNode("Meteorites");
			// tương tự như basic, là khiến thuộc Meteorite
			if (thuoctinhMeterites != null)
			{
				infomationlevel[IDMap].meteorite = new List<Meteorite>();
				for (int soluongpk = 0; soluongpk < thuoctinhMeterites.ChildNodes.Count; soluongpk++)
				{
					Meteorite newMeteorite = new Meteorite();
					infomationlevel[IDMap].meteorite.Add(newMeteorite);
				}
			}
			XmlNode thuoctinhbosss = listInfo[IDMap].SelectSingleNode("Bosses");
			if (thuoctinhbosss != null)
			{
				infomationlevel[IDMap].Boss = new List<BOSSEX>();
				for (int soluongpk = 0; soluongpk < thuoctinhbosss.ChildNodes.Count; soluongpk++)
				{
					BOSSEX newBoss = new BOSSEX();
					infomationlevel[IDMap].Boss.Add(newBoss);
				}
			}
		}
		for (int IDMap = 0; IDMap < listInfo.Count; IDMap++)
		{
			soluongbasic[IDMap] = infomationlevel[IDMap].basic.Count;
			soluongmeterite[IDMap] = infomationlevel[IDMap].meteorite.Count;
			soluongBoss[IDMap] = infomationlevel[IDMap].Boss.Count;
			countWaveEachLV[IDMap] = infomationlevel[IDMap].basic.Count + infomationlevel[IDMap].meteorite.Count + infomationlevel[IDMap].Boss.Count;
			
		}
		yield return new WaitForSeconds(0.1f);
		// The file writes decimals with a dot, so it is read in the invariant culture, not the device's.
		System.Globalization.CultureInfo vanhoa = System.Globalization.CultureInfo.CurrentCulture;
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		for (int IDMap = 0; IDMap < listInfo.Count; IDMap++)
		{
			for (int k = 0; k < soluongbasic[IDMap]; k++)
			{
				infomationlevel[IDMap].basic[k].ID = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["ID"].Value);
				infomationlevel[IDMap].basic[k].Difficulty = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Difficulty"].Value);
				for (int i = 0; i < 11; i++)
				{
					if (infomationlevel[IDMap].basic[k].Difficulty == i)
					{
						capdoga[i]++;
					}
				}
				infomationlevel[IDMap].basic[k].Name = listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Name"].Value;
				infomationlevel[IDMap].basic[k].health = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Health"].Value);
				infomationlevel[IDMap].basic[k].score = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Score"].Value);
				infomationlevel[IDMap].basic[k].scale = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Scale"].Value);
				infomationlevel[IDMap].basic[k].TypeOfWave = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["TypeOfWave"].Value);
				infomationlevel[IDMap].basic[k].TIME = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["TIME"].Value);
				infomationlevel[IDMap].basic[k].findAndKill.isdanduoi = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["TypeDanduoi"].Value);
				int trung = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["IsTrung"].Value);
				if (trung == 0)
				{
					infomationlevel[IDMap].basic[k].istrung = false;
				}
				else
				{
					infomationlevel[IDMap].basic[k].istrung = true;
				}

				infomationlevel[IDMap].basic[k].healthOfEgg = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["HealthOfEgg"].Value);
				int nhim = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Isnhim"].Value);
				if (nhim == 0)
				{
					infomationlevel[IDMap].basic[k].isnhim = false;
				}
				else
				{
					infomationlevel[IDMap].basic[k].isnhim = true;
				}
				infomationlevel[IDMap].basic[k].soluonggai = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Soluonggai"].Value);
				infomationlevel[IDMap].basic[k].soluongType30 = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["SoluongType30"].Value);
				int check = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("FindAndKill").Attributes["isFindPlayer"].Value);
				// tìm và vào ăn người chơi
				if (check == 0)
				{
					infomationlevel[IDMap].basic[k].findAndKill.isfindPlayer = false;
				}
				else infomationlevel[IDMap].basic[k].findAndKill.isfindPlayer = true;
				infomationlevel[IDMap].basic[k].findAndKill.typeOfFindPlayer = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("FindAndKill").Attributes["TypeOfFindPlayer"].Value);
				infomationlevel[IDMap].basic[k].findAndKill.timespace = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("FindAndKill").Attributes["TimeSpace"].Value);
				infomationlevel[IDMap].basic[k].findAndKill.waitForFly = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("FindAndKill").Attributes["WaitForFly"].Value);
				infomationlevel[IDMap].basic[k].findAndKill.timeBegin = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("FindAndKill").Attributes["TimeBegin"].Value);
				infomationlevel[IDMap].basic[k].veloboom.speed = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Speed"].Value);
				int velocheck = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Israndom"].Value);
				if (velocheck == 0)
				{
					infomationlevel[IDMap].basic[k].veloboom.israndom = false;
				}
				else
					infomationlevel[IDMap].basic[k].veloboom.israndom = true;
				int velocheck1 = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Isall"].Value);
				if (velocheck1 == 0)
				{
					infomationlevel[IDMap].basic[k].veloboom.isall = false;
				}
				else
					infomationlevel[IDMap].basic[k].veloboom.isall = true;
				infomationlevel[IDMap].basic[k].veloboom.min = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Min"].Value);
				infomationlevel[IDMap].basic[k].veloboom.max = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Max"].Value);
				infomationlevel[IDMap].basic[k].veloboom.delay = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Delay"].Value);
				infomationlevel[IDMap].basic[k].veloboom.fireRate = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["FireRate"].Value);

				infomationlevel[IDMap].basic[k].mutibullet.bulletnum = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mutibullet").Attributes["Bulletnum"].Value);
				infomationlevel[IDMap].basic[k].mutibullet.bulletSpeed = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mutibullet").Attributes["BulletSpeed"].Value);
				infomationlevel[IDMap].basic[k].mutibullet.wayNum = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mutibullet").Attributes["WayNum"].Value);
				infomationlevel[IDMap].basic[k].mutibullet.giancach = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mutibullet").Attributes["GianCach"].Value);

				infomationlevel[IDMap].basic[k].Setdanduoi._BulletNum = int.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Setdanduoi").Attributes["BulletNum"].Value);
				infomationlevel[IDMap].basic[k].Setdanduoi._BulletSpeed = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Setdanduoi").Attributes["BulletSpeed"].Value);
				infomationlevel[IDMap].basic[k].Setdanduoi._AccelerationSpeed = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Setdanduoi").Attributes["AccelerationSpeed"].Value);
				infomationlevel[IDMap].basic[k].Setdanduoi._AutoReleaseTime = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Setdanduoi").Attributes["AutoReleaseTime"].Value);
				infomationlevel[IDMap].basic[k].Setdanduoi._BetweenDelay = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Setdanduoi").Attributes["BetweenDelay"].Value);

				infomationlevel[IDMap].basic[k].mypresent[0] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q0"].Value);
				infomationlevel[IDMap].basic[k].mypresent[1] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q1"].Value);
				infomationlevel[IDMap].basic[k].mypresent[2] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q2"].Value);
				infomationlevel[IDMap].basic[k].mypresent[3] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q3"].Value);
				infomationlevel[IDMap].basic[k].mypresent[4] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q4"].Value);
				infomationlevel[IDMap].basic[k].mypresent[5] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q5"].Value);
				infomationlevel[IDMap].basic[k].mypresent[6] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q6"].Value);
				infomationlevel[IDMap].basic[k].mypresent[7] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q7"].Value);
				infomationlevel[IDMap].basic[k].mypresent[8] = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q8"].Value);
				infomationlevel[IDMap].basic[k].xacSuatRaQua = float.Parse(listInfo[IDMap].SelectSingleNode("Basics").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["XacSuatRaQua"].Value);
			}
			for (int k = 0; k < soluongmeterite[IDMap]; k++)
			{
				infomationlevel[IDMap].meteorite[k].ID = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["ID"].Value);
				infomationlevel[IDMap].meteorite[k].Difficulty = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Difficulty"].Value);
				for (int i = 0; i < 11; i++)
				{
					if (infomationlevel[IDMap].meteorite[k].Difficulty == i)
					{
						capdothienthach[i]++;

					}
				}
				infomationlevel[IDMap].meteorite[k].Name = listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Name"].Value;
				infomationlevel[IDMap].meteorite[k].health = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Health"].Value);
				infomationlevel[IDMap].meteorite[k].score = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Score"].Value);
				infomationlevel[IDMap].meteorite[k].scale = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Scale"].Value);
				int check = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["IsRock"].Value);
				if (check == 0) infomationlevel[IDMap].meteorite[k].isRock= false;
				else
					infomationlevel[IDMap].meteorite[k].isRock = true;
				infomationlevel[IDMap].meteorite[k].timeOnturn = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["TimeOnturn"].Value);
				infomationlevel[IDMap].meteorite[k].fireRate = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["FireRate"].Value);
				infomationlevel[IDMap].meteorite[k].speedx = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Speedx"].Value);
				infomationlevel[IDMap].meteorite[k].speedy = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Speedy"].Value);
				infomationlevel[IDMap].meteorite[k].kmin = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Kmin"].Value);
				infomationlevel[IDMap].meteorite[k].kmax = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Kmax"].Value);
				infomationlevel[IDMap].meteorite[k].veloboom.speed = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Speed"].Value);
				int velocheck = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Israndom"].Value);
				if (velocheck == 0)
				{
					infomationlevel[IDMap].meteorite[k].veloboom.israndom = false;
				}
				else
					infomationlevel[IDMap].meteorite[k].veloboom.israndom = true;
				int velocheck1 = int.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Isall"].Value);
				if (velocheck1 == 0)
				{
					infomationlevel[IDMap].meteorite[k].veloboom.isall = false;
				}
				else
					infomationlevel[IDMap].meteorite[k].veloboom.isall = true;
				infomationlevel[IDMap].meteorite[k].veloboom.min = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Min"].Value);
				infomationlevel[IDMap].meteorite[k].veloboom.max = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Max"].Value);
				infomationlevel[IDMap].meteorite[k].veloboom.delay = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["Delay"].Value);
				infomationlevel[IDMap].meteorite[k].veloboom.fireRate = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Veloboom").Attributes["FireRate"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[0] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q0"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[1] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q1"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[2] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q2"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[3] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q3"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[4] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q4"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[5] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q5"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[6] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q6"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[7] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q7"].Value);
				infomationlevel[IDMap].meteorite[k].mypresent[8] = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q8"].Value);
				infomationlevel[IDMap].meteorite[k].xacSuatRaQua = float.Parse(listInfo[IDMap].SelectSingleNode("Meteorites").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["XacSuatRaQua"].Value);
			}
			for (int k = 0; k < soluongBoss[IDMap]; k++)
			{
				infomationlevel[IDMap].Boss[k].ID = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["ID"].Value);
				infomationlevel[IDMap].Boss[k].Difficulty = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Difficulty"].Value);
				for (int i = 0; i < 11; i++)
				{
					if (infomationlevel[IDMap].Boss[k].Difficulty == i)
					{
						capdoBoss[i]++;
					}
				}
				infomationlevel[IDMap].Boss[k].Name = listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Name"].Value;
				infomationlevel[IDMap].Boss[k].health = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Health"].Value);
				infomationlevel[IDMap].Boss[k].capdo = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Elements"].Value);
				infomationlevel[IDMap].Boss[k].score = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Score"].Value);
				infomationlevel[IDMap].Boss[k].scale = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["Scale"].Value);
				infomationlevel[IDMap].Boss[k].TypeOfWave = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["TypeOfWave"].Value);
				infomationlevel[IDMap].Boss[k].ID_BOSS = int.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Thongsocoban").Attributes["ID_BOSS"].Value);

				infomationlevel[IDMap].Boss[k].mypresent[0] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q0"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[1] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q1"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[2] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q2"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[3] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q3"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[4] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q4"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[5] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q5"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[6] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q6"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[7] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q7"].Value);
				infomationlevel[IDMap].Boss[k].mypresent[8] = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["q8"].Value);
				infomationlevel[IDMap].Boss[k].xacSuatRaQua = float.Parse(listInfo[IDMap].SelectSingleNode("Bosses").ChildNodes[k].SelectSingleNode("Mypresent").Attributes["XacSuatRaQua"].Value);
			}
		}
		System.Globalization.CultureInfo.CurrentCulture = vanhoa;
		ImPortXML();
	}
	public void ImPortXML()
	{
		// hàm xèp trường ID lại 
		for(int j = 0;j< listInfo.Count;j++)
		{
			for (int k = 0; k < soluongbasic[j]; k++)
			{
				infomationlevel[j].basic[k].ID = k;
			}
			for (int k = 0; k < soluongmeterite[j]; k++)
			{
				infomationlevel[j].meteorite[k].ID = k;
			}
			for (int k = 0; k < soluongBoss[j]; k++)
			{
				infomationlevel[j].Boss[k].ID = k;
			}
		}
	}
	public void XepRanDom()
	{
		
		/// Hàm tạo ra mang có 11 cấp độ với nhiều Monster nhất có thể 
		for (int g = 0; g < 11; g++)
		{
			ENDLESS[g].basic = new List<Basic>();
			ENDLESS[g].meteorite = new List<Meteorite>();
			ENDLESS[g].Boss = new List<BOSSEX>();
		}
		for (int cap = 0; cap < 11; cap++)
		{
			for (int Idmap = 0; Idmap < listInfo.Count; Idmap++)
			{


				for (int basic = 0; basic < soluongbasic[Idmap]; basic++)
				{
					int solannua = 0;
					if (infomationlevel[Idmap].basic[basic].Difficulty == cap)
					{

						Basic NewBasic = infomationlevel[Idmap].basic[basic].BanSao();
						NewBasic.ID = solannua;
						ENDLESS[cap].basic.Add(NewBasic);
						solannua++;
					}
				}
				for (int meteorite = 0; meteorite < soluongmeterite[Idmap]; meteorite++)
				{
					int solannua = 0;
					if (infomationlevel[Idmap].meteorite[meteorite].Difficulty == cap)
					{

						Meteorite New = infomationlevel[Idmap].meteorite[meteorite].BanSao();
						ENDLESS[cap].meteorite.Add(New);
						solannua++;
					}
				}
				for (int bosss = 0; bosss < soluongBoss[Idmap]; bosss++)
				{
					int solannua = 0;
					if (infomationlevel[Idmap].Boss[bosss].Difficulty == cap)
					{

						BOSSEX New = infomationlevel[Idmap].Boss[bosss].BanSao();
						ENDLESS[cap].Boss.Add(New);
						solannua++;
					}
				}
			}
		}
		
		for (int cap = 0; cap < 11; cap++)
		{
			for (int basic = 0; basic < ENDLESS[cap].basic.Count; basic++)
			{
				ENDLESS[cap].basic[basic].ID = basic;
			}
			for (int meteorite = 0; meteorite < ENDLESS[cap].meteorite.Count; meteorite++)
			{
				ENDLESS[cap].meteorite[meteorite].ID = ENDLESS[cap].basic.Count + meteorite;
			}
			for (int bosss = 0; bosss < ENDLESS[cap].Boss.Count; bosss++)
			{
				ENDLESS[cap].Boss[bosss].ID = ENDLESS[cap].basic.Count + ENDLESS[cap].meteorite.Count + bosss;
			}
		}
		for (int i = 0; i < 11; i++)
		{
			capdo[i] = capdoga[i] + capdothienthach[i] + capdoBoss[i];
		}
		for (int w = 0; w< 11; w++)
		{
			for(int i = 0; i < capdo[w]; i++)
			{
			RandomDS(0, capdo[w]);
				for (int basic = 0; basic < ENDLESS[w].basic.Count; basic++)
				{
					ENDLESS[w].basic[basic].ID =sau[basic];
				}
				for (int meteorite = 0; meteorite < ENDLESS[w].meteorite.Count; meteorite++)
				{
					ENDLESS[w].meteorite[meteorite].ID =sau[meteorite + ENDLESS[w].basic.Count];
				}
				for (int bosss = 0; bosss < ENDLESS[w].Boss.Count; bosss++)
				{
					ENDLESS[w].Boss[bosss].ID = sau[bosss + ENDLESS[w].basic.Count + ENDLESS[w].meteorite.Count];
				}
			}
		}
		for (int cap = 0; cap < 11; cap++)
		{
			for (int basic = 0; basic < ENDLESS[cap].basic.Count; basic++)
			{
				// Swap <1> end <2> when <1> > <2>
				for (int basic1 = basic + 1; basic1 < ENDLESS[cap].basic.Count; basic1++)
				{
					if (ENDLESS[cap].basic[basic1].ID < ENDLESS[cap].basic[basic].ID)
					{
						Basic tem = ENDLESS[cap].basic[basic];
						ENDLESS[cap].basic[basic] = ENDLESS[cap].basic[basic1];
						ENDLESS[cap].basic[basic1] = tem;
					}
				}
			}
			for (int meteorite = 0; meteorite < ENDLESS[cap].meteorite.Count; meteorite++)
			{
				// Swap <1> end <2> when <1> > <2>
				for (int meteorite1 = meteorite + 1; meteorite1 < ENDLESS[cap].meteorite.Count; meteorite1++)
				{
					if (ENDLESS[cap].meteorite[meteorite1].ID < ENDLESS[cap].meteorite[meteorite].ID)
					{
						Meteorite tem = ENDLESS[cap].meteorite[meteorite];
						ENDLESS[cap].meteorite[meteorite] = ENDLESS[cap].meteorite[meteorite1];
						ENDLESS[cap].meteorite[meteorite1] = tem;
					}
				}
			}
			for (int bosss = 0; bosss < ENDLESS[cap].Boss.Count; bosss++)
			{
				// Swap <1> end <2> when <1> > <2>
				for (int bosss1 = bosss + 1; bosss1 < ENDLESS[cap].Boss.Count; bosss1++)
				{
					if (ENDLESS[cap].Boss[bosss1].ID < ENDLESS[cap].Boss[bosss].ID)
					{
						BOSSEX tem = ENDLESS[cap].Boss[bosss];
						ENDLESS[cap].Boss[bosss] = ENDLESS[cap].Boss[bosss1];
						ENDLESS[cap].Boss[bosss1] = tem;
					}
				}
			}
		}
		// tạo ra 5 màn đầu tiên 
		ENDLESSGHEP.basic = new List<Basic>();
		ENDLESSGHEP.meteorite = new List<Meteorite>();
		ENDLESSGHEP.Boss = new List<BOSSEX>();
		for (int i = 0; i < 11; i++)
		{
			for (int basic = 0; basic < ENDLESS[i].basic.Count; basic++)
			{
				// add 
				if (ENDLESS[i].basic[basic].ID < 5)
				{
					ENDLESSGHEP.basic.Add(ENDLESS[i].basic[basic]);

				}
			}
			for (int meteo = 0; meteo < ENDLESS[i].meteorite.Count; meteo++)
			{
				// add 
				if (ENDLESS[i].meteorite[meteo].ID < 5)
				{
					ENDLESSGHEP.meteorite.Add(ENDLESS[i].meteorite[meteo]);
				}
			}
			for (int boss = 0; boss < ENDLESS[i].Boss.Count; boss++)
			{
				// add 
				if (ENDLESS[i].Boss[boss].ID < 5)
				{
					ENDLESSGHEP.Boss.Add(ENDLESS[i].Boss[boss]);
				}
			}
		}
		
		// canh chỉnh lại DIFFIRENTIATION
		for (int i = 0; i < ENDLESSGHEP.basic.Count; i++)
		{
			ENDLESSGHEP.basic[i].ID = ENDLESSGHEP.basic[i].ID +
				5 * (ENDLESSGHEP.basic[i].Difficulty - 1);
		}
		for (int i = 0; i < ENDLESSGHEP.meteorite.Count; i++)
		{
			ENDLESSGHEP.meteorite[i].ID = ENDLESSGHEP.meteorite[i].ID +
				5 * (ENDLESSGHEP.meteorite[i].Difficulty - 1);
		}
		for (int i = 0; i < ENDLESSGHEP.Boss.Count; i++)
		{
			ENDLESSGHEP.Boss[i].ID = ENDLESSGHEP.Boss[i].ID +
				5 * (ENDLESSGHEP.Boss[i].Difficulty - 1);
		}
	}
    private void RandomDS(int diembatdau, int soluong)
    {
        int index = 0;
        #region Shuffle
        int[] mangXuat;
        int soPhanTu = soluong;
		
            mangXuat = new int[soPhanTu];

            List<int> dsLuu = new List<int>();
            for (int i = 0; i < soPhanTu; i++)
            {
                dsLuu.Add(i);
            }

            for (int i = 0; i < soPhanTu; i++)
            {
                index = rd.Next(dsLuu.Count);
                mangXuat[i] = dsLuu[index];
                dsLuu.RemoveAt(index);
            }
        #endregion
        sau = new int[soPhanTu];
        for (int i = 0; i < soPhanTu; i++)
        {
            sau[i] = mangXuat[i] + diembatdau;
        }
    }
}
