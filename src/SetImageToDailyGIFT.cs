/*
 * Fills a 28-day reward calendar from the moingay table. Awake names the days "Day 1" to "Day 28"
 * and writes each name into two labels per day. SetText then writes the quantities, and SetAnh
 * picks each day's two reward icons. Day i is AllDay's child i, and every lookup follows a fixed
 * child path beneath it. An unknown icon name leaves that image unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One day's rewards: two icon names, matched in GhepAnh1 and GhepAnh2, and two quantity strings
/// shown after "+ ". The day field is overwritten in Awake.
/// </summary>
[System.Serializable]
public class ThongSoMoiNgay
{
	public string day;
	public string loaianh1;
	public string soluong1;
	public string loaianh2;
	public string soluong2;
}
public class SetImageToDailyGIFT : MonoBehaviour {

	public GameObject AllDay;


	public Sprite gold;
	public Sprite gem;
	public Sprite nomarlBox;
	public Sprite epicBox;
	public Sprite present0;
	public Sprite present1;
	public Sprite present2;
	public Sprite present3;
	public Sprite present4;
	public Sprite present5;
	public Sprite present6;
	public Sprite present7;
	public Sprite present8;
	public Sprite present9;
	public Sprite present10;
	public Sprite skin2;
	public Sprite skin4;
	public Sprite skin6;

	/// <summary>
	/// Filled in Awake with each day's first label, found under child 0/0.
	/// </summary>
	Text[] nameDay1 = new Text[28];
	public Image[] anh1 = new Image[28];
	Text[] nameDay2 = new Text[28];
	/// <summary>
	/// Must hold 28 non-null entries, because Awake writes day into indices 0 through 27.
	/// </summary>
	public ThongSoMoiNgay[] moingay = new ThongSoMoiNgay[28];


	void Awake()
	{

		// Names are 1-based, so index 0 gives "Day 1" and index 27 gives "Day 28".
		for (int i = 0; i < 28; i++)
		{
			moingay [i].day = "Day " + (i + 1).ToString ();
		}

		for (int i = 0; i < 28; i++)
		{
			// AllDay needs at least 28 children. The first label sits at 0/0 under each day, and
			// the second at 1/1/0.
			nameDay1 [i] = AllDay.transform.GetChild (i).GetChild (0).GetChild (0).GetComponent<Text> ();
			nameDay1[i].text = moingay [i].day;
			nameDay2 [i] = AllDay.transform.GetChild (i).GetChild (1).GetChild (1).GetChild(0).GetComponent<Text> ();
			nameDay2[i].text = moingay [i].day;
		}

		// SetText and SetAnh read only moingay and the hierarchy, and they write different
		// components, so their order does not matter.
		SetText ();
		SetAnh ();
	}


	void SetAnh()
	{
		Image[] image1 = new Image[28];
		Image[] image2 = new Image[28];


		for (int i = 0; i < 28; i++)
		{
			// Under a day's child 2, the first icon is at 0/1 and the second at 2/1. The quantity
			// texts sit between them, at 1/0 and 3/0.
			image1[i] = AllDay.transform.GetChild (i).GetChild (2)
				.GetChild (0).GetChild(1).GetComponent<Image> ();
			
			image2[i] = AllDay.transform.GetChild (i).GetChild (2)
				.GetChild(2).GetChild(1).GetComponent<Image> ();

		}
		
		GhepAnh1 (image1);
		GhepAnh2 (image2);
	
	}



	void GhepAnh1(Image[] image1)
	{


		// image1 has 28 slots, so moingay is read at those same 28 indices.
		for (int i = 0; i < image1.Length; i++)
		{
			// The match is case-sensitive, and "normalBox" selects the nomarlBox sprite. Scale
			// depends on the kind: gold 0.5, gem 0.3, boxes 1, presents 0.15 to 0.2, skins 0.25.
			switch (moingay[i].loaianh1)
			{
			case "gold":

				image1[i].sprite = gold;
				image1 [i].gameObject.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				break;
			case "gem":

				image1[i].sprite = gem;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.3f;
				break;
			case "normalBox":

				image1[i].sprite = nomarlBox;
				image1 [i].gameObject.transform.localScale = Vector3.one;
				break;
			case "epicBox":

				image1[i].sprite = epicBox;
				image1 [i].gameObject.transform.localScale = Vector3.one;
				break;

			case "present0":

				image1[i].sprite = present0;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present1":

				image1[i].sprite = present1;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present2":

				image1[i].sprite = present2;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.2f;
				break;
			case "present3":

				image1[i].sprite = present3;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.18f;
				break;
			case "present4":

				image1[i].sprite = present4;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.18f;
				break;
			case "present5":

				image1[i].sprite = present5;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present6":

				image1[i].sprite = present6;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present7":

				image1[i].sprite = present7;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present8":

				image1[i].sprite = present8;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present9":

				image1[i].sprite = present9;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present10":

				image1[i].sprite = present10;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;

			case "skin2":

				image1[i].sprite = skin2;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.25f;
				break;
			case "skin4":

				image1[i].sprite = skin4;
				image1 [i].gameObject.transform.localScale = Vector3.one * 0.25f;
				break;
			case "skin6":

				image1[i].sprite = skin6;
				image1 [i].gameObject.transform.localScale = Vector3.one*0.25f;
				break;
			}
		}

	
		// Runs after every sprite is set, so each rect takes its sprite's pixel size and
		// localScale alone sets the shown size. For example, a 200-pixel gold sprite shows at 100.
		for (int i = 0; i < image1.Length; i++)
		{

			image1[i].SetNativeSize();

		}
	}


	/// <summary>
	/// Applies the same names and scales as GhepAnh1 to each day's second icon, chosen by loaianh2.
	/// </summary>
	void GhepAnh2(Image[] image2)
	{
		

		
		for (int i = 0; i < image2.Length; i++)
		{
			switch (moingay[i].loaianh2)
			{
			case "gold":

				image2[i].sprite = gold;
				image2 [i].gameObject.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				break;
			case "gem":

				image2[i].sprite = gem;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.3f;
				break;
			case "normalBox":

				image2[i].sprite = nomarlBox;
				image2 [i].gameObject.transform.localScale = Vector3.one;
				break;
			case "epicBox":

				image2[i].sprite = epicBox;
				image2 [i].gameObject.transform.localScale = Vector3.one;
				break;

			case "present0":

				image2[i].sprite = present0;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present1":

				image2[i].sprite = present1;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present2":

				image2[i].sprite = present2;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.2f;
				break;
			case "present3":

				image2[i].sprite = present3;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.18f;
				break;
			case "present4":

				image2[i].sprite = present4;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.18f;
				break;
			case "present5":

				image2[i].sprite = present5;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present6":

				image2[i].sprite = present6;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present7":

				image2[i].sprite = present7;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present8":

				image2[i].sprite = present8;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present9":

				image2[i].sprite = present9;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;
			case "present10":

				image2[i].sprite = present10;
				image2 [i].gameObject.transform.localScale = Vector3.one*0.15f;
				break;

			case "skin2":

				image2[i].sprite = skin2;
				image2 [i].gameObject.transform.localScale = Vector3.one * 0.25f;
				break;
			case "skin4":

				image2[i].sprite = skin4;
				image2 [i].gameObject.transform.localScale = Vector3.one * 0.25f;
				break;
			case "skin6":

				image2[i].sprite = skin6;
				image2 [i].gameObject.transform.localScale = Vector3.one * 0.25f;
				break;
			}
		}

		for (int i = 0; i < image2.Length; i++)
		{

			image2[i].SetNativeSize();

		}
	}

	/// <summary>
	/// Prefixes each quantity with "+ ", so a soluong1 of "500" shows as "+ 500".
	/// </summary>
	void SetText()
	{


		Text[] textQuantity1 = new Text[28];
		Text[] textQuantity2 = new Text[28];

		for (int i = 0; i < 28; i++)
		{

			textQuantity1[i] = AllDay.transform.GetChild (i).GetChild (2).
				GetChild (1).GetChild (0).GetComponent<Text> ();
			textQuantity1 [i].text = "+ " +moingay[i].soluong1 ;

			textQuantity2[i] = AllDay.transform.GetChild (i).GetChild (2).
				GetChild(3).GetChild(0).GetComponent<Text> ();
			textQuantity2 [i].text = "+ " +moingay[i].soluong2 ;

		}

	}

}
