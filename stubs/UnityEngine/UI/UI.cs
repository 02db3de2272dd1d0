// Stand-in for Unity's UI (UnityEngine.UI): Graphic, Image, Text, Selectable, Button, Toggle, InputField, ScrollRect keep their state; Button.onClick is invoked by the player.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public virtual Color color { get; set; } = Color.white;

		public virtual void SetNativeSize() { }
	}

	public class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1f;

		// Sizes the rect to the sprite's pixels.
		public override void SetNativeSize()
		{
			RectTransform rt = transform as RectTransform;
			if (rt != null && sprite != null) rt.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}

	public class ScrollRect : MonoBehaviour
	{
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		public ScrollRectEvent onValueChanged { get; } = new ScrollRectEvent();
	}
}
