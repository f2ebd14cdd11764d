// Stands in for the Unity engine: UI components, events and pointer handlers, kept as values.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> dinleyenler = new List<UnityAction>();
		public void AddListener(UnityAction call) => dinleyenler.Add(call);
		public void Invoke() { foreach (var d in dinleyenler.ToArray()) d(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> dinleyenler = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) => dinleyenler.Add(call);
		public void Invoke(T0 arg0) { foreach (var d in dinleyenler.ToArray()) d(arg0); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;
		/// <summary>
		/// Unity's Graphic.rectTransform returns the RectTransform the object already has. This
		/// stub calls AddComponent on every read instead.
		/// </summary>
		public RectTransform rectTransform => (RectTransform)gameObject.AddComponent(typeof(RectTransform));
	}

	public class Text : Graphic
	{
		public string text { get; set; } = string.Empty;
		public int fontSize { get; set; } = 14;
		public TextAnchor alignment { get; set; }
		public Font font { get; set; }
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
		public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
	}

	public class Image : Graphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
		public Sprite sprite { get; set; }
		public Type type { get; set; }
		public FillMethod fillMethod { get; set; }
		public int fillOrigin { get; set; }
		public float fillAmount { get => dolu; set => dolu = Mathf.Clamp01(value); }
		float dolu = 1;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();
		internal override void KopyaSonrasi() { onClick = new ButtonClickedEvent(); }
	}

	/// <summary>Setting the text sends onValueChanged when it changes.</summary>
	public class InputField : Behaviour
	{
		public class OnChangeEvent : UnityEvent<string> { }
		string metin = string.Empty;
		public OnChangeEvent onValueChanged { get; private set; } = new OnChangeEvent();
		public string text
		{
			get => metin;
			set { string y = value ?? string.Empty; if (y == metin) return; metin = y; onValueChanged.Invoke(y); }
		}
		internal override void KopyaSonrasi() { onValueChanged = new OnChangeEvent(); }
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Unity's PointerEventData carries the pointer's position, button and more. Here it is empty,
	/// so handlers get nothing to read from it.
	/// </summary>
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}
