// Engine stand-in: UnityEvent and the uGUI components the scripts use. They hold their values
// and fire their listeners for real; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_Listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_Listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_Listeners.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in m_Listeners.ToArray())
                call();
        }
    }

    [Serializable]
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> m_Listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_Listeners.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_Listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_Listeners.Clear();
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_Listeners.ToArray())
                call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class MaskableGraphic : Graphic
    {
    }

    /// <summary>Text: set text is what the player reads. Text.Changed lets the host watch it.</summary>
    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";

        public Font font;
        public int fontSize = 14;

        /// <summary>Host side: raised on every change of any Text's text.</summary>
        public static event Action<Text> Changed;

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (v == m_Text)
                    return;
                m_Text = v;
                Changed?.Invoke(this);
            }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }

        public Sprite sprite;
        public Type type;
        public float fillAmount = 1f;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }
    }

    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField] float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        /// <summary>
        /// minValue, maxValue and wholeNumbers are plain fields in this stub, so changing them
        /// leaves the current value unclamped and unrounded. In Unity these are properties, and
        /// setting one re-applies the clamp and rounding to the current value.
        /// </summary>
        public float minValue;
        public float maxValue = 1f;
        public bool wholeNumbers;

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        /// <summary>Clamped to min..max; a change fires onValueChanged.</summary>
        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers)
                    v = Mathf.Round(v);
                if (v == m_Value)
                    return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }

    }

}
