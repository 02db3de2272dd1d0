/*
 * Applies a skin to a plane image, effect, bullet or trail each time the object is enabled. The
 * skin counts as on when PlayerPrefs holds namePlayerPreftMoi or
 * ControlSkin.controlSkin.sohieuskinTamthoi[loaimaybay] is 1. The flags choose the work: isAnh
 * sets the UI image, or else isPatical swaps two effects. isSetDame, isTrai and isdan each add
 * their own step independently.
 */
using UnityEngine;

using UnityEngine.UI;
public class SetSkin : MonoBehaviour {
	public Sprite anhmacdinh;
	public Sprite  anhskin;
	public string namePlayerPreftMoi;
	public Image myimage;
	public int loaimaybay;
	public bool isAnh;
	public bool isPatical;
	public bool isSetDame;

	public bool isTrai;
	/// <summary>
	/// Cached in Awake. SetDame and SetTrai do nothing when this component is absent.
	/// </summary>
	damecuadan dame;
	public float heSoDameSkin;
	public Material vang;
	public Material xanh;
	public bool isdan;
	public GameObject patical1;
	public GameObject patical2;
	SpriteRenderer myrender;


	void Awake()
	{
		dame = GetComponent<damecuadan> ();
		myrender = GetComponent<SpriteRenderer>();
	}

	void OnEnable () {


		// isAnh takes precedence over isPatical, so at most one of the two runs per enable.
		if (isAnh) {
			SetVoMayBay ();
		} else if (isPatical) {
			SetPatical ();
		}

		if (isSetDame) {
			SetDame ();
		}

		if (isTrai) {
			SetTrai ();
		}
		if (isdan) {
			SetDan ();
		}

	}

	void SetDan()
	{
		if (PlayerPrefs.HasKey (namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi [loaimaybay] == 1) {
			// With the skin on but no anhskin assigned, the sprite is cleared rather than reset to
			// anhmacdinh.
			if (anhskin != null) {

				myrender.sprite = anhskin;

			} else {
				myrender.sprite = null;
			}
		} else {
			myrender.sprite = anhmacdinh;
		}

	}
	void SetVoMayBay()
	{
		if (PlayerPrefs.HasKey (namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi [loaimaybay] == 1) {
			
			if (anhskin != null) {

				myimage.sprite = anhskin;

			} else {
				myimage.sprite = null;
			}
		} else {
			myimage.sprite = anhmacdinh;
		}
	}


	void SetPatical()
	{
		if (PlayerPrefs.HasKey (namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi [loaimaybay] == 1) {

			// patical1 is shown for the skin and patical2 for the default look; either may be left
			// unassigned.
			if (patical1!=null) {
				patical1.gameObject.SetActive (true);
			}
			if (patical2!=null) {
				patical2.gameObject.SetActive (false);
			}

		} else {
			if (patical1!=null) {
				patical1.gameObject.SetActive (false);
			}
			if (patical2!=null) {
				patical2.gameObject.SetActive (true);
			}
		}
	}


	void SetDame()
	{
		if (dame!=null) {
			if (PlayerPrefs.HasKey (namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi [loaimaybay] == 1) {

				// Multiplies the value damecuadan read on this enable, e.g. 10 with factor 1.5
				// gives 15.
				dame.damemage = dame.damemage * heSoDameSkin;
			} else {
			}
		}

	}

	void SetTrai()
	{
		if (dame!=null) {
			if (PlayerPrefs.HasKey (namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi [loaimaybay] == 1) {
	
				// Needs a TrailRenderer on the same object, and runs only when a damecuadan is
				// present.
				GetComponent<TrailRenderer> ().material = xanh;
			} else {
				GetComponent<TrailRenderer>().material  = vang;
			}
		}

	}

}
