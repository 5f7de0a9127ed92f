// Stand-in for TextMesh Pro: the text of a label and its bounds (one unit of height a line); it renders nothing.
using UnityEngine;

namespace TMPro
{
	public class TextMeshPro : MonoBehaviour
	{
		public string text = "";

		public void SetText(string value)
		{
			text = value;
		}

		public Bounds bounds
		{
			get { return new Bounds(Vector3.zero, new Vector3(0, text.Length == 0 ? 0 : text.Split('\n').Length, 0)); }
		}
	}
}
