// Stand-in for TextMeshPro (TMPro): a 3D text component holding its text, size and colour.
using UnityEngine;

namespace TMPro {

	public class TextMeshPro : Component {
		public string text = string.Empty;
		public float fontSize = 36;
		public Color color = Color.white;
	}
}
