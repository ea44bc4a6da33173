// Engine stand-in: the UI elements that the scripts use, state only.
using UnityEngine;

namespace UnityEngine.UI
{
    public sealed class RawImage : Behaviour { public Texture texture; }
    public sealed class Text : Behaviour { public string text; }
    public sealed class Button : Behaviour { }

    public sealed class Image : Behaviour
    {
        float fill = 1;
        /// <summary>Held within 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public sealed class Scrollbar : Behaviour
    {
        float barSize = 1;
        /// <summary>Held within 0..1.</summary>
        public float size { get => barSize; set => barSize = Mathf.Clamp01(value); }
    }
}
