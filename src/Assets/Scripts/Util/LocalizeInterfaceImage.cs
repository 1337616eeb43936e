/*
 * Picks the Portuguese or English clip of the attached animated sprite at start, following the
 * game's language flag.
 */
using UnityEngine;

public class LocalizeInterfaceImage : MonoBehaviour
{
	private const string ANIM_NAME_PT = "PT";
	private const string ANIM_NAME_EN = "EN";

	void Start()
	{
		Util.AssertTrue(GetComponent<tk2dAnimatedSprite>() != null, 
		                "Gameobjects with a 'LocalizeInterfaceImage' component must have a 'tk2dAnimatedSprite' component");

		GetComponent<tk2dAnimatedSprite>().Play(Strings.Portugues ? ANIM_NAME_PT : ANIM_NAME_EN);
	}
}
