using UnityEngine;

/// <summary>
/// The game's floating text, shown on this object's TextMesh.
/// </summary>
public class UIEF_W_Script : MonoBehaviour
{
	public static UIEF_W_Script instance;

	void Awake()
	{
		instance = this;
	}

	public void TextUP( string text_, Color color_ )
	{
		TextMesh Text_Temp = GetComponent<TextMesh>();
		Text_Temp.color = color_;
		Text_Temp.text = text_;
	}
}
