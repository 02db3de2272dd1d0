/*
 * Keeps eleven present counters in PlayerPrefs under keys Present0 to Present10. On every Awake
 * the first instance becomes the static instance, and Initialization zeroes each of those keys
 * that already exists. AddPresentN adds to key N through AddPresent. AddPresent and SetKey both do
 * nothing for a key that was never created, so the keys must be created elsewhere before any count
 * can grow.
 */
using UnityEngine;

public class KeyGifts : MonoBehaviour
{
  /// <summary>
  /// Only the first KeyGifts to wake is stored here; later ones still run Initialization and reset
  /// the counters.
  /// </summary>
  public static KeyGifts instance = null;

  public int valueGift0 = 0;
  public int valueGift1 = 0;
  public int valueGift2 = 0;
  public int valueGift3 = 0;
  public int valueGift4 = 0;
  public int valueGift5 = 0;

  protected string gift0 = "Present0";
  protected string gift1 = "Present1";
  protected string gift2 = "Present2";
  protected string gift3 = "Present3";
  protected string gift4 = "Present4";
  protected string gift5 = "Present5";
  protected string gift6 = "Present6";
  protected string gift7 = "Present7";
  protected string gift8 = "Present8";
  protected string gift9 = "Present9";
  protected string gift10 = "Present10";
  private void Awake()
  {
    if (instance == null)
    {
      instance = this;
    }
    Initialization();
  }
  protected virtual void ValueGift(GIFT _gift)
  {
    switch (_gift)
    {
      case GIFT.Gift0:
        break;
      case GIFT.Gift1:
        break;
      case GIFT.Gift2:
        break;
      case GIFT.Gift3:
        break;
      case GIFT.Gift4:
        break;
      case GIFT.Gift5:
        break;
      case GIFT.Gift6:
        break;
      case GIFT.Gift7:
        break;
      case GIFT.Gift8:
        break;
      case GIFT.Gift9:
        break;
      case GIFT.Gift10:
        break;
    }
  }
  public virtual void BuyGift(GIFT _gift)
  {
  }

  public virtual void AddPresent0(int _value)
  {
    AddPresent(gift0, _value);
  }

  public virtual void AddPresent1(int _value)
  {
    AddPresent(gift1, _value);
  }
  
  public virtual void AddPresent2(int _value)
  {
    AddPresent(gift2, _value);
  }

  public virtual void AddPresent3(int _value)
  {
    AddPresent(gift3, _value);
  }

  public virtual void AddPresent4(int _value)
  {
    AddPresent(gift4, _value);
  }

  public virtual void AddPresent5(int _value)
  {
    AddPresent(gift5, _value);
  }

  public virtual void AddPresent6(int _value)
  {
    AddPresent(gift6, _value);
  }

  public virtual void AddPresent7(int _value)
  {
    AddPresent(gift7, _value);
  }

  public virtual void AddPresent8(int _value)
  {
    AddPresent(gift8, _value);
  }
  public virtual void AddPresent9(int _value)
  {
    AddPresent(gift9, _value);
  }

  public virtual void AddPresent10(int _value)
  {
    AddPresent(gift10, _value);
  }

  /// <summary>
  /// Example: with Present3 at 4, AddPresent3(2) stores 6. A negative value subtracts, with no
  /// lower bound.
  /// </summary>
  protected virtual void AddPresent(string _name, int _value)
  {
    if (!PlayerPrefs.HasKey(_name))
    {
      return;
    }
    var m_value = PlayerPrefs.GetInt(_name);
    m_value += _value;

    SetKey(_name, m_value);
  }

  /// <summary>
  /// Existing keys are reset to 0 each time any KeyGifts wakes, so a count lasts only until the
  /// next one wakes.
  /// </summary>
  protected virtual void Initialization()
  {
    if (PlayerPrefs.HasKey(gift0))
    {
      SetKey(gift0, 0);
    }
    if (PlayerPrefs.HasKey(gift1))
    {
      SetKey(gift1, 0);
    }

    if (PlayerPrefs.HasKey(gift2))
    {
      SetKey(gift2, 0);
    }

    if (PlayerPrefs.HasKey(gift3))
    {
      SetKey(gift3, 0);
    }

    if (PlayerPrefs.HasKey(gift4))
    {
      SetKey(gift4, 0);
    }

    if (PlayerPrefs.HasKey(gift5))
    {
      SetKey(gift5, 0);
    }

    if (PlayerPrefs.HasKey(gift6))
    {
      SetKey(gift6, 0);
    }

    if (PlayerPrefs.HasKey(gift7))
    {
      SetKey(gift7, 0);
    }

    if (PlayerPrefs.HasKey(gift8))
    {
      SetKey(gift8, 0);
    }

    if (PlayerPrefs.HasKey(gift9))
    {
      SetKey(gift9, 0);
    }

    if (PlayerPrefs.HasKey(gift10))
    {
      SetKey(gift10, 0);
    }
  }

  /// <summary>
  /// The HasKey guard makes this an update-only write, and the default of 0 matches the reset in
  /// Initialization.
  /// </summary>
  private void SetKey(string _keyName, int _value = 0)
  {
    if (!PlayerPrefs.HasKey(_keyName))
    {
      return;
    }
    PlayerPrefs.SetInt(_keyName, _value);
  }
 
}
